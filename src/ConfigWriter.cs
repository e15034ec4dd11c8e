using System;

namespace DPIConfigurator
{
    /// <summary>
    /// Writes the basic config and the texts to one device on the DWA line. States: 0 entering
    /// programming mode, 1 config parts of 8 bytes, 2 erasing texts, 3 text parts of 8 bytes, six
    /// to a text. LineConfigurator sends each part and calls back on every NEXT? or timeout.
    /// </summary>
    public class ConfigWriter
    {
        private const int PART_SIZE = 8;
        private const int PARTS_PER_TEXT = 6;
        private const byte STATE_ABORTED = 4;

        private LineConfigurator mLineConfigurator;
        private byte mAddr;

        public byte mLineConfigurationState;
        public byte mCurrentPacketNo;
        public byte[] mConfigBuffer;
        public byte[] mTextsBuffer;
        // Number of the text part being sent, counted from 1 over all texts.
        public int mTextCounter;

        public ConfigWriter(LineConfigurator pLineConfigurator, byte pAddr)
        {
            mLineConfigurator = pLineConfigurator;
            mAddr = pAddr;
        }

        public void StartWrite(DPIConfigurator pMainForm)
        {
            byte[] lConfig = Structures.GetBytes(Configuration.mBasicConfig);
            // Rounds the config up to whole 8-byte parts, so 21 bytes become 24, and the padding
            // stays zero.
            mConfigBuffer = new byte[(lConfig.Length + PART_SIZE - 1) / PART_SIZE * PART_SIZE];
            Buffer.BlockCopy(lConfig, 0, mConfigBuffer, 0, lConfig.Length);

            // A null collection is treated as no texts, so only the config is written.
            Structures.Text[] lTexts = pMainForm.GetTextsCollection() ?? new Structures.Text[0];
            mTextsBuffer = new byte[lTexts.Length * PARTS_PER_TEXT * PART_SIZE];
            for (int i = 0; i < lTexts.Length; i++)
            {
                byte[] lText = Structures.GetBytes(lTexts[i]);
                // Each text takes a fixed 48-byte slot (6 parts of 8). A text longer than 48 bytes
                // makes BlockCopy throw.
                Buffer.BlockCopy(lText, 0, mTextsBuffer, i * PARTS_PER_TEXT * PART_SIZE, lText.Length);
            }

            mLineConfigurationState = 0;
            mLineConfigurator.AddToQueue(new byte[] { LineCommands.CMD_ENTER_PROG, mAddr });
        }

        public void EnterProgModeOk()
        {
            mLineConfigurationState = 1;
            mCurrentPacketNo = 0;
            mLineConfigurator.SetProgressFormInfo("Zapis konfiguracji po linii...", (ushort)(mConfigBuffer.Length / PART_SIZE), 0);
            mLineConfigurator.SendNextPart(mAddr);
        }

        public void ReplyOK()
        {
            if (mLineConfigurationState == 1)
            {
                // The part count is checked only after the increment, so the reply to the last
                // config part moves on to erasing.
                if (++mCurrentPacketNo == mConfigBuffer.Length / PART_SIZE)
                {
                    mLineConfigurationState = 2;
                }
            }
            else if (mLineConfigurationState == 2)
            {
                // With no texts, the reply to the erase ends the write.
                if (mTextsBuffer.Length == 0)
                {
                    Finish();
                    return;
                }
                mLineConfigurationState = 3;
                mCurrentPacketNo = 0;
                mTextCounter = 0;
                mLineConfigurator.SetProgressFormInfo("Zapis tekstów po linii...", (ushort)(mTextsBuffer.Length / PART_SIZE), 0);
            }

            // Falls through from state 2 so the first text part goes out on the erase reply. Two
            // texts give 12 parts.
            if (mLineConfigurationState == 3)
            {
                if (mTextCounter == mTextsBuffer.Length / PART_SIZE)
                {
                    Finish();
                    return;
                }
                mTextCounter++;
                // This is a byte, so it wraps after 255.
                mCurrentPacketNo++;
            }
            mLineConfigurator.SendNextPart(mAddr);
        }

        public void EnterProgModeFailed()
        {
            mLineConfigurator.FinishedError();
        }

        public void ReplyFailed()
        {
            mLineConfigurator.FinishedError();
        }

        public void Abort()
        {
            mLineConfigurationState = STATE_ABORTED;
        }

        private void Finish()
        {
            mLineConfigurator.FinishedOK();
            mLineConfigurator.SendLeaveProgMode();
        }
    }
}
