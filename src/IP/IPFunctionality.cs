using System;
using System.Net;
using System.Net.Sockets;

using System.Net.NetworkInformation;
using System.Windows.Forms;


namespace DPIConfigurator.IP
{
    /// <summary>
    /// Owns one UdpClient bound to the local port and exchanges datagrams with a single device
    /// endpoint; received datagrams are handed to the IPConfigurator.
    /// </summary>
    public class IPFunctionality
    {

        public const ushort DEFAULT_IP_PORT = 4000;

        IPConfigurator mCommMgr;
        UdpClient mClient;
        IPAddress mDPIAddress,
                  mMyAddress;
        IPEndPoint mDPIEndPoint;
        IAsyncResult mIAsyncResult;
        bool mAppClosing;
        /// <summary>
        /// The same port number is used both to bind locally and as the device's destination port,
        /// so the device is expected to reply to that port.
        /// </summary>
        ushort mCommunicationPort = IPFunctionality.DEFAULT_IP_PORT;

        //
        // class constructor
        public IPFunctionality(IPConfigurator pCommMgr, IPAddress pDPIAddress, ushort pPort)
        {
            mCommMgr = pCommMgr;
            mDPIAddress = pDPIAddress;
            mCommunicationPort = pPort;
            
            // Any failure here is only logged, so mClient, mDPIEndPoint or mMyAddress may stay
            // null; later calls must tolerate that.
            try {
                //
                // create synchronous UDP client on port
                mClient = new UdpClient(mCommunicationPort);
                // A 50 ms timeout applies only to synchronous receives; the asynchronous receive
                // below does not use it.
                mClient.Client.ReceiveTimeout = 50;

                //
                // create DPIEndPoint
                mDPIEndPoint = new IPEndPoint(mDPIAddress, mCommunicationPort);

                //
                // check what IP Address was assigned to softdog
                mMyAddress = this.GetLocalIPAddress();
                // GetLocalIPAddress can return null when no non-loopback IPv4 address exists; the
                // log line then shows no address and receiving still starts.
                Log.AddToDebugLog("IPFunctionality: my IP address is " + mMyAddress);

                //
                // initialize asynchronous receiving
                UDPState lUDPState = new UDPState();
                lUDPState.mIpEndPoint = mDPIEndPoint;
                lUDPState.mUdpClient = mClient;
                // Each completed receive re-arms itself in ReceiveCallback, so only this one
                // BeginReceive is needed to keep listening.
                mIAsyncResult = mClient.BeginReceive(new AsyncCallback(ReceiveCallback), lUDPState);
            } catch {
                Log.AddToDebugLog("IPFunctionality: exception at constructor");
            }
        }

        /// <summary>
        /// Returns 0 when nothing changed or the socket was rebuilt, -3 when the new port could not
        /// be bound.
        /// </summary>
        public int ReloadIP(IPAddress pDPIAddress, ushort pPort)
        {
            //
            // if there is no reason for reloading UDP address...
            if (pDPIAddress.ToString() == mDPIAddress.ToString() && mCommunicationPort == pPort) {
                // Addresses are compared by text, so two IPAddress objects with the same value
                // count as unchanged.
                return 0;
            }

            //
            // otherwise, reload UDP address
            Log.AddToDebugLog("IPFunctionality: IPAddress or Port changed, reloading UdpClient...");

            try {
                //
                // first dispose old address...
                if (mCommunicationPort != pPort || mDPIAddress.ToString() != pDPIAddress.ToString()) {
                    if (mClient != null) {
                        // The old client must be closed before binding the new one, otherwise
                        // binding the same port again fails with a SocketException.
                        mClient.Close();
                        mClient = null;
                    }
                }

                // 
                // assign new IP Address
                mCommunicationPort = pPort;
                mDPIAddress = pDPIAddress;

                //
                // create UDP client with new IP address
                mClient = new UdpClient(mCommunicationPort);
                mClient.Client.ReceiveTimeout = 50;

                //
                // create DPIEndPoint
                mDPIEndPoint = new IPEndPoint(mDPIAddress, mCommunicationPort);

                //
                // check what IP Address was assigned to softdog
                mMyAddress = this.GetLocalIPAddress();

                //
                // initialize asynchronous receiving
                UDPState lUDPState = new UDPState();
                lUDPState.mIpEndPoint = mDPIEndPoint;
                lUDPState.mUdpClient = mClient;
                mIAsyncResult = mClient.BeginReceive(new AsyncCallback(ReceiveCallback), lUDPState);

                return 0;
            } catch (SocketException e) {
                Log.AddToDebugLog("IPFunctionality: exception at ReloadIP, e =" + e.ToString());
                // Only SocketException is caught; a bind failure leaves mClient null, so
                // SendDatagram returns -1 until a reload succeeds.
                MessageBox.Show("Błąd inicjowania gniazda IP. Sprawdź czy wybrany port nie jest używany przez inny program.",
                                "Błąd komunikacji IP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return -3;
            }
        }


        // 
        // IP incoming datagrams callback
        private void ReceiveCallback(IAsyncResult pResult)
        {
            byte[] lReceivedDatagram;
            try {
                // EndReceive overwrites mDPIEndPoint with the sender's endpoint, so later sends go
                // to whoever sent the last datagram.
                lReceivedDatagram = mClient.EndReceive(pResult, ref mDPIEndPoint);
                mCommMgr.ReceiveDatagram(lReceivedDatagram);
            } catch (ArgumentException) {
                Log.AddToDebugLog("IP ReceiveCallback: Catching argument exception");
            } catch (ObjectDisposedException) {
                // Closing the client completes the pending receive with this exception; it is
                // expected on Stop and ReloadIP.
                Log.AddToDebugLog("IP ReceiveCallback: Catching UDPClient disposed exception");
            } catch (NullReferenceException) {
                Log.AddToDebugLog("IP ReceiveCallback: Catching NullReferenceException");
            } catch (SocketException) {
                // A send to a closed port makes the next receive fail with a connection reset.
                Log.AddToDebugLog("IP ReceiveCallback: Catching SocketException");
            }

            //
            // Continue receiving
            UDPState lUDPState = new UDPState();
            lUDPState.mIpEndPoint = mDPIEndPoint;
            lUDPState.mUdpClient = mClient;

            // After Stop no new receive is started, ending the callback chain.
            if (!mAppClosing) {
                try {
                    // A receive of a client that ReloadIP replaced is not re-armed; ReloadIP
                    // began the new client's own receive.
                    if (mClient != null && ((UDPState)pResult.AsyncState).mUdpClient == mClient) {
                        mClient.BeginReceive(new AsyncCallback(ReceiveCallback), lUDPState); 
                    }
                } catch (Exception e) {
                    Log.AddToDebugLog("IPFunctionality exception at ReceiveCallback(), e = " + e.ToString());
                }
            }

        }

        /// <summary>
        /// Sets the closing flag before closing so the callback triggered by Close does not re-arm.
        /// </summary>
        public void Stop()
        {
            mAppClosing = true;
            try {
                //
                // Disable UpdClient
                mClient.Close();
            } catch {
                Log.AddToDebugLog("IPFunctionality: Exception at Stop()");
            }

        }

        // =======================================
        // PROPERTIES

        public static bool IsNetworkConnected
        {
            get {
                return NetworkInterface.GetIsNetworkAvailable();
            }
        }

        public IPAddress MyIPAddress
        {
            get {
                return this.GetLocalIPAddress();
            }
        }

        /// <summary>
        /// This function sends serialized config to DPIDevice
        /// </summary>
        /// <param name="pDatagram">UDP Datagram to write</param>
        /// <returns>Error code</returns>
        public int SendDatagram(byte[] pDatagram)
        {
            try {
                // Throws if the constructor or ReloadIP failed and mClient is null; that is caught
                // and reported as -1.
                mClient.Send(pDatagram, pDatagram.Length, mDPIEndPoint);
                return 0;
            } catch(Exception e) {
                Log.AddToDebugLog("IPFunctionality exception at SendDatagram() e = " + e.ToString());
                return -1;
            }
        }

        // search for machines LAN IP Address and return it
        private IPAddress GetLocalIPAddress()
        {
            IPHostEntry lHost;
            lHost = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress lIP in lHost.AddressList) {
                //
                // choose IPv4 ( not localhost )
                if (lIP.AddressFamily == AddressFamily.InterNetwork && lIP.ToString() != "127.0.0.1") {
                    return lIP;
                }
            }
            // Null when the host has no IPv4 address besides loopback.
            return null;
        }

    }
}
