/*
 * Converts a Job to and from an XML text in which each job field is an empty element carrying its
 * value in a Value attribute. Writing builds one string: JobToXml emits the opening Job tag and
 * header fields through WriteNode, and the public ToXml overloads append the defaults and door
 * elements from the door serializers before closing the tag. Reading loads the file into an
 * XmlDocument and fills a new Job field by field with XPath queries on those Value attributes. The
 * Defaults and Item elements are handed to the door serializers, and the job then recomputes its
 * finished and quoted state. The Lite reader follows the same path with fewer fields and the lite
 * door reader.
 */
using System;
using System.IO;
using System.Xml;
using System.Web;

using IxleTec.Models;

namespace IxleTec.XmlSerialization
{
	/// <summary>
	/// Writes a Job object to an xml file format.
	/// </summary>
	internal class JobXmlSerializer
	{
		#region Private Methods

		/// <summary>
		/// Appends to xml and returns it, leaving the Job element open; callers must append the
		/// door elements and the closing tag.
		/// </summary>
		private string JobToXml(string xml, Job job)
		{
			xml += "<Job>\r\n";
			// A fixed source marker and an empty Unit block are always written ahead of the job
			// fields.
			xml += "<Source>Fensaren</Source>\r\n";
			xml += "<Unit>\r\n<Name></Name>\r\n<Measure></Measure>\r\n</Unit>\r\n";
			// Stored as "Last,First"; the readers split on the first comma to recover both parts.
			xml += WriteNode("Customer", job.CustomerLastName + "," + job.CustomerFirstName);
			// Today's date at write time, in the short date format of the current culture, not any
			// date held on the job.
			xml += WriteNode("Date", System.DateTime.Today.ToShortDateString());
			xml += WriteNode("InvoiceNumber", job.PoNumber);
			// Contact info is the configured measurer name, not a field of the job.
			xml += WriteNode("ContactInfo", ConfigSettings.MeasurerName);
			// Without a current user, the store number is written as 0.
			if (ConfigSettings.JambScanUser != null)
			{
				xml += WriteNode("StoreNumber", ConfigSettings.JambScanUser.StoreID.ToString());
			}
			else
			{
				xml += WriteNode("StoreNumber", "0");
			}
			xml += WriteNode("Phone", job.CustomerPhone);
            xml += WriteNode("Phone2", job.CustomerPhone2);
			xml += WriteNode("Street", job.CustomerAddress);
            xml += WriteNode("Street2", job.CustomerAddress2);
			xml += WriteNode("City", job.CustomerCity);
			xml += WriteNode("State", job.CustomerState);
			xml += WriteNode("Zip", job.CustomerZip);
			xml += WriteNode("Email", job.CustomerEmail);
			xml += WriteNode("CampaignCategoryID", job.CampaignCategoryId.ToString());
			xml += WriteNode("Notes", job.Notes);
			xml += WriteNode("InstallNotes", job.InstallNotes);
			xml += WriteNode("ProductionNotes", job.ProductionNotes);
			xml += WriteNode("HardwareNotes", job.HardwareNotes);
			xml += WriteNode("SalesNotes", job.SalesNotes);
			xml += WriteNode("SalesStatus", job.SalesStatus);
			// ToString uses the current culture, and so do the Convert calls that read these
			// values back.
			xml += WriteNode("DepositAmount", job.DepositAmount.ToString());
            xml += WriteNode("PromoAmount", job.DiscountAmount.ToString());
			xml += WriteNode("JobID", job.Id.ToString());
			// Booleans are written as True or False, which Convert.ToBoolean accepts on reading.
			xml += WriteNode("JobSigned", job.JobSigned.ToString());
			xml += WriteNode("IsSold", job.IsSold.ToString());
			xml += WriteNode("IsDeclined", job.IsDeclined.ToString());
			xml += WriteNode("Primary", job.IsPrimary.ToString());

			// A job without a draft name is written with the draft name Original.
			if (job.DraftName != null)
			{
				xml += WriteNode("DraftName", job.DraftName.ToString());
			}
			else
			{
				xml += WriteNode("DraftName", "Original");
			}
			xml += WriteNode("AdditionalItems", job.AdditionalItems);
			xml += WriteNode("AdditionalItemsTotal", job.AdditionalItemsTotal.ToString());
			return xml;
		}

		/// <summary>
		/// Reads a Job from a file path.  
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		public static Job ReadJobFromFile(string path)
		{
			// Stays null when the file does not exist; otherwise a Job is returned even if parsing
			// fails.
			Job job = null;
			if (File.Exists(path))
			{
				job = new Job();
				#region Read main job information
				// File dates come from the file system, and they and the name are set before
				// parsing, so they survive when the XML cannot be read.
				FileInfo fileInfo = new FileInfo(path);
				job.DateCreated = fileInfo.CreationTime;
				job.DateLastModified = fileInfo.LastWriteTime;
				job.FileName = fileInfo.Name;
				try
				{
					XmlDocument xmlDoc = new XmlDocument();
					// With no resolver, external DTDs and entities named in the file are not
					// fetched.
					xmlDoc.XmlResolver = null;
					// Load throws on malformed XML; the catch below then leaves the job holding
					// only the file information.
					xmlDoc.Load(path);
					
					// Each field is read from the Value attribute that WriteNode produced; a
					// missing attribute leaves the Job's own default in place.
					XmlNode node = xmlDoc.SelectSingleNode("Job/Notes/@Value");
					if (node != null)
					{
						job.Notes = node.Value.ToString();
					}

					XmlNode installNotesNode = xmlDoc.SelectSingleNode("Job/InstallNotes/@Value");
					if (installNotesNode != null)
					{
						job.InstallNotes = installNotesNode.Value.ToString();
					}

					XmlNode hardwareNotesNode = xmlDoc.SelectSingleNode("Job/HardwareNotes/@Value");
					if (hardwareNotesNode != null)
					{
						job.HardwareNotes = hardwareNotesNode.Value.ToString();
					}

					XmlNode productionNotesNode = xmlDoc.SelectSingleNode("Job/ProductionNotes/@Value");
					if (productionNotesNode != null)
					{
						job.ProductionNotes = productionNotesNode.Value.ToString();
					}

					XmlNode salesNotesNode = xmlDoc.SelectSingleNode("Job/SalesNotes/@Value");
					if (salesNotesNode != null)
					{
						job.SalesNotes = salesNotesNode.Value.ToString();
					}

					XmlNode draftNameNode = xmlDoc.SelectSingleNode("Job/DraftName/@Value");
					if (draftNameNode != null)
					{
						job.DraftName = draftNameNode.Value.ToString();
					}

					XmlNode quoteStatusNode = xmlDoc.SelectSingleNode("Job/SalesStatus/@Value");
					if (quoteStatusNode != null)
					{
						job.SalesStatus = quoteStatusNode.Value.ToString();
					}

					XmlNode depositAmountNode = xmlDoc.SelectSingleNode("Job/DepositAmount/@Value");
					if (depositAmountNode != null)
					{
						// Convert.ToDecimal throws FormatException on non-numeric text, which ends
						// parsing at this point; fields already read are kept.
						job.DepositAmount = Convert.ToDecimal(depositAmountNode.Value);
					}

					XmlNode promoAmountNode = xmlDoc.SelectSingleNode("Job/PromoAmount/@Value");
					if (promoAmountNode != null)
					{
						job.DiscountAmount = Convert.ToDecimal(promoAmountNode.Value);
					}

					XmlNode additionalItemsNode = xmlDoc.SelectSingleNode("Job/AdditionalItems/@Value");
					if (additionalItemsNode != null)
					{
						// Taken as the raw attribute text, without conversion.
						job.AdditionalItems = additionalItemsNode.Value;
					}
					XmlNode additionalItemsTotalNode = xmlDoc.SelectSingleNode("Job/AdditionalItemsTotal/@Value");
					if (additionalItemsTotalNode != null)
					{
						job.AdditionalItemsTotal = Convert.ToDecimal(additionalItemsTotalNode.Value);
					}

					XmlNode customerNameNode = xmlDoc.SelectSingleNode("Job/Customer/@Value");
					if (customerNameNode != null)
					{
						// Example: "Smith,John" gives last name Smith and first name John; "John
						// Smith", with no comma, gives first name John and last name Smith;
						// "Smith" gives last name Smith and an empty first name. Nothing is
						// trimmed, so "Smith, John" leaves a leading space in the first name.
						if (customerNameNode.Value.ToString().IndexOf(',') > -1)
						{
							string CustomerName = customerNameNode.Value.ToString();
							job.CustomerLastName = CustomerName.Substring(0, CustomerName.IndexOf(','));
							job.CustomerFirstName = CustomerName.Substring(CustomerName.IndexOf(',') + 1);
						}
						else if (customerNameNode.Value.ToString().IndexOf(' ') > -1)
						{
							string CustomerName = customerNameNode.Value.ToString();
							job.CustomerFirstName = CustomerName.Substring(0, CustomerName.IndexOf(' '));
							job.CustomerLastName = CustomerName.Substring(CustomerName.IndexOf(' ') + 1);
						}
						else
						{
							job.CustomerLastName = customerNameNode.Value.ToString();
							job.CustomerFirstName = "";
						}
					}

					XmlNode poNumberNode = xmlDoc.SelectSingleNode("Job/InvoiceNumber/@Value");
					if (poNumberNode != null)
					{
						job.PoNumber = poNumberNode.Value.ToString();
					}
					else
					{
						// Falls back to the file name without its extension, so 1234.xml gives
						// 1234; a name with no dot makes Substring throw, and the catch absorbs
						// it.
						job.PoNumber = fileInfo.Name.Substring(0, fileInfo.Name.LastIndexOf("."));
					}
					// Setting PoNumber renames the file; the job keeps the name of the file it came from.
					job.FileName = fileInfo.Name;

					XmlNode addressNode = xmlDoc.SelectSingleNode("Job/Street/@Value");
					if (addressNode != null)
					{
						job.CustomerAddress = addressNode.Value.ToString();
					}

					XmlNode address2Node = xmlDoc.SelectSingleNode("Job/Street2/@Value");
					if (address2Node != null)
					{
						job.CustomerAddress2 = address2Node.Value.ToString();
					}

					XmlNode cityNode = xmlDoc.SelectSingleNode("Job/City/@Value");
					if (cityNode != null)
					{
						job.CustomerCity = cityNode.Value.ToString();
					}

					XmlNode stateNode = xmlDoc.SelectSingleNode("Job/State/@Value");
					if (stateNode != null)
					{
						job.CustomerState = stateNode.Value.ToString();
					}

					XmlNode zipNode = xmlDoc.SelectSingleNode("Job/Zip/@Value");
					if (zipNode != null)
					{
						job.CustomerZip = zipNode.Value.ToString();
					}

					XmlNode phoneNode = xmlDoc.SelectSingleNode("Job/Phone/@Value");
					if (phoneNode != null)
					{
						job.CustomerPhone = phoneNode.Value.ToString();
					}

				    XmlNode phone2Node = xmlDoc.SelectSingleNode("Job/Phone2/@Value");
				    if (phone2Node != null)
				    {
				        job.CustomerPhone2 = phone2Node.Value.ToString();
				    }

					XmlNode emailNode = xmlDoc.SelectSingleNode("Job/Email/@Value");
					if (emailNode != null)
					{
						job.CustomerEmail = emailNode.Value.ToString();
					}

					XmlNode jobIdNode = xmlDoc.SelectSingleNode("Job/JobID/@Value");
					if (jobIdNode != null)
					{
						// Convert.ToInt32 throws on non-numeric or out-of-range text, stopping the
						// read here.
						job.Id = Convert.ToInt32(jobIdNode.Value);
					}

					XmlNode campaignIdNode = xmlDoc.SelectSingleNode("Job/CampaignCategoryID/@Value");
					if (campaignIdNode != null)
					{
						job.CampaignCategoryId = Convert.ToInt32(campaignIdNode.Value);
					}

					XmlNode jobSignedNode = xmlDoc.SelectSingleNode("Job/JobSigned/@Value");
					if (jobSignedNode != null)
					{
						// Accepts True or False in any letter case; any other text throws and
						// stops the read.
						job.JobSigned = Convert.ToBoolean(jobSignedNode.Value.ToString());
					}

					XmlNode primaryNode = xmlDoc.SelectSingleNode("Job/Primary/@Value");
					if (primaryNode != null)
					{
						job.IsPrimary = Convert.ToBoolean(primaryNode.Value.ToString());
					}

					XmlNode promoNode = xmlDoc.SelectSingleNode("Job/PromoAmount/@Value");
					if (promoNode != null)
					{
						job.DiscountAmount = Convert.ToDecimal(promoNode.Value.ToString());
					}

					XmlNode isSoldNode = xmlDoc.SelectSingleNode("Job/IsSold/@Value");
					if (isSoldNode != null)
					{
						job.IsSold = Convert.ToBoolean(isSoldNode.Value.ToString());
					}

					XmlNode isDeclinedNode = xmlDoc.SelectSingleNode("Job/IsDeclined/@Value");
					if (isDeclinedNode != null)
					{
						job.IsDeclined = Convert.ToBoolean(isDeclinedNode.Value.ToString());
					}

					// Defaults are read from the whole element rather than from a Value attribute,
					// and the job is passed along with it.
					XmlNode defaultsNode = xmlDoc.SelectSingleNode("Job/Defaults");
					if (defaultsNode != null)
					{
						job.Defaults = DoorDefaultsXmlSerializer.FromXml(defaultsNode, job);
					}
					
					#endregion
					#region Read Doors
					// Doors are added in document order, one for each Item element directly under
					// Job.
					XmlNodeList nodeList = xmlDoc.SelectNodes("Job/Item");
					int count = 1;
					foreach (XmlNode doorNode in nodeList)
					{
						Door door = DoorXmlSerializer.FromXml(doorNode, job);
						job.Doors.Add(door);
						count++;
					}
					#endregion
				}
				catch (Exception)
				{

				}
				// These run even after a parsing failure, so the finished and quoted flags reflect
				// whatever was loaded.
				job.CheckIfJobFinished();
				job.CheckIfJobQuoted();
			}
			return job;
		}

        /// <summary>
        /// Reads a Job from a file path, without the measure points nodes.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Job ReadJobFromFileLite(string path)
        {
            // Stays null for a missing file; otherwise it reads the same header layout as
            // ReadJobFromFile, but a smaller set of fields and no Defaults element.
            Job job = null;
            if (File.Exists(path))
            {
                job = new Job();
                #region Read main job information
                FileInfo fileInfo = new FileInfo(path);
                job.DateCreated = fileInfo.CreationTime;
                job.DateLastModified = fileInfo.LastWriteTime;
                job.FileName = fileInfo.Name;
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(path);

                    XmlNode node = xmlDoc.SelectSingleNode("Job/Notes/@Value");
                    if (node != null)
                    {
                        job.Notes = node.Value.ToString();
                    }

                    XmlNode draftNameNode = xmlDoc.SelectSingleNode("Job/DraftName/@Value");
                    if (draftNameNode != null)
                    {
                        job.DraftName = draftNameNode.Value.ToString();
                    }

                    XmlNode quoteStatusNode = xmlDoc.SelectSingleNode("Job/SalesStatus/@Value");
                    if (quoteStatusNode != null)
                    {
                        job.SalesStatus = quoteStatusNode.Value.ToString();
                    }

                    XmlNode customerNameNode = xmlDoc.SelectSingleNode("Job/Customer/@Value");
                    if (customerNameNode != null)
                    {
                        if (customerNameNode.Value.ToString().IndexOf(',') > -1)
                        {
                            string CustomerName = customerNameNode.Value.ToString();
                            job.CustomerLastName = CustomerName.Substring(0, CustomerName.IndexOf(','));
                            job.CustomerFirstName = CustomerName.Substring(CustomerName.IndexOf(',') + 1);
                        }
                        else if (customerNameNode.Value.ToString().IndexOf(' ') > -1)
                        {
                            string CustomerName = customerNameNode.Value.ToString();
                            job.CustomerFirstName = CustomerName.Substring(0, CustomerName.IndexOf(' '));
                            job.CustomerLastName = CustomerName.Substring(CustomerName.IndexOf(' ') + 1);
                        }
                        else
                        {
                            job.CustomerLastName = customerNameNode.Value.ToString();
                            job.CustomerFirstName = "";
                        }
                    }

                    XmlNode poNumberNode = xmlDoc.SelectSingleNode("Job/InvoiceNumber/@Value");
                    if (poNumberNode != null)
                    {
                        job.PoNumber = poNumberNode.Value.ToString();
                    }
                    else
                    {
                        job.PoNumber = fileInfo.Name.Substring(0, fileInfo.Name.LastIndexOf("."));
                    }
                    // Setting PoNumber renames the file; the job keeps the name of the file it came from.
                    job.FileName = fileInfo.Name;

                    XmlNode addressNode = xmlDoc.SelectSingleNode("Job/Street/@Value");
                    if (addressNode != null)
                    {
                        job.CustomerAddress = addressNode.Value.ToString();
                    }

                    XmlNode address2Node = xmlDoc.SelectSingleNode("Job/Street2/@Value");
                    if (address2Node != null)
                    {
                        job.CustomerAddress2 = address2Node.Value.ToString();
                    }

                    XmlNode cityNode = xmlDoc.SelectSingleNode("Job/City/@Value");
                    if (cityNode != null)
                    {
                        job.CustomerCity = cityNode.Value.ToString();
                    }

                    XmlNode stateNode = xmlDoc.SelectSingleNode("Job/State/@Value");
                    if (stateNode != null)
                    {
                        job.CustomerState = stateNode.Value.ToString();
                    }

                    XmlNode zipNode = xmlDoc.SelectSingleNode("Job/Zip/@Value");
                    if (zipNode != null)
                    {
                        job.CustomerZip = zipNode.Value.ToString();
                    }

                    XmlNode phoneNode = xmlDoc.SelectSingleNode("Job/Phone/@Value");
                    if (phoneNode != null)
                    {
                        job.CustomerPhone = phoneNode.Value.ToString();
                    }

                    XmlNode phone2Node = xmlDoc.SelectSingleNode("Job/Phone2/@Value");
                    if (phone2Node != null)
                    {
                        job.CustomerPhone2 = phone2Node.Value.ToString();
                    }

                    XmlNode emailNode = xmlDoc.SelectSingleNode("Job/Email/@Value");
                    if (emailNode != null)
                    {
                        job.CustomerEmail = emailNode.Value.ToString();
                    }

                    XmlNode jobIdNode = xmlDoc.SelectSingleNode("Job/JobID/@Value");
                    if (jobIdNode != null)
                    {
                        job.Id = Convert.ToInt32(jobIdNode.Value);
                    }

                    XmlNode jobSignedNode = xmlDoc.SelectSingleNode("Job/JobSigned/@Value");
                    if (jobSignedNode != null)
                    {
                        job.JobSigned = Convert.ToBoolean(jobSignedNode.Value.ToString());
                    }

                    XmlNode primaryNode = xmlDoc.SelectSingleNode("Job/Primary/@Value");
                    if (primaryNode != null)
                    {
                        job.IsPrimary = Convert.ToBoolean(primaryNode.Value.ToString());
                    }

                    XmlNode promoNode = xmlDoc.SelectSingleNode("Job/PromoAmount/@Value");
                    if (promoNode != null)
                    {
                        job.DiscountAmount = Convert.ToDecimal(promoNode.Value.ToString());
                    }
                    #endregion
                    #region Read Doors
                    XmlNodeList nodeList = xmlDoc.SelectNodes("Job/Item");
                    int count = 1;
                    foreach (XmlNode doorNode in nodeList)
                    {
                        // Each door is built by FromXmlLite instead of FromXml.
                        Door door = DoorXmlSerializer.FromXmlLite(doorNode, job);
                        job.Doors.Add(door);
                        count++;
                    }
                    #endregion
                }
                catch (Exception)
                {

                }
                // Runs after partial reads too, on whatever fields were set.
                job.CheckIfJobFinished();
                job.CheckIfJobQuoted();
            }
            return job;
        }
		#endregion

		#region Public methods
		
		/// <summary>
		/// Converts a job object to a string in an Xml form, which can be written to a file.
		/// </summary>
		public string ToXml(Job job)
		{
			// The header comes first, then the Defaults element if the job has one, then every
			// door in the order of job.Doors, then the closing tag.
			string xml = JobToXml("", job);
			if (job.Defaults != null)
			{
				DoorDefaultsXmlSerializer defSerializer = new DoorDefaultsXmlSerializer();
				xml += defSerializer.ToXml(job.Defaults);
			}
			// A new DoorXmlSerializer is created for each door.
			foreach (Door door in job.Doors)
			{
				DoorXmlSerializer serializer = new DoorXmlSerializer();
				xml += serializer.ToXml(door);
			}
			xml += "\r\n</Job>\r\n";
			return xml;
		}

		/// <summary>
		/// Writes job with only doors in doorNumbers
		/// </summary>
		/// <param name="doorsToWrite"></param>
		/// <param name="job"></param>
		/// <returns></returns>
		public string ToXml(System.Collections.ArrayList doorsToWrite, Job job)
		{
			// This overload writes no Defaults element, only the header and the selected doors.
			string xml = JobToXml("", job);
			foreach (Door door in job.Doors)
			{
				// ArrayList.Contains compares with Equals, so entries must be boxed values of the
				// same type as OpeningNumber to match; output follows the order of job.Doors, not
				// of doorsToWrite.
				if (doorsToWrite.Contains(door.OpeningNumber))
				{
					DoorXmlSerializer serializer = new DoorXmlSerializer();
					xml += serializer.ToXml(door);
				}
			}
			xml += "\r\n</Job>\r\n";
			return xml;
		}

		private string WriteNode(string nodeName, string value)
		{
			// HtmlEncode escapes characters such as &, <, > and double quotes, so a value like A &
			// "B" becomes A &amp; &quot;B&quot; and cannot break the attribute; XmlDocument
			// decodes these when reading.
			return "<" + nodeName + " Value=\"" + HttpUtility.HtmlEncode(value) + "\" />\r\n";
		}
		#endregion
	}
}
