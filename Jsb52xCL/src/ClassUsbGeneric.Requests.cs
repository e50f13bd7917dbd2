/*
 * Sends requests to a JSB module through its driver with DeviceIoControl. Each request first
 * selects a module by serial number (null counts as an empty string) via OpenModuleFromString,
 * then uses the handle in m_hUsb. Vendor commands go out as an 8-byte USB setup packet, and the
 * reply lands in m_ucReturnData. That buffer is zeroed on failure, so later reads of it see zeros
 * rather than the previous reply. Version and serial requests read their few bytes into stack
 * memory.
 */
using System;

    internal unsafe partial class ClassUsbGeneric
    {
        #region Driver interface
        // DeviceIoControl codes of the JSB driver:
        // CTL_CODE(FILE_DEVICE_UNKNOWN, 0x800 + n, METHOD_BUFFERED, FILE_ANY_ACCESS)
        private const int IOCTL_JSB_GET_DRIVER_VERSION = 0x00222000;     // out: major, minor
        private const int IOCTL_JSB_GET_FIRMWARE_VERSION = 0x00222004;   // out: major, minor
        private const int IOCTL_JSB_GET_SERIAL_NUMBER = 0x00222008;      // out: 16 ASCII characters
        /// <summary>
        /// Following the CTL_CODE layout, function 0x803 shifted left by two gives 0x200C, and
        /// device type 0x22 in bits 16 and up gives 0x0022200C.
        /// </summary>
        private const int IOCTL_JSB_VENDOR_REQUEST = 0x0022200C;         // in: setup packet; out: the module's reply

        // Setup packet of a vendor request, as in a USB control transfer (little-endian):
        // [0] request type, [1] command, [2..3] value, [4..5] index, [6..7] reply length
        private const int SETUP_PACKET_SIZE = 8;
        /// <summary>
        /// In USB bmRequestType, 0xC0 sets direction device-to-host, type vendor and recipient
        /// device, so the module answers with data.
        /// </summary>
        private const byte REQUEST_TYPE_VENDOR_IN = 0xC0;

        private const int SHORT_REPLY_SIZE = 8;          // SendControlPipe
        /// <summary>
        /// 24 bytes is six channels times four bytes.
        /// </summary>
        private const int LONG_REPLY_SIZE = 24;          // SendControlPipe24: 3 count bytes and a status byte per channel
        private const int SERIAL_NUMBER_SIZE = 16;
        #endregion

        #region Methods
        /// <summary>
        /// ドライバのバージョン
        /// </summary>
        /// <param name="strSerialNumber">シリアルナンバー (空文字列ならモジュール１)</param>
        /// <returns>"Driver Version x.y"、モジュールがない場合は空文字列</returns>
        public string GetDriverVersion(string strSerialNumber)
        {
            return ReadVersion(strSerialNumber, IOCTL_JSB_GET_DRIVER_VERSION, "Driver Version ");
        }

        /// <summary>
        /// モジュールのファームウェアのバージョン
        /// </summary>
        /// <param name="strSerialNumber">シリアルナンバー (空文字列ならモジュール１)</param>
        /// <returns>"Firmware Version x.y"、モジュールがない場合は空文字列</returns>
        public string GetFirmwareVersion(string strSerialNumber)
        {
            return ReadVersion(strSerialNumber, IOCTL_JSB_GET_FIRMWARE_VERSION, "Firmware Version ");
        }

        /// <summary>
        /// コマンドを送り、短い応答 (最大8バイト) をレスポンスデータに受け取る
        /// </summary>
        /// <returns>0：失敗 (レスポンスデータは0)　1：正常</returns>
        public short SendControlPipe(string strSerialNumber, byte ucCommand, short sValue, short sIndex)
        {
            return SendVendorRequest(strSerialNumber, ucCommand, sValue, sIndex, SHORT_REPLY_SIZE);
        }

        /// <summary>
        /// コマンドを送り、24バイトの応答をレスポンスデータに受け取る
        /// </summary>
        /// <returns>0：失敗 (レスポンスデータは0)　1：正常</returns>
        public short SendControlPipe24(string strSerialNumber, byte ucCommand, short sValue, short sIndex)
        {
            return SendVendorRequest(strSerialNumber, ucCommand, sValue, sIndex, LONG_REPLY_SIZE);
        }
        #endregion

        #region CL内部　プライベートメソッド
        private short SendVendorRequest(string strSerialNumber, byte ucCommand, short sValue, short sIndex, int nReplySize)
        {
            // Clearing before the open means a failed open also leaves a zeroed reply.
            Array.Clear(m_ucReturnData, 0, m_ucReturnData.Length);

            m_strNewModule = strSerialNumber ?? "";
            if (OpenModuleFromString() == 0)
            {
                return 0;
            }

            byte* pSetup = stackalloc byte[SETUP_PACKET_SIZE];
            pSetup[0] = REQUEST_TYPE_VENDOR_IN;
            pSetup[1] = ucCommand;
            // Values are split low byte first. For example, sValue 0x1170 gives 0x70 then 0x11,
            // and a reply size of 24 gives 0x18 then 0x00.
            pSetup[2] = (byte)sValue;
            pSetup[3] = (byte)(sValue >> 8);
            pSetup[4] = (byte)sIndex;
            pSetup[5] = (byte)(sIndex >> 8);
            pSetup[6] = (byte)nReplySize;
            pSetup[7] = (byte)(nReplySize >> 8);

            int nReturned = 0;
            int nResult;
            // The managed reply array is pinned so the driver can write into it; the stackalloc
            // setup packet needs no pinning.
            fixed (byte* pReply = m_ucReturnData)
            {
                nResult = Module1.DeviceIoControl(m_hUsb, IOCTL_JSB_VENDOR_REQUEST, pSetup, SETUP_PACKET_SIZE,
                                                  pReply, nReplySize, &nReturned, null);
            }

            // A zero result is failure, and the buffer is zeroed again so the reply reads as
            // zeros, as the public methods document.
            if (nResult == 0)
            {
                Array.Clear(m_ucReturnData, 0, m_ucReturnData.Length);
                return 0;
            }

            return 1;
        }

        private string ReadVersion(string strSerialNumber, int nCode, string strName)
        {
            m_strNewModule = strSerialNumber ?? "";
            if (OpenModuleFromString() == 0)
            {
                return "";
            }

            byte* pVersion = stackalloc byte[2];
            int nReturned = 0;
            // Fewer than two returned bytes is treated as failure. Otherwise bytes 2 and 10 give,
            // for example, "Driver Version 2.10".
            if (Module1.DeviceIoControl(m_hUsb, nCode, null, 0, pVersion, 2, &nReturned, null) == 0 || nReturned < 2)
            {
                return "";
            }

            return strName + pVersion[0] + "." + pVersion[1];
        }

        /// <summary>
        /// オープン中のモジュール (m_hUsb) のシリアル番号を読み、m_strCurrentModuleOpen に入れる。
        /// 読めない場合は空文字列。
        /// </summary>
        private void ReadSerialNumber()
        {
            byte* pSerial = stackalloc byte[SERIAL_NUMBER_SIZE];
            int nReturned = 0;

            // Resetting first keeps a failed read from leaving an earlier module's serial in
            // place.
            m_strCurrentModuleOpen = "";
            if (Module1.DeviceIoControl(m_hUsb, IOCTL_JSB_GET_SERIAL_NUMBER, null, 0,
                                        pSerial, SERIAL_NUMBER_SIZE, &nReturned, null) != 0)
            {
                // The length is capped at 16 and trailing NULs are trimmed, so a 10-character
                // serial padded with six zero bytes becomes a 10-character string.
                m_strCurrentModuleOpen = new string((sbyte*)pSerial, 0, Math.Min(nReturned, SERIAL_NUMBER_SIZE)).TrimEnd('\0');
            }
        }
        #endregion
    }
