/*
 * Holds the application's settings in one lazily created shared instance, loaded from settings.xml
 * under the user's roaming application-data folder and written back there in full by SaveConfig.
 * The first use of any static property except CurrentVersion runs the private constructor. That
 * constructor prepares the folder tree, seeds settings.xml and the settings folder from files
 * beside the executable, loads the XML and reads each value through the GetNode* helpers. After
 * that, every static property reads or writes fields of that same instance, so a change is seen
 * app-wide at once but reaches disk only when SaveConfig calls Save, which rebuilds the whole
 * document from the fields with ToXml.
 */
using System;
using System.IO;
using System.Xml;

namespace IxleTec.Models
{
    public class ConfigSettings
    {
        /// <summary>
        /// The two values accepted for the measure input method; NormalizeMeasureInputMethod turns
        /// anything else into classic.
        /// </summary>
        public const string MEASURE_MTHD_CLASSIC = "classic";
        public const string MEASURE_MTHD_DISTO = "disto";
        /// <summary>
        /// The two values accepted for branding; NormalizeBranding turns anything else into
        /// mitafen.
        /// </summary>
        public const string BRANDING_MITAFEN = "mitafen";
        public const string BRANDING_HANDY = "handy";
        /// <summary>
        /// The one shared instance. Each static property except CurrentVersion creates it when it
        /// is still null, and the shown code never replaces it after that.
        /// </summary>
        private static ConfigSettings instance;

        /// <summary>
        /// Loaded once in the constructor and read only there; Save builds a new document from the
        /// fields instead of editing this one.
        /// </summary>
        private XmlDocument configDom;

        /// <summary>
        /// Absolute folder paths, each built in the constructor by adding a fixed suffix to the
        /// roaming app-data folder plus APPDATA_DIR; none of them is written to settings.xml.
        /// </summary>
        private string basePath;
        private string tokenPath;
        private string jobsPath;
        private string backupPath;
        private string draftsPath;
        private string signaturesPath;
        private string settingsPath;
        private string styleImagesPath;
        private string styleBeautyImagesPath;
        private string hardwareLargeImagesPath;
        private string hardwareSmallImagesPath;

        /// <summary>
        /// Default connection string. It is neither read from nor written to settings.xml, so a
        /// value assigned through ConnectionString lasts only for the running process.
        /// </summary>
        private string connectionString = "DRIVER={MySQL ODBC 5.1 Driver};SERVER=db.example;PORT=3306;DATABASE=vallatro_prod;UID=DB_USER;PWD=DB_PASSWORD;OPTION=3";

        private string measurerName;
        private string userName;
        /// <summary>
        /// Read with GetNodeNumberValue: a missing element gives 0, and non-numeric text makes the
        /// constructor throw.
        /// </summary>
        private long userId;
        private long storeId;
        private long dealerId;

        /// <summary>
        /// Store details are read with GetNodeValueNoNull, so a missing element gives an empty
        /// string rather than null.
        /// </summary>
        private string storeAddress;
        private string storeAddress2;
        private string storeCity;
        private string storeState;
        private string storeZip;
        private string storePhone;
        private string storeEmail;
        private string contractorNumber;

        private string password;

        /// <summary>
        /// Whole-number offsets: text with a decimal part such as 1.5 makes Convert.ToInt64 throw
        /// during construction.
        /// </summary>
        private long lengthOffset;
        private long yawOffset;
        private long pitchOffset;

        /// <summary>
        /// Read as doubles; a missing element gives 0.
        /// </summary>
        private double maxXTolerance;
        private double maxYTolerance;

        private double minDistanceBetweenPoints;
        private double maxDistanceBetweenHingePoints;
        private double minDistanceBetweenHingePoints;

        /// <summary>
        /// Parsed with Convert.ToBoolean, which accepts true or false in any letter case. ToXml
        /// writes True or False, which reads back the same.
        /// </summary>
        private bool useValidation;

        /// <summary>
        /// Kept only in memory: no settings.xml element fills or stores it.
        /// </summary>
        private User user;

        /// <summary>
        /// Set to true in the constructor and has no setter, so IsPremium always returns true.
        /// </summary>
        private bool isPremium;

        private string bluetoothPort;

        /// <summary>
        /// A missing timer_delay and one written as 0 both end up as 4.5, because of the check at
        /// the end of the constructor.
        /// </summary>
        private double timerDelay;
        private double timerExtraDuration;

        /// <summary>
        /// Kept as a number so it round-trips through GetNodeNumberValue and ToString;
        /// ShowDeletePopup converts it to and from bool.
        /// </summary>
        private long showDeletePopup;

        /// <summary>
        /// Raw text from the file, possibly null or an unknown word. The property normalizes it on
        /// read, but ToXml writes this raw field, so an unknown value stays in the file until
        /// something is assigned through MeasureInputMethod.
        /// </summary>
        private string measureInputMethod;
        /// <summary>
        /// Read with GetNodeValueNoNull, so a missing element gives an empty string, which Branding
        /// then reads as mitafen.
        /// </summary>
        private string branding;

        /// <summary>
        /// Added to the roaming app-data path. It starts with a backslash because paths here are
        /// joined by plain string concatenation, not Path.Combine.
        /// </summary>
        public const string APPDATA_DIR = "\\Fensaren Digital\\HomePad";

        /// <summary>
        /// Folder that holds the running executable; the constructor copies seed files from its
        /// data\text subfolder.
        /// </summary>
        private string appPath;

        public string AppPath
        {
            get { return appPath; }
            set { appPath = value; }
        }

        /// <summary>
        /// Does disk work, so the first property access can throw IO or XML exceptions back to its
        /// caller. If it throws, instance stays null and the next access runs the whole constructor
        /// again.
        /// </summary>
        private ConfigSettings()
        {
            appPath = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);

            // Roaming per-user application data folder; every settings path below is this plus
            // APPDATA_DIR.
            string appDataPath = GetAppFolderPath();
            
            // Initialize basic directories before using them
            if (!System.IO.Directory.Exists(appDataPath + APPDATA_DIR))
            {
                System.IO.Directory.CreateDirectory(appDataPath + APPDATA_DIR);
            }

            // Seeds the user's settings.xml from the copy beside the executable only when none
            // exists yet, so saved settings are never overwritten. If the source is missing as
            // well, File.Copy throws.
            if (!System.IO.File.Exists(appDataPath + APPDATA_DIR + "\\settings.xml"))
            {
                // The source path is built from ExecutablePath again, which is the same folder as
                // appPath.
                System.IO.File.Copy(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\settings.xml", appDataPath + APPDATA_DIR + "\\settings.xml");
            }

            if (!System.IO.Directory.Exists(appDataPath + APPDATA_DIR + "\\settings"))
            {
                System.IO.Directory.CreateDirectory(appDataPath + APPDATA_DIR + "\\settings");
            }

            // Copies each file from data\text into the settings folder, skipping names already
            // there so edited copies survive. Any failure, such as a missing data\text folder,
            // stops the loop and leaves the remaining files uncopied.
            try
            {
                // GetFiles with no search option lists only the top level, so subfolders of
                // data\text are not copied.
                string[] files = System.IO.Directory.GetFiles(appPath + "\\data\\text");
                foreach (string s in files)
                {
                    string piece = Path.GetFileName(s);
                    if (!System.IO.File.Exists(appDataPath + APPDATA_DIR + "\\settings\\" + piece))
                    {
                        System.IO.File.Copy(s, appDataPath + APPDATA_DIR + "\\settings\\" + piece);
                    }
                }
            }
            catch (Exception)
            { /* catch all so this doesn't crash the app forever more or till the person deletes this */ }

            // Loaded only after the seed copy above, which ensures the file exists; malformed XML
            // makes Load throw.
            configDom = new XmlDocument();
            configDom.Load(appDataPath + APPDATA_DIR + "\\settings.xml");

            // Of these paths, only the four image folders are created below; the token, data,
            // backup, drafts and signatures paths are only computed.
            basePath = appDataPath + APPDATA_DIR;
            tokenPath = appDataPath + APPDATA_DIR + "\\token";
            jobsPath = appDataPath + APPDATA_DIR + "\\data";
            backupPath = appDataPath + APPDATA_DIR + "\\data\\backup";
            draftsPath = appDataPath + APPDATA_DIR + "\\data\\drafts";
            signaturesPath = appDataPath + APPDATA_DIR + "\\signatures";
            settingsPath = appDataPath + APPDATA_DIR + "\\settings";
            styleImagesPath = appDataPath + APPDATA_DIR + "\\images\\knockout";
            styleBeautyImagesPath = appDataPath + APPDATA_DIR + "\\images\\beauty";
            hardwareLargeImagesPath = appDataPath + APPDATA_DIR + "\\images\\hardware_large";
            hardwareSmallImagesPath = appDataPath + APPDATA_DIR + "\\images\\hardware_small";

            // CreateDirectory also creates missing parent folders, so the images folder needs no
            // separate step.
            if (!System.IO.Directory.Exists(styleImagesPath))
            {
                System.IO.Directory.CreateDirectory(styleImagesPath);
            }

            if (!System.IO.Directory.Exists(styleBeautyImagesPath))
            {
                System.IO.Directory.CreateDirectory(styleBeautyImagesPath);
            }

            if (!System.IO.Directory.Exists(hardwareLargeImagesPath))
            {
                System.IO.Directory.CreateDirectory(hardwareLargeImagesPath);
            }

            if (!System.IO.Directory.Exists(hardwareSmallImagesPath))
            {
                System.IO.Directory.CreateDirectory(hardwareSmallImagesPath);
            }

            // Each XPath selects the text() node under the settings root. A missing element, or
            // one with no text such as an empty username element, selects nothing, and the helper
            // returns its default.
            userName = GetNodeValue("settings/username/text()", configDom);
            password = GetNodeValue("settings/password/text()", configDom);
            measurerName = GetNodeValue("settings/measurer_name/text()", configDom);

            lengthOffset = GetNodeNumberValue("settings/length_offset/text()", configDom);
            yawOffset = GetNodeNumberValue("settings/yaw_offset/text()", configDom);
            pitchOffset = GetNodeNumberValue("settings/pitch_offset/text()", configDom);

            maxXTolerance = GetNodeNumberDouble("settings/max_x_tolerance/text()", configDom);
            maxYTolerance = GetNodeNumberDouble("settings/max_y_tolerance/text()", configDom);

            minDistanceBetweenPoints = GetNodeNumberDouble("settings/min_point_distance/text()", configDom);
            maxDistanceBetweenHingePoints = GetNodeNumberDouble("settings/max_hinge_point_distance/text()", configDom);
            minDistanceBetweenHingePoints = GetNodeNumberDouble("settings/min_hinge_point_distance/text()", configDom);

            useValidation = GetNodeBoolValue("settings/use_validation/text()", configDom);

            bluetoothPort = GetNodeValue("settings/bluetooth_port/text()", configDom);
            userId = GetNodeNumberValue("settings/user_id/text()", configDom);
            storeId = GetNodeNumberValue("settings/store_id/text()", configDom);
            dealerId = GetNodeNumberValue("settings/dealer_id/text()", configDom);
            storeAddress = GetNodeValueNoNull("settings/store_address/text()", configDom);
            storeAddress2 = GetNodeValueNoNull("settings/store_address2/text()", configDom);
            storeCity = GetNodeValueNoNull("settings/store_city/text()", configDom);
            storeState = GetNodeValueNoNull("settings/store_state/text()", configDom);
            storeZip = GetNodeValueNoNull("settings/store_zip/text()", configDom);
            storePhone = GetNodeValueNoNull("settings/store_phone/text()", configDom);
            storeEmail = GetNodeValueNoNull("settings/store_email/text()", configDom);
            contractorNumber = GetNodeValueNoNull("settings/contractor_number/text()", configDom);

            timerDelay = GetNodeNumberDouble("settings/timer_delay/text()", configDom);
            timerExtraDuration = GetNodeNumberDouble("settings/timer_extra_duration/text()", configDom);

            showDeletePopup = GetNodeNumberValue("settings/show_delete_popup/text()", configDom);

            measureInputMethod = GetNodeValue("settings/measure_input_method/text()", configDom);

            branding = GetNodeValueNoNull("settings/branding/text()", configDom);
            
            //Default with 4500 ms
            if (this.timerDelay == 0)
            {
                this.timerDelay = 4.5;
            }

            // Fixed value, not read from settings.xml.
            isPremium = true;
        }

        /// <summary>
        /// Used by both the constructor and Save, so reading and writing target the same folder.
        /// </summary>
        private string GetAppFolderPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); 
        }

        /// <summary>
        /// Appends one element holding value as text, then puts a newline after it and a tab before
        /// it, so successive calls give tab, element, newline for each child. Both insertions use
        /// childNode as the reference node, so they must come after AppendChild; before it they
        /// would throw because childNode is not yet a child of parentNode.
        /// </summary>
        private void AddNodeToDom(XmlDocument dom, XmlNode parentNode, string nodeName, string value)
        {
            XmlElement childNode = dom.CreateElement(nodeName);
            XmlText childTextNode = dom.CreateTextNode(value);
            childNode.AppendChild(childTextNode);
            XmlWhitespace whitespaceNode = dom.CreateWhitespace("\r\n");
            XmlWhitespace indent = dom.CreateWhitespace("\t");
            parentNode.AppendChild(childNode);
            parentNode.InsertAfter(whitespaceNode, childNode);
            parentNode.InsertBefore(indent, childNode);
        }

        /// <summary>
        /// Builds a fresh settings document from the current field values. The root is never
        /// attached to document, and only the root's OuterXml is returned, so the result has no XML
        /// declaration. The constructor selects elements by name, so the order here need not match
        /// the reading order. connectionString, the paths, user and isPremium are not written.
        /// Numbers use ToString in the current culture, which matches the culture-dependent Convert
        /// calls used on reading.
        /// </summary>
        private string ToXml()
        {
            XmlDocument document = new XmlDocument();
            XmlElement rootNode = document.CreateElement("settings");

            AddNodeToDom(document, rootNode, "username", userName);
            AddNodeToDom(document, rootNode, "password", password);
            AddNodeToDom(document, rootNode, "measurer_name", measurerName);

            AddNodeToDom(document, rootNode, "length_offset", lengthOffset.ToString());
            AddNodeToDom(document, rootNode, "yaw_offset", yawOffset.ToString());
            AddNodeToDom(document, rootNode, "pitch_offset", pitchOffset.ToString());

            AddNodeToDom(document, rootNode, "max_x_tolerance", maxXTolerance.ToString());
            AddNodeToDom(document, rootNode, "max_y_tolerance", maxYTolerance.ToString());

            AddNodeToDom(document, rootNode, "min_point_distance", minDistanceBetweenPoints.ToString());

            AddNodeToDom(document, rootNode, "min_hinge_point_distance", minDistanceBetweenHingePoints.ToString());
            AddNodeToDom(document, rootNode, "max_hinge_point_distance", maxDistanceBetweenHingePoints.ToString());

            AddNodeToDom(document, rootNode, "use_validation", useValidation.ToString());

            AddNodeToDom(document, rootNode, "bluetooth_port", bluetoothPort);

            AddNodeToDom(document, rootNode, "user_id", userId.ToString());
            AddNodeToDom(document, rootNode, "store_id", storeId.ToString());
            AddNodeToDom(document, rootNode, "dealer_id", dealerId.ToString());
            
            AddNodeToDom(document, rootNode, "store_address", storeAddress);
            AddNodeToDom(document, rootNode, "store_address2", storeAddress2);
            AddNodeToDom(document, rootNode, "store_city", storeCity);
            AddNodeToDom(document, rootNode, "store_state", storeState);
            AddNodeToDom(document, rootNode, "store_zip", storeZip);
            AddNodeToDom(document, rootNode, "store_phone", storePhone);
            AddNodeToDom(document, rootNode, "store_email", storeEmail);
            AddNodeToDom(document, rootNode, "contractor_number", contractorNumber);
            
            AddNodeToDom(document, rootNode, "timer_delay", timerDelay.ToString());
            AddNodeToDom(document, rootNode, "timer_extra_duration", timerExtraDuration.ToString());

            AddNodeToDom(document, rootNode, "show_delete_popup", showDeletePopup.ToString());
            AddNodeToDom(document, rootNode, "measure_input_method", measureInputMethod);
            AddNodeToDom(document, rootNode, "branding", branding);

            // The only line breaks and indents in the saved text are the whitespace nodes that
            // AddNodeToDom inserted.
            return rootNode.OuterXml;
        }

        /// <summary>
        /// Returns the text of the node that path selects, or null when nothing matches.
        /// </summary>
        private string GetNodeValue(string path, XmlDocument doc)
        {
            string str = null;
            XmlNode node = doc.SelectSingleNode(path);
            if (node != null)
            {
                str = node.Value.ToString();
            }

            return str;
        }

        /// <summary>
        /// Same lookup as GetNodeValue, but gives an empty string instead of null when nothing
        /// matches.
        /// </summary>
        private string GetNodeValueNoNull(string path, XmlDocument doc)
        {
            string str = "";
            XmlNode node = doc.SelectSingleNode(path);
            if (node != null)
            {
                str = node.Value.ToString();
            }

            return str;
        }

        /// <summary>
        /// Parses the selected text with Convert.ToInt64 in the current culture. No match gives 0.
        /// Text such as abc throws FormatException, and a number beyond the long range throws
        /// OverflowException; either one fails construction.
        /// </summary>
        private long GetNodeNumberValue(string path, XmlDocument doc)
        {
            long intVal = 0;
            XmlNode node = doc.SelectSingleNode(path);
            if (node != null)
            {
                intVal = Convert.ToInt64(node.Value.ToString());
            }

            return intVal;
        }

        private double GetNodeNumberDouble(string path, XmlDocument doc)
        {
            double doubleVal = 0;
            XmlNode node = doc.SelectSingleNode(path);
            if (node != null)
            {
                doubleVal = Convert.ToDouble(node.Value.ToString());
            }

            return doubleVal;
        }

        /// <summary>
        /// No match gives false. Text other than true or false in some letter case, for example 1
        /// or yes, throws FormatException.
        /// </summary>
        private bool GetNodeBoolValue(string path, XmlDocument doc)
        {
            bool boolVal = false;
            XmlNode node = doc.SelectSingleNode(path);
            if (node != null)
            {
                boolVal = Convert.ToBoolean(node.Value.ToString());
            }

            return boolVal;
        }

        /// <summary>
        /// Replaces settings.xml with ToXml's output in one write. Every field that ToXml lists is
        /// written, changed or not.
        /// </summary>
        private void Save()
        {
            string appDataPath = GetAppFolderPath();
            string settings = this.ToXml();

            File.WriteAllText(appDataPath + APPDATA_DIR + "\\settings.xml", settings);
        }

        /// <summary>
        /// The User it holds is only kept in memory and is not saved by SaveConfig.
        /// </summary>
        public static User JambScanUser
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.user;
            }

            set 
            { 
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }
                
                instance.user = value; 
            }
        }

        /// <summary>
        /// Setting it changes the token path only for this process, because ToXml does not write
        /// it.
        /// </summary>
        public static string TokenPath
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.tokenPath;
            }

            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.tokenPath = value;
            }        
        }

        /// <summary>
        /// Read-only. BackupPath and DraftsPath start inside this folder but can be reassigned on
        /// their own, and reassigning them does not change this one.
        /// </summary>
        public static string JobsPath
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.jobsPath; 
            }
        }

        
        /// <summary>
        /// The setter is not persisted; the next start recomputes data\backup.
        /// </summary>
        public static string BackupPath
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.backupPath; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.backupPath = value; 
            }
        }

        /// <summary>
        /// The setter is not persisted; the next start recomputes data\drafts.
        /// </summary>
        public static string DraftsPath
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.draftsPath; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.draftsPath = value; 
            }
        }

        public static string SignaturesPath
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.signaturesPath; 
            }
        }

        /// <summary>
        /// Folder that the constructor seeds with copies of the files from the executable's
        /// data\text folder.
        /// </summary>
        public static string SettingsPath
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.settingsPath;
            }
        }

        /// <summary>
        /// Returns styleImagesPath, the images\knockout folder, which the constructor creates if it
        /// is missing.
        /// </summary>
        public static string KnockoutImagesPath
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.styleImagesPath; 
            }
        }

        public static string BeautyImagesPath
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.styleBeautyImagesPath;
            }
        }

        public static string HardwareLargeImagesPath
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.hardwareLargeImagesPath;
            }
        }

        public static string HardwareSmallImagesPath
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.hardwareSmallImagesPath;
            }
        }

        public static string CurrentVersion
        {
            get
            {
                System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                string major = fvi.ProductMajorPart.ToString();
                string minor = fvi.ProductMinorPart.ToString();
                string build = fvi.ProductBuildPart.ToString();

                return major + "." + minor + "." + build;
            }
        }

        /// <summary>
        /// Setting it lasts until the process ends, because Save does not write it.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.connectionString;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.connectionString = value;
            }
        }

        public static string MeasurerName
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.measurerName;
            }

            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.measurerName = value;
            }
        }

        public static string UserName
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.userName; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.userName = value; 
            }
        }

        public static long UserID
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.userId; 
            }
            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.userId = value; 
            }
        }

        public static long DealerID
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.dealerId;
            }

            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.dealerId = value;
            }
        }

        public static string Password
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.password; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.password = value; 
            }
        }

        public static double MaxXTolerance
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.maxXTolerance; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.maxXTolerance = value; 
            }
        }

        public static double MaxYTolerance
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.maxYTolerance; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.maxYTolerance = value; 
            }
        }

        public static double MinDistanceBetweenPoints
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.minDistanceBetweenPoints; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.minDistanceBetweenPoints = value; 
            }
        }

        public static double MinDistanceBetweenHingePoints
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.minDistanceBetweenHingePoints;
            }

            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.minDistanceBetweenHingePoints = value;
            }
        }

        public static double MaxDistanceBetweenHingePoints
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.maxDistanceBetweenHingePoints; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.maxDistanceBetweenHingePoints = value; 
            }
        }

        public static bool UseValidation
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.useValidation; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.useValidation = value; 
            }
        }

        public static string BluetoothPort
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.bluetoothPort; 
            }

            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.bluetoothPort = value; 
            }
        }

        public static bool IsPremium
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.isPremium; 
            }
        }

        public static long StoreID
        {
            get 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.storeId; 
            }
            set 
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.storeId = value; 
            }
        }

        public static string StoreAddress
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.storeAddress;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.storeAddress = value;
            }
        }

        public static string StoreAddress2
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.storeAddress2;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.storeAddress2 = value;
            }
        }

        public static string StoreCity
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.storeCity;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.storeCity = value;
            }
        }

        public static string StoreState
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.storeState;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.storeState = value;
            }
        }

        public static string StoreZip
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.storeZip;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.storeZip = value;
            }
        }

        public static string StorePhone
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.storePhone;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.storePhone = value;
            }
        }

        public static string StoreEmail
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.storeEmail;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.storeEmail = value;
            }
        }

        public static string ContractorNumber
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.contractorNumber;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.contractorNumber = value;
            }
        }

        public static double TimerDelay
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.timerDelay;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.timerDelay = value;
            }
        }

        public static double TimerExtraDuration
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return instance.timerExtraDuration;
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.timerExtraDuration = value;
            }
        }

        /// <summary>
        /// Any nonzero stored number reads as true, so 2 gives true and 0 gives false. Assigning
        /// true stores 1 and false stores 0.
        /// </summary>
        public static bool ShowDeletePopup
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return Convert.ToBoolean(instance.showDeletePopup);
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.showDeletePopup = Convert.ToInt64(value);
            }
        }

        /// <summary>
        /// Normalized on both read and write. Reading gives classic for null or any unknown text,
        /// and assigning Disto stores classic because the match is case-sensitive.
        /// </summary>
        public static string MeasureInputMethod
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return NormalizeMeasureInputMethod(instance.measureInputMethod);
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.measureInputMethod = NormalizeMeasureInputMethod(value);
            }
        }

        /// <summary>
        /// Needs the shared instance to exist already, meaning some property above has been used
        /// first; unlike the properties, it does not create one.
        /// </summary>
        public static void SaveConfig()
        {
            instance.Save();
        }

        /// <summary>
        /// Exact, case-sensitive comparison with the two constants: null, empty or any other text
        /// gives classic.
        /// </summary>
        private static string NormalizeMeasureInputMethod(string currentMethod)
        {
            string classic = ConfigSettings.MEASURE_MTHD_CLASSIC;
            string disto = ConfigSettings.MEASURE_MTHD_DISTO;

            if (currentMethod == classic || currentMethod == disto)
            {
                return currentMethod;
            }

            return classic;
        }

        /// <summary>
        /// A missing branding element is read as an empty string, so the getter returns mitafen.
        /// The setter stores only normalized values.
        /// </summary>
        public static string Branding
        {
            get
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                return NormalizeBranding(instance.branding);
            }
            set
            {
                if (instance == null)
                {
                    instance = new ConfigSettings();
                }

                instance.branding = NormalizeBranding(value);
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the two constants; anything else, including null, gives
        /// mitafen.
        /// </summary>
        private static string NormalizeBranding(string currentBranding)
        {
            string mitafen = ConfigSettings.BRANDING_MITAFEN;
            string handy = ConfigSettings.BRANDING_HANDY;

            if (currentBranding == mitafen || currentBranding == handy)
            {
                return currentBranding;
            }

            return mitafen;
        }
    }
}
