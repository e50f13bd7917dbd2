/*
 * Builds one log record. The constructor fixes the message, a UTC timestamp, the user, store and
 * dealer ids, the measurer name and the version from ConfigSettings, and the operating system
 * serial read through WMI. The job number, door number, XML, public IP and location are set
 * afterwards through setters. Several string getters return an empty string in place of null, so
 * readers of those fields get no null.
 */
using System;

namespace IxleTec.Models
{
	public class LogItem
	{
		private int storeId;
		private int userId;
		private int dealerId;
		private int doorNumber;
		private string timeStamp;
		private string measurerName;
		private string currentVersion;
		private string windowsSerial;
		private string jobNumber;
		private string logMessage;
		private string xml;
		private string publicIP;
		private string longitude;
		private string latitude;

		public LogItem(string message)
		{
			this.logMessage = message;
			// Year-month-day with a 24-hour clock to the second, in UTC; the fixed-width text
			// sorts in time order.
			this.timeStamp = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
			// The settings are read once here, so later changes to ConfigSettings do not reach an
			// item that already exists.
			this.userId = (int)ConfigSettings.UserID;
			this.storeId = (int)ConfigSettings.StoreID;
			this.dealerId = (int)ConfigSettings.DealerID;
			this.measurerName = ConfigSettings.MeasurerName;
			this.currentVersion = ConfigSettings.CurrentVersion;
			// This WMI query runs on every construction. Where WMI cannot answer (Mono has no
			// WMI), the serial is left empty so that the log is still written.
			try
			{
				// The @ key names the singleton instance of the Win32_OperatingSystem class.
				System.Management.ManagementObject managementObject = new System.Management.ManagementObject("Win32_OperatingSystem=@");
				this.windowsSerial = (string)managementObject["SerialNumber"];
			}
			catch (Exception)
			{
				this.windowsSerial = "";
			}
		}

		public string TimeStamp
		{
			get
			{
				return this.timeStamp;
			}
		}

		public int StoreId
		{
			get
			{
				return this.storeId;
			}
		}

		public int UserId
		{
			get
			{
				return this.userId;
			}
		}

		public int DealerId
		{
			get
			{
				return this.dealerId;
			}
		}

		public string MeasurerName
		{
			get
			{
				if (this.measurerName == null)
				{
					return "";
				}
				return this.measurerName;
			}
		}

		public string CurrentVersion
		{
			get
			{
				return this.currentVersion;
			}
		}

		public string WindowsSerial
		{
			get
			{
				return this.windowsSerial;
			}
		}

		public string JobNumber
		{
			get
			{
				if (this.jobNumber == null)
				{
					return "";
				}
				return this.jobNumber;
			}
			set
			{
				this.jobNumber = value;
			}
		}

		/// <summary>
		/// Unlike the string properties, this has no guard; an unset door number reads as 0.
		/// </summary>
		public int DoorNumber
		{
			get
			{
				return this.doorNumber;
			}
			set
			{
				this.doorNumber = value;
			}
		}

		public string LogMessage
		{
			get
			{
				return this.logMessage;
			}
		}

		public string Xml
		{
			get
			{
				if (this.xml == null)
				{
					return "";
				}
				return this.xml;
			}
			set
			{
				this.xml = value;
			}
		}

		public string PublicIP
		{
			get
			{
				if (this.publicIP == null)
				{
					return "";
				}
				return this.publicIP;
			}
			set
			{
				this.publicIP = value;
			}
		}

		public string Longitude
		{
			get
			{
				if (this.longitude == null)
				{
					return "";
				}
				return this.longitude;
			}
			set
			{
				this.longitude = value;
			}
		}

		public string Latitude
		{
			get
			{
				if (this.latitude == null)
				{
					return "";
				}
				return this.latitude;
			}
			set
			{
				this.latitude = value;
			}
		}
	}
}
