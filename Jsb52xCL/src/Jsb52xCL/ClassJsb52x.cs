namespace Jsb52xCL
{
    /// <summary>
    /// 
    /// Summary description for ClassJsb52x.
    /// 
    /// </summary>

    public class ClassJsb52x
    {
        private const byte CMD_CNT_QTY = 178;
        private const byte CMD_XFER_ALL_TO_HOST = 182;
        private const byte CMD_LOAD_COUNTER = 183;
        private const byte CMD_CONFIG = 184;
        private const byte CMD_MIN_LO = 185;
        private const byte CMD_MAX_LO = 186;
        private const byte CMD_SET_IO_DIR = 187;
        private const byte CMD_SET_OUTS = 188;
        private const byte CMD_READ_INPUTS = 189;

        private const short RESULT_UPEQ = 0;
        private const short RESULT_CLR = 4;

        private const int MAX_CHANNELS = 6;

        private static readonly ClassUsbGeneric m_cUsb = new ClassUsbGeneric();

        /// <summary>
        /// 
        /// Returns # of Chips of the same modules in the system
        /// 
        /// </summary>

        public static short NumberOfModules()
        {
            return m_cUsb.GetNumberOfModules();
        }

        /// <summary>
        /// 
        /// Return the version string of this class
        /// 
        /// </summary>

        public static string ClassLibraryVersion()
        {
            return m_cUsb.GetClassLibraryVersion();
        }

        /// <summary>
        /// 
        /// DriverVersion Returns the driver version of the library
        /// 
        /// </summary>

        public static string DriverVersion(string strSerialNumber)
        {
            return m_cUsb.GetDriverVersion(strSerialNumber);
        }

        /// <summary>
        /// 
        /// FirmwareVersion returns the chip's firmware version
        /// 
        /// </summary>

        public static string FirmwareVersion(string strSerialNum)
        {
            return m_cUsb.GetFirmwareVersion(strSerialNum);
        }

        /// <summary>
        /// 
        /// Returns the Serial number of the index number
        /// 
        /// </summary>

        public static string SerialNumber(int nModuleNumber)
        {
            return m_cUsb.GetSerialNumberOfModule(nModuleNumber);
        }

        public static void ReadAllCounters(string strSerialNumber, uint[] uiCountData)
        {
            // copy all counters into internal chip memory

            m_cUsb.SendControlPipe24(
                strSerialNumber,
                CMD_XFER_ALL_TO_HOST,
                0,
                0);

            // get the result data, this assembles 3 bytes returned

            int i;
            var ucMaxChannels = MAX_CHANNELS;
            if (uiCountData.Length < MAX_CHANNELS)
            {
                ucMaxChannels = uiCountData.Length;
            }

            for (i = 0; i < ucMaxChannels; ++i)
            {
                uiCountData[i] = m_cUsb.GetReturnData((short)(i * 4));
                uiCountData[i] += (uint)m_cUsb.GetReturnData((short)(i * 4 + 1)) << 8;
                uiCountData[i] += (uint)m_cUsb.GetReturnData((short)(i * 4 + 2)) << 16;
            }
        }

        public static uint ReadCounter(string strSerialNumber, byte ucChannelNumber)
        {
            // copy all counters into internal chip memory
            m_cUsb.SendControlPipe24(
                strSerialNumber,
                CMD_XFER_ALL_TO_HOST,
                0,
                0);

            // get the result data, this assembles 3 bytes returned
            if (ucChannelNumber == 0)
            {
                return 0;
            }
            if (ucChannelNumber > MAX_CHANNELS)
            {
                return 0;
            }
            int nChanNum = ucChannelNumber - 1;

            uint uiRetVal = m_cUsb.GetReturnData((short)(nChanNum * 4));
            uiRetVal += (uint)m_cUsb.GetReturnData((short)(nChanNum * 4 + 1)) << 8;
            uiRetVal += (uint)m_cUsb.GetReturnData((short)(nChanNum * 4 + 2)) << 16;

            return uiRetVal;
        }

        public static void ClearCounter(string strSerialNumber, byte ucChannelNumber)
        {
            // clear the counter

            m_cUsb.SendControlPipe(
                strSerialNumber,
                CMD_LOAD_COUNTER,
                RESULT_CLR,
                ucChannelNumber);
        }

        //
        // this function returns the number of channels
        //
        public static byte NumberOfChannels(string strSerialNumber)
        {
            m_cUsb.SendControlPipe(
                strSerialNumber,
                CMD_CNT_QTY,
                0,
                0);

            return m_cUsb.GetReturnData(0);
        }

        //
        // This function sets the preset values of a channel
        //
        public static void SetPresets(
            string strSerialNumber,
            uint uiMin,
            uint uiMax,
            byte ucChannelNumber)
        {
            // set min presets

            short wData;
            short wLowByte = (short)(ucChannelNumber + (short)((uiMin & 0x00FF0000) >> 8));
            wData = (short)(uiMin & 0x0000FFFF);
            m_cUsb.SendControlPipe(strSerialNumber, CMD_MIN_LO, wData, wLowByte);

            // set max presets

            wLowByte = (short)(ucChannelNumber + (short)((uiMax & 0x00FF0000) >> 8));
            wData = (short)(uiMax & 0x0000FFFF);
            m_cUsb.SendControlPipe(strSerialNumber, CMD_MAX_LO, wData, wLowByte);

            // load the presets into the counter of the channel
            m_cUsb.SendControlPipe(
                strSerialNumber,
                CMD_LOAD_COUNTER,
                RESULT_UPEQ,
                ucChannelNumber);
        }

        //
        // This fuctions reads the Inputs
        //
        public static byte Inputs(string strSerialNumber)
        {
            m_cUsb.SendControlPipe(strSerialNumber, CMD_READ_INPUTS, 0, 0);
            return m_cUsb.GetReturnData(0);
        }

        //
        // This function sets the I/O Direction
        //
        public static void IoDirValue(string strSerialNumber, byte ucDir)
        {
            m_cUsb.SendControlPipe(
                strSerialNumber,
                CMD_SET_IO_DIR,
                ucDir,
                0);
        }

        //
        // This function sets the OUT pins
        //
        public static void OutValue(string strSerialNumber, byte ucOut)
        {
            m_cUsb.SendControlPipe(strSerialNumber, CMD_SET_OUTS, ucOut, 0);
        }

        //
        // This function reads the count mode for a channel
        //
        public static byte CountMode(string strSerialNumber, byte ucChannelNumber)
        {
            // first read all hw counter registers into cache memory
            m_cUsb.SendControlPipe24(
                strSerialNumber,
                CMD_XFER_ALL_TO_HOST,
                0,
                0);

            if (ucChannelNumber == 0)
            {
                return 0; // index 0 not valid
            }
            if (ucChannelNumber > MAX_CHANNELS)
            {
                return 0; // channel out of range
            }
            return (byte)(m_cUsb.GetReturnData((short)((ucChannelNumber - 1) * 4 + 3)) & 3);
        }

        public static bool ClrOnIndex(string strSerialNumber, byte ucChannelNumber)
        {
            m_cUsb.SendControlPipe24(
                strSerialNumber,
                CMD_XFER_ALL_TO_HOST,
                0,
                0);


            if (ucChannelNumber == 0)
            {
                return false;
            }
            if (ucChannelNumber > MAX_CHANNELS)
            {
                return false;
            }

            var bRetVal = false;
            var ucResult = m_cUsb.GetReturnData((short)((ucChannelNumber - 1) * 4 + 3));
            if ((ucResult & 4) == 4)
            {
                bRetVal = true;
            }

            return bRetVal;
        }

        public static bool IndexPolarity(
            string strSerialNumber,
            byte ucChannelNumber)
        {
            m_cUsb.SendControlPipe24(
                strSerialNumber,
                CMD_XFER_ALL_TO_HOST,
                0,
                0);


            if (ucChannelNumber == 0)
            {
                return false;
            }
            if (ucChannelNumber > MAX_CHANNELS)
            {
                return false;
            }
            var bRetVal = false;
            var ucResult = m_cUsb.GetReturnData((short)((ucChannelNumber - 1) * 4 + 3));

            if ((ucResult & 8) == 8)
            {
                bRetVal = true; // index high
            }

            return bRetVal;
        }

        //
        // This function sets the count mode, clear on index and index polarity for a counter
        //
        public static void SetConfiguration(
            string strSerialNumber,
            byte ucChannelNumber,
            byte ucCountMode,
            bool bClrOnIndex,
            bool bIndexPolarity)
        {
            if (ucChannelNumber == 0)
            {
                return;
            }
            if (ucChannelNumber > MAX_CHANNELS)
            {
                return;
            }
            var ucData = (byte)(ucCountMode & 3); // count mode shall be bit 0 and 1
            if (bClrOnIndex)
            {
                ucData += 4; // clear on index = 1
            }
            if (bIndexPolarity)
            {
                ucData += 8; // index polarity high = 1
            }

            m_cUsb.SendControlPipe24(
                strSerialNumber,
                CMD_CONFIG,
                ucData,
                ucChannelNumber);
        }
    }
}
