/*
 * Finds and opens devices whose names are the base name followed by a number from 0 to 126. It
 * keeps at most one open handle, in static state shared by every instance. GetNumberOfModules
 * probes each name and counts the ones that open. OpenModule picks the nth device that opens, and
 * OpenModuleFromString picks the device whose serial string equals m_strNewModule.
 * m_nCurrentModuleOpen and m_strCurrentModuleOpen record the open module, with 0 and an empty
 * string meaning none. Each open path closes any earlier handle before it scans.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

    internal unsafe partial class ClassUsbGeneric
    {
        #region Data
        //*  -About Variety Control  -*
        //  PIO24：デジタルＩ/Ｏ デバイスクラス（ 24点)

        private static string  m_strBaseName = "\\\\.\\JsbCtlDevice";        // 接続用デバイス名

        private static string m_strVersion = "CL Version 1.3";               // CL　バージョン情報

        // Current Module open log 
        private static int m_nCurrentModuleOpen;         // NetUSB10 モジュールモード
        private static string m_strCurrentModuleOpen;      // NetUSB10 モジュールオープン文字列

        // New Module open log
        private static string m_strNewModule;           // NetUSB10 モジュールオープン文字列

        //   デバイス接続用データ 

        private static byte[] m_ucReturnData;           // レスポンスデータ用配列 

        /// <summary>
        /// Holds the single handle for the current module, and each scan reuses it. It stays null
        /// until the first scan, so checks must test m_nCurrentModuleOpen &gt; 0 before they touch
        /// it.
        /// </summary>
        private static SafeFileHandle m_hUsb;           // ﾃﾞﾊﾞｲｽﾊﾝﾄﾞﾙ 
        #endregion

        #region Methods
        /// <summary>
        /// Runs once per process and sizes the response buffer at 24 bytes, each set to zero.
        /// </summary>
        static ClassUsbGeneric()
        {
            m_ucReturnData = new byte[24];

            m_ucReturnData[0] = 0;
            m_ucReturnData[1] = 0;
            m_ucReturnData[2] = 0;
            m_ucReturnData[3] = 0;
            m_ucReturnData[4] = 0;
            m_ucReturnData[5] = 0;
            m_ucReturnData[6] = 0;
            m_ucReturnData[7] = 0;
            m_ucReturnData[8] = 0;
            m_ucReturnData[9] = 0;
            m_ucReturnData[10] = 0;
            m_ucReturnData[11] = 0;
            m_ucReturnData[12] = 0;
            m_ucReturnData[13] = 0;
            m_ucReturnData[14] = 0;
            m_ucReturnData[15] = 0;
            m_ucReturnData[16] = 0;
            m_ucReturnData[17] = 0;
            m_ucReturnData[18] = 0;
            m_ucReturnData[19] = 0;
            m_ucReturnData[20] = 0;
            m_ucReturnData[21] = 0;
            m_ucReturnData[22] = 0;
            m_ucReturnData[23] = 0;
        }

        public ClassUsbGeneric()
        {
        }
        #region CL共通メソッド
        /// <summary>
        /// 新規CLオブジェクトの生成　(ﾕｰｻﾞｰが使用する前に,CL内を初期化する)
        /// </summary>
        /// <param name="strBaseName">デバイス基本名</param>
        public void Init(string strBaseName,string strVersion)
        {
            // These fields are static, so the new name and version apply to every instance, and
            // only to scans made after this call.
            m_strBaseName = strBaseName;
            m_strVersion = strVersion;

        }

        /// <summary>
        /// モジュールの数を返す。
        /// </summary>
        public unsafe short GetNumberOfModules()
        {
            int i, count;
            string str = null;

            // Close Current Module 
            if (m_nCurrentModuleOpen > 0 && m_hUsb.IsInvalid == false)
            {
                // The m_nCurrentModuleOpen test runs first and short-circuits, so a null handle is
                // never dereferenced when nothing was opened.
                m_hUsb.Close();
            }

            // 何もOpenしていない状態ににする
            m_nCurrentModuleOpen = 0;
            // The count ends with nothing open, so a later OpenModule must scan again rather than
            // reuse a handle.
            m_strCurrentModuleOpen = "";


            // 全モジュールを調べる
            count = 0;
            // Probes the device names with suffixes 0 through 126, and a device found under any of
            // them adds one to the count.
            for (i = 0; i < 127; i++)
            {
                sbyte* pLPCTSTR;

                str = m_strBaseName + i.ToString();

                // モジュールオープン
                IntPtr pstrFileName = Marshal.StringToHGlobalAnsi(str);
                pLPCTSTR = (sbyte*)pstrFileName.ToPointer();

                m_hUsb = Module1.CreateFile(pLPCTSTR, Module1.GENERIC_READ | Module1.GENERIC_WRITE,
                                     Module1.FILE_SHARE_WRITE | Module1.FILE_SHARE_READ, null, Module1.OPEN_EXISTING, 0, null);

                // The ANSI copy is only needed for the CreateFile call, so it is freed at once on
                // every pass.
                Marshal.FreeHGlobal(pstrFileName);

                if (m_hUsb.IsInvalid == false)
                {
                    count++;
                    // モジュールクローズ
                    m_hUsb.Close();
                }

            }

            // The count cannot exceed 127, so the cast to short loses nothing.
            return (short)count;

        }

        /// <summary>
        /// 選択したモジュールのシリアルナンバーを返す
        /// </summary>
        /// <param name="nModule">デバイス番号1-127</param>
        /// <returns>16文字の文字列</returns>
        public string GetSerialNumberOfModule(int nModule)
        {
            string strSerialNumber = "";

            // If the module is already open, OpenModule returns 1 without a rescan, and the stored
            // serial string is returned. A failed open gives an empty string.
            if (OpenModule(nModule) != 0)
            {
                strSerialNumber = m_strCurrentModuleOpen;
            }

            return strSerialNumber;

        }

        /// <summary>
        /// ライブラリのバージョン
        /// </summary>
        public string GetClassLibraryVersion()
        {
            return m_strVersion;
        }
        /// <summary>
        /// Reads one byte of the 24-byte response buffer, and an index outside 0 to 23 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public byte GetReturnData(short sIndex)
        {
            return m_ucReturnData[sIndex];
        }
        #endregion

        #region CL内部　プライベートメソッド
        /// <summary>
        // 入力した番号のモジュールをオープンする。
        // INPUT:　モジュール番号（NetUSB10モジュールの「ｚｚ」）
        //       e.g. JSB000_02 の場合:  nModule = 2
        // 戻り値： 0：モジュールがない。　
        //          1：正常
        /// </summary>
        private unsafe short OpenModule(int nModule)
        {
            int i, count;
            string strModule = null;

            // Module numbers are 1-based positions among the devices that open, so 0 and values
            // above 127 are rejected.
            if (nModule < 1 || nModule > 127)     // parameter range error
            {
                return 0;
            }

            // Returns early without reopening, so the stored serial string is left as it is.
            if (nModule == m_nCurrentModuleOpen)
            {
                return 1;                 // 既にオープンしていた場合
            }

            // 他の子機がオープンしていたらクローズする
            if (m_nCurrentModuleOpen > 0 && m_hUsb.IsInvalid == false)
            {
                m_hUsb.Close();
            }

            m_nCurrentModuleOpen = 0;           // 何もOpenしていない状態ににする
            m_strCurrentModuleOpen = "";

            count = 0;
            for (i = 0; i < 127; i++)
            {
                sbyte* pLPCTSTR;

                strModule = m_strBaseName + i.ToString();
                IntPtr pstrFileName = Marshal.StringToHGlobalAnsi(strModule);
                pLPCTSTR = (sbyte*)pstrFileName.ToPointer();


                // モジュールオープン
                m_hUsb = Module1.CreateFile(pLPCTSTR, Module1.GENERIC_READ | Module1.GENERIC_WRITE,
                                     Module1.FILE_SHARE_WRITE | Module1.FILE_SHARE_READ, null, Module1.OPEN_EXISTING, 0, null);

                Marshal.FreeHGlobal(pstrFileName);
                if (m_hUsb.IsInvalid == false)
                {
                    count++;
                    // Counts only the devices that open, not the name suffixes. For example, if
                    // only suffixes 0 and 5 exist, nModule 2 selects suffix 5.
                    if (count == nModule)
                    {
                        // シリアル番号読む
                        ReadSerialNumber();
                        // The module number is recorded only after ReadSerialNumber has run on the
                        // kept handle, which stays open for later calls.
                        m_nCurrentModuleOpen = nModule;
                        return 1;
                    }

                    // モジュールクローズ
                    m_hUsb.Close();

                }
                else
                {
                    m_hUsb.Close();
                }

            }

            return 0;

        }

        /// <summary>
        // 入力した番号のモジュールをオープンする。
        // 戻り値： 0：モジュールがない。　
        //          1：正常
        /// </summary>
        private unsafe short OpenModuleFromString()
        {
            int i, count;
            string strModule = null;

            // Skips the scan when the open module's serial already matches the requested string.
            if (m_nCurrentModuleOpen > 0 && m_strCurrentModuleOpen == m_strNewModule)
            {
                return 1;                 // 既にオープンしていた場合
            }

            // モジュールを指定しない場合モジュール１とする
            if (m_strNewModule.Length == 0)
            {
                // An empty request falls back to the first device found.
                return OpenModule(1);
            }


            // 他の子機がオープンしていたらクローズする
            if (m_nCurrentModuleOpen > 0 && m_hUsb.IsInvalid == false)
            {
                m_hUsb.Close();
            }

            m_nCurrentModuleOpen = 0;           // 何もOpenしていない状態ににする
            m_strCurrentModuleOpen = "";

            count = 0;
            for (i = 0; i < 127; i++)
            {
                sbyte* pLPCTSTR;

                strModule = m_strBaseName + i.ToString();
                IntPtr pstrFileName = Marshal.StringToHGlobalAnsi(strModule);
                pLPCTSTR = (sbyte*)pstrFileName.ToPointer();

                // モジュールオープン
                m_hUsb = Module1.CreateFile(pLPCTSTR, Module1.GENERIC_READ | Module1.GENERIC_WRITE,
                                     Module1.FILE_SHARE_WRITE | Module1.FILE_SHARE_READ, null, Module1.OPEN_EXISTING, 0, null);

                Marshal.FreeHGlobal(pstrFileName);
                if (m_hUsb.IsInvalid == false)
                {
                    count++;
                    // The position is set before ReadSerialNumber, so the module counts as open
                    // while its serial is read.
                    m_nCurrentModuleOpen = count;

                    // シリアル番号読む
                    ReadSerialNumber();

                    // m_strCurrentModuleOpen was cleared before the loop, so a match here needs
                    // ReadSerialNumber to have set it for this device.
                    if (m_strCurrentModuleOpen == m_strNewModule)
                    {
                        return 1;
                    }

                    // モジュールクローズ
                    m_hUsb.Close();
                    // Resets the state after each non-matching device, so a failed search returns
                    // 0 with nothing recorded as open.
                    m_nCurrentModuleOpen = 0;
                    m_strCurrentModuleOpen = "";

                }
                else
                {
                    m_hUsb.Close();
                }

            }

            return 0;

        }

        #endregion


        #endregion
    }
