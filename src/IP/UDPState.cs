using System.Net;
using System.Net.Sockets;

namespace DPIConfigurator.IP
{
     /// <summary>
     /// Defines the 
     /// <see cref="UDPState" />
     /// </summary>
     public class UDPState
     {
          /// <summary>
          /// Defines the mIpEndPoint
          /// </summary>
          public IPEndPoint mIpEndPoint;

          /// <summary>
          /// Defines the mUdpClient
          /// </summary>
          public UdpClient mUdpClient;
     }
}
