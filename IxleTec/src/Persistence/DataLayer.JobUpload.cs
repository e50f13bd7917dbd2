/*
 * Uploads a quoted or measured job from the local application to the remote database over ODBC. It
 * either inserts a new job row with its doors, dates and extra hardware, or updates an existing
 * one. UploadJob is the entry point: it looks the job up by id, refuses a stored status past
 * Complete, calls InsertJob or UpdateJob, then rewrites the follow-up reminders and uploads the
 * signature image when a signature file exists. The Get...Command methods only build OdbcCommand
 * objects on a connection the caller supplies; InsertJob and UpdateJob execute them in order,
 * reading LAST_INSERT_ID after each insert so that later rows can reference the new id. Every
 * public method here takes m_remoteLockObject, which the same thread can enter again, and each
 * method that opens the background connection closes it in a finally block.
 */
using System;
using System.Data.Odbc;
using System.IO;
using System.Windows.Forms;
using IxleTec.Models;
using IxleTec.XmlSerialization;
using IxleTec.TableGateways;

namespace IxleTec.Persistence
{
	/// <summary>
	/// Provides database persistence methods for system.  
	/// Recordset lock objects are implemented to preserve object data integrity.
	/// </summary>
	internal partial class DataLayer
	{
        #region Database Upload Methods
        /// <summary>
        /// Rewrites the quote follow-up reminders for a job on the given connection. A complete job
        /// only has its existing reminders deleted. A quoted job that is not complete has them
        /// deleted and three new ones inserted. A job that is neither is left untouched. IsComplete
        /// is tested first, so a job that is both complete and quoted gets no new reminders. job.Id
        /// must already hold the database id, which is why UploadJob calls this only after
        /// InsertJob or UpdateJob.
        /// </summary>
        private void HandleReminderDates(Job job, OdbcConnection connection)
        {
            lock (m_remoteLockObject)
            {
                // Replaces the shared table cache with a new CacheStore before any rows change.
                // The same reset appears at the start of each write path below.
                m_tableCache = new CacheStore();

                if (job.IsComplete)
                {
                    // remove date type 18, 19, 20s
                    DeleteExistingReminderDates(job, connection);
                }
                else if (job.IsQuoted)
                {
                    // remove date type 18, 19, 20s
                    DeleteExistingReminderDates(job, connection);

                    // Midnight of the current local day. The offsets below are whole calendar days
                    // from it, so the time of the upload never shifts which day a reminder falls
                    // on.
                    DateTime now = DateTime.Now.Date;
                    DateTime plus30 = now.AddDays(30);
                    DateTime plus60 = now.AddDays(60);
                    DateTime plus90 = now.AddDays(90);

                    // Each reminder is a one-hour slot from 08:00 to 09:00. Example: an upload at
                    // 17:45 gives a first reminder of 08:00 to 09:00 thirty days after today, not
                    // 17:45.
                    DateTime plus30Start = plus30.Date.AddHours(8);
                    DateTime plus30End = plus30.Date.AddHours(9);

                    DateTime plus60Start = plus60.Date.AddHours(8);
                    DateTime plus60End = plus60.Date.AddHours(9);

                    DateTime plus90Start = plus90.Date.AddHours(8);
                    DateTime plus90End = plus90.Date.AddHours(9);

                    // Each title is the customer's last name plus a fixed suffix. A null last name
                    // concatenates as an empty string, leaving only the suffix.
                    string thirty = job.CustomerLastName + " Follow Up 30 Days";
                    string sixty = job.CustomerLastName + " Follow Up 60 Days";
                    string ninety = job.CustomerLastName + " Follow Up 90 Days";

                    // create new thirty date type 18
                    string commandText = "INSERT INTO date (dat_title, dat_start, dat_end, dat_is_all_day, dat_usr_id, dat_dtt_id, dat_job_id) VALUES (?,?,?,0,?,?,?)";
                    // Parameters bind by position to the ? placeholders. After the literal 0 for
                    // dat_is_all_day, the order is title, start, end, user, date type, job. Times
                    // are sent as yyyy-MM-dd HH:mm:ss text on a 24-hour clock. These reminders
                    // record ConfigSettings.UserID, while the other date rows in this file record
                    // ConfigSettings.JambScanUser.ID.
                    OdbcParameter[] parameters = CreateOdbcParameterArray(thirty,
                                                                      plus30Start.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                      plus30End.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                      ConfigSettings.UserID,
                                                                      (int)DateTypeEnum.QuoteFollowUp30,
                                                                      job.Id);
                    OdbcCommand command = CreateOdbcCommand(connection, commandText, parameters);

                    // Each reminder insert runs immediately. If a later one throws, nothing in
                    // this method undoes the rows already written.
                    command.ExecuteNonQuery();

                    // create new sixty date type 19
                    commandText = "INSERT INTO date (dat_title, dat_start, dat_end, dat_is_all_day, dat_usr_id, dat_dtt_id, dat_job_id) VALUES (?,?,?,0,?,?,?)";
                    // Same statement and parameter order as the thirty-day reminder, with the
                    // sixty-day slot and type.
                    parameters = CreateOdbcParameterArray(sixty,
                                                                      plus60Start.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                      plus60End.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                      ConfigSettings.UserID,
                                                                      (int)DateTypeEnum.QuoteFollowUp60,
                                                                      job.Id);
                    command = CreateOdbcCommand(connection, commandText, parameters);

                    command.ExecuteNonQuery();

                    // create new ninety date type 20                            
                    commandText = "INSERT INTO date (dat_title, dat_start, dat_end, dat_is_all_day, dat_usr_id, dat_dtt_id, dat_job_id) VALUES (?,?,?,0,?,?,?)";
                    // Same again for the ninety-day slot and type.
                    parameters = CreateOdbcParameterArray(ninety,
                                                                      plus90Start.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                      plus90End.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                      ConfigSettings.UserID,
                                                                      (int)DateTypeEnum.QuoteFollowUp90,
                                                                      job.Id);
                    command = CreateOdbcCommand(connection, commandText, parameters);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <returns>string containing error message</returns>
        public string UploadJob(Job job)
		{                   
			// This message stays the result for any failure caught below. Success replaces it with
			// an empty string, and a refused status replaces it with its own message.
			string retVal = "Upload was not successful.  Check your internet connection and try again.";

			// The lock is held for the whole upload. The nested calls to UpdateJob, InsertJob,
			// HandleReminderDates and UploadSignature take the same lock again on this thread
			// instead of blocking.
			lock(m_remoteLockObject)
			{
				try
				{
 					//open a connection
					OdbcConnection connection = OpenBackgroundConnection();

					// Only the status column is used. Whether any row comes back decides between
					// update and insert.
					string commandText = "SELECT job_id, job_status_id FROM job WHERE job_id=?";

					//build params array and run command to check for existing record
					OdbcParameter[] parameters = CreateOdbcParameterArray(job.Id);
					OdbcCommand command = CreateOdbcCommand(connection, commandText, parameters);

					//get results
					OdbcDataReader reader = command.ExecuteReader();
					
					//if not found, insert else update
					if(reader.Read())
					{
						// Status ids are compared numerically. A stored status equal to
						// JobStatusEnum.Complete still passes; any id above it refuses the upload.
						int jobStatus = reader.GetInt32(1);
						int maxUploadableStatusID = (int)JobStatusEnum.Complete;

						if(jobStatus > maxUploadableStatusID)
						{
							retVal = "Cannot upload to a job that is not in an upload-ready status.";
							// Returning from inside the try block still runs the finally block, so
							// the background connection is closed on this path too.
							return retVal;
						}

						// UpdateJob and InsertJob each end by calling CloseBackgroundConnection,
						// and each rethrows its errors wrapped, which lands in the catch below.
						this.UpdateJob(job);
					}
					else
					{
						// InsertJob assigns job.Id from the new row. The reminder and signature
						// steps that follow rely on that id.
						this.InsertJob(job);
					}
                                                            
					// Because the insert or update path has just closed the background connection,
					// it is reopened here if closed, before HandleReminderDates writes on it.
					if(m_backgroundConnection.State == System.Data.ConnectionState.Closed)
					{
						m_backgroundConnection = OpenBackgroundConnection();
					}
					this.HandleReminderDates(job, m_backgroundConnection);

					//open a connection
					if(m_backgroundConnection.State == System.Data.ConnectionState.Closed)
					{
						// The same reopen check runs after the reminder writes and before the
						// signature step.
						m_backgroundConnection = OpenBackgroundConnection();
					}

					// The file is looked up as SignaturesPath plus a backslash plus
					// SignatureFileName. With no such file, the upload still succeeds and no
					// signature row is touched.
					if(File.Exists(ConfigSettings.SignaturesPath + "\\" + job.SignatureFileName))
					{
						FileInfo signatureFile = new FileInfo(ConfigSettings.SignaturesPath + "\\" + job.SignatureFileName);
						this.UploadSignature(job, signatureFile);
					}
                    
                    // Reached only when every step above finished without throwing.
                    retVal = String.Empty;
				}
				catch(Exception exc)
				{
					// Errors are shown to the user and not rethrown, including those rethrown
					// wrapped by InsertJob, UpdateJob and UploadSignature, so the method returns
					// the default failure message.
					MessageBox.Show("Error occured while uploading:" + GetFormattedExceptionInfo(exc));
				}
				finally
				{
					this.CloseBackgroundConnection();
				}
			}

			return retVal;
		}

		/// <summary>
		/// Inserts or replaces the signature image row for the job, keyed by sig_job_id. Failures
		/// are rethrown wrapped rather than returned, so the result is true whenever the method
		/// returns normally.
		/// </summary>
		public bool UploadSignature(Job job, FileInfo signatureFile)
		{
			bool retVal = false;

			lock(m_remoteLockObject)
			{
                try
                {
                    //open a connection
                    OdbcConnection connection = OpenBackgroundConnection();
                    
                    // An existence check only. Any row for this job sends the image through
                    // UpdateSignature; no row sends it through InsertSignature.
                    string commandText = "SELECT sig_job_id FROM signature WHERE sig_job_id=?";
                    
                    OdbcParameter[] parameters = CreateOdbcParameterArray(job.Id);
                    OdbcCommand command = CreateOdbcCommand(connection, commandText, parameters);
                    
                    OdbcDataReader reader = command.ExecuteReader();
                    
                    //if not found, insert else update
                    if (reader.Read())
                    {
                        // Both UpdateSignature and InsertSignature call OpenBackgroundConnection
                        // and CloseBackgroundConnection themselves, and they take
                        // m_remoteLockObject again on this thread.
                        this.UpdateSignature(job, signatureFile);
                    }
                    else
                    {
                        this.InsertSignature(job, signatureFile);
                    }

                    retVal = true;
                }
                catch (Exception exc)
                {
                    // The caught exception is kept as InnerException, and its formatted details go
                    // into the new message.
                    throw new Exception("Error uploading signature: " + GetFormattedExceptionInfo(exc), exc);
                }
                finally
                {
                    this.CloseBackgroundConnection();
                }
            }

			return retVal;
		}
		
		#region Database insert methods
		/// <summary>
		/// Inserts a Signature record
		/// </summary>
		public void InsertSignature(Job job, FileInfo signatureFile)
		{
			lock(m_remoteLockObject)
			{
				// Cache reset, as in the other write paths.
				m_tableCache = new CacheStore();
			
				try
				{
					// The whole file is read into memory. The byte array is sized from the stream
					// length, so the image is sent as a single binary value.
					FileStream stream = new FileStream(signatureFile.FullName, FileMode.Open, FileAccess.Read);
					byte[] imageBytes = new byte[stream.Length];
                    stream.Read(imageBytes, 0, imageBytes.Length);
                    stream.Close();
                    // The connection is opened only after the file has been read and its stream
                    // closed.
                    OdbcConnection connection = OpenBackgroundConnection();
                    string commandText = "INSERT INTO signature (sig_job_id, sig_image) VALUES (?,?)";

                    // OdbcCommand binds parameters by position, not by these names. The array
                    // below must list the job id first and the image second, matching the
                    // placeholders.
                    OdbcParameter paramJobID = new OdbcParameter("@sig_job_id", OdbcType.BigInt);
                    OdbcParameter paramImage = new OdbcParameter("@sig_image", OdbcType.Binary);

                    // job.Id must already be the database job id, so for a new job InsertJob has
                    // to run first.
                    paramJobID.Value = job.Id;
                    paramImage.Value = imageBytes;

                    OdbcParameter[] parameters = new OdbcParameter[] { paramJobID, paramImage };

                    OdbcCommand command = CreateOdbcCommand(connection, commandText, parameters);

                    command.ExecuteNonQuery();
				}
				catch(Exception exc)
				{
					// Wrapped and rethrown. UploadSignature wraps it again on its way to
					// UploadJob.
					throw new Exception("Error inserting signature: " + GetFormattedExceptionInfo(exc), exc);
				}
				finally
				{
					this.CloseBackgroundConnection();
				}
			}
		}
		
		
		/// <summary>
		/// Updates a Signature record
		/// </summary>
		public void UpdateSignature(Job job, FileInfo signatureFile)
		{
			lock(m_remoteLockObject)
			{					
				m_tableCache = new CacheStore();
			
				try
				{
					// Same whole-file read as InsertSignature.
					FileStream stream = new FileStream(signatureFile.FullName, FileMode.Open, FileAccess.Read);
					byte[] imageBytes = new byte[stream.Length];
                    stream.Read(imageBytes, 0, imageBytes.Length);
                    stream.Close();
                    OdbcConnection connection = OpenBackgroundConnection();
                    string commandText = "UPDATE signature SET sig_image=? WHERE sig_job_id=?";

                    OdbcParameter paramImage = new OdbcParameter("@sig_image", OdbcType.Binary);
                    OdbcParameter paramJobID = new OdbcParameter("@sig_job_id", OdbcType.BigInt);

                    paramImage.Value = imageBytes;
                    paramJobID.Value = job.Id;

                    // The image comes first and the job id second, matching the SET placeholder
                    // before the WHERE placeholder. Swapping them would bind the id into
                    // sig_image.
                    OdbcParameter[] parameters = new OdbcParameter[] { paramImage, paramJobID };

                    OdbcCommand command = CreateOdbcCommand(connection, commandText, parameters);

                    command.ExecuteNonQuery();
				}
				catch(Exception exc)
				{
					throw new Exception("Error updating signature: " + GetFormattedExceptionInfo(exc), exc);
				}
				finally
				{
					this.CloseBackgroundConnection();
				}
			}
		}
		#endregion
	
        /// <summary>
        /// This method may only be called by a method that already holds m_remoteLockObject.
        /// </summary>
        private decimal SecondPaintAmount(Door door)
        {
            // load up a two color upchage if needed
            decimal upcharge;

            // Defaults to zero, so a door with no second paint, or whose second paint equals its
            // first, carries no upcharge.
            upcharge = 0M;

            // GetInsertDoorCommand and GetUpdateDoorCommand call this while holding
            // m_remoteLockObject. On those paths the remote lock is always taken before this local
            // one.
            lock (m_localLockObject)
            {
                // Example: PaintID 4 with SecondPaintID 7 looks up the upcharge for 7. A
                // SecondPaintID of 0 or 4 returns 0 without any lookup.
                if (door.SecondPaintID > 0 && door.SecondPaintID != door.PaintID)
                {
                    upcharge = this.GetSecondPaintUpcharge(door.SecondPaintID);
                }
            }

            return upcharge;
        }

        /// <summary>
		/// Creates and returns a command object to insert a JambLite door
		/// </summary>
		public OdbcCommand GetInsertDoorCommand(Job job, Door door, OdbcConnection theConnection)
		{
			OdbcCommand comm = null;

			lock(m_remoteLockObject)
			{
				// Cache reset before the door row is written.
				m_tableCache = new CacheStore();
				
				// Forty columns and forty ? placeholders. The parms array below must list its
				// values in exactly this column order.
				string commandText = @"INSERT INTO door 
                                ( dor_job_id, 
                                  dor_number, 
                                  dor_room, 
                                  dor_width, 
                                  dor_height, 
                                  dor_thickness, 
                                  dor_customer_notes, 
                                  dor_install_notes, 
                                  dor_production_notes, 
                                  dor_hardware_notes, 
                                  dor_style_id, 
                                  dor_paint_id, 
                                  dor_core_id, 
                                  dor_family_id, 
                                  dor_system_id, 
                                  dor_main_hardware_id, 
                                  dor_main_hardware_finish_id, 
                                  dor_main_hardware_function_id, 
                                  dor_hardware_rosette_id, 
                                  dor_insert_id, 
                                  dor_xml, 
                                  dor_swing, 
                                  dor_style_price, 
                                  dor_core_price, 
                                  dor_system_price, 
                                  dor_paint_price, 
                                  dor_hardware_price, 
                                  dor_hardware_finish_price, 
                                  dor_main_hardware_function_price, 
                                  dor_labor_price, 
                                  dor_hardware_total, 
                                  dor_total_price, 
                                  dor_size_id, 
                                  dor_size_price, 
                                  dor_size_apply_price, 
                                  dor_insert_price, 
                                  dor_hardware_handing_id, 
                                  dor_system_multiplier, 
                                  dor_second_paint_upcharge, 
                                  dor_mirror_side) 
                              VALUES 
                                ( ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,
                                  ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? )";

                // Computed while m_remoteLockObject is held, as SecondPaintAmount requires.
                decimal secondPaintUpcharge = this.SecondPaintAmount(door);

				DoorXmlSerializer serializer = new DoorXmlSerializer();
				string doorXml = serializer.ToXml(door); 
				
				// The XML is URL-encoded before it is stored, so dor_xml holds escaped text, with
				// spaces as +. It has to be URL-decoded before it can be parsed.
				doorXml = System.Web.HttpUtility.UrlEncode(doorXml);
				
				// Some columns take differently named properties: dor_height gets SlabLength,
				// dor_hardware_price gets MainHardwarePrice, dor_hardware_total gets
				// HardwarePrice, dor_total_price gets DoorPrice, dor_insert_id gets GlassInsertID
				// and dor_system_multiplier gets NumDoors.
				object[] parms = new object[] {
												job.Id,
												door.OpeningNumber,
												door.RoomLocation,
												door.SlabWidth,
												door.SlabLength,
												door.Thickness,
												door.Notes,
                                                door.InstallNotes,
                                                door.ProductionNotes,
                                                door.HardwareNotes,
												door.StyleID,
												door.PaintID,
												door.CoreID,
												door.FamilyID,
												door.SystemID,												                                                
                                                door.HardwareID,
                                                door.HardwareFinishID,
                                                door.HardwareFunctionID,
                                                door.HardwareRosetteID,												
												door.GlassInsertID,
												doorXml,
												door.Swing,
												door.StylePrice,
												door.CorePrice,
												door.SystemPrice,
                                                door.PaintPrice,
                                                door.MainHardwarePrice,
                                                door.MainHardwareFinishPrice,
                                                door.MainHardwareFunctionPrice,
                                                door.LaborPrice,
                                                door.HardwarePrice,
                                                door.DoorPrice,
                                                door.SizeID,
                                                door.SizePrice,
                                                door.ApplySizePrice,
                                                door.GlassInsertPrice,
                                                door.HardwareHandingID,
                                                door.NumDoors,
                                                secondPaintUpcharge,
                                                door.MirrorSide
                                              };

				OdbcParameter[] myParams = CreateOdbcParameterArray(parms);

				// Only builds the command. The caller executes it on theConnection, and InsertJob
				// and UpdateJob then read LAST_INSERT_ID to learn the new door id.
				comm = CreateOdbcCommand(theConnection, commandText, myParams);
			}

			return comm;
		}

		/// <summary>
		/// Creates and returns a command object to update a JambLite door
		/// </summary>
		public OdbcCommand GetUpdateDoorCommand(Job job, Door door, OdbcConnection theConnection)
		{
			OdbcCommand result = null;

			lock(m_remoteLockObject)
			{
				m_tableCache = new CacheStore();
			
				DoorXmlSerializer serializer = new DoorXmlSerializer();

				string doorXml = serializer.ToXml(door);
				// URL-encoded the same way as in GetInsertDoorCommand, so both paths store dor_xml
				// in one format.
				doorXml = System.Web.HttpUtility.UrlEncode(doorXml);

                // Same upcharge rule as on insert, computed under the remote lock.
                decimal secondPaintUpcharge = this.SecondPaintAmount(door);

				// dor_is_deleted is reset to 0 as a literal with no placeholder, which revives a
				// door that UpdateJob flagged deleted just before. dor_job_id and dor_number are
				// not in the SET list, so this update never moves a row to another job or opening
				// number.
				string commandText = @"UPDATE 
                                    door 
                               SET 
                                    dor_style_id = ?, 
                                    dor_core_id = ?, 
                                    dor_system_id = ?, 
                                    dor_paint_id = ?, 
                                    dor_main_hardware_id = ?, 
                                    dor_family_id = ?, 
                                    dor_main_hardware_finish_id = ?, 
                                    dor_main_hardware_function_id = ?, 
                                    dor_hardware_rosette_id = ?, 
                                    dor_room = ?, 
                                    dor_width = ?, 
                                    dor_height = ?, 
                                    dor_thickness = ?, 
                                    dor_swing = ?, 
                                    dor_xml = ?, 
                                    dor_customer_notes = ?, 
                                    dor_style_price = ?, 
                                    dor_core_price = ?, 
                                    dor_system_price = ?, 
                                    dor_paint_price = ?, 
                                    dor_hardware_price = ?, 
                                    dor_hardware_finish_price = ?, 
                                    dor_main_hardware_function_price = ?, 
                                    dor_labor_price = ?, 
                                    dor_hardware_total = ?, 
                                    dor_total_price = ?, 
                                    dor_size_id = ?, 
                                    dor_size_price = ?, 
                                    dor_size_apply_price = ?, 
                                    dor_insert_id = ?, 
                                    dor_insert_price = ?, 
                                    dor_is_deleted = 0, 
                                    dor_hardware_handing_id = ?, 
                                    dor_system_multiplier = ?, 
                                    dor_second_paint_upcharge = ?, 
                                    dor_mirror_side = ?, 
                                    dor_install_notes = ?, 
                                    dor_production_notes = ?, 
                                    dor_hardware_notes = ? 
                                WHERE 
                                    dor_id = ?";


				// Thirty-nine values: thirty-eight for the SET placeholders in listed order, then
				// door.Id for the WHERE clause. door.Id must already hold the database id that
				// UpdateJob looked up.
				object[] myParms = new object[]
											 {
													door.StyleID, 
                                                    door.CoreID, 
													door.SystemID, 
													door.PaintID, 
													door.HardwareID, 
													door.FamilyID, 
                                                    door.HardwareFinishID,                                                       
                                                    door.HardwareFunctionID, 
                                                    door.HardwareRosetteID, 
													door.RoomLocation, 
													door.SlabWidth, 
													door.SlabLength, 
													door.Thickness, 
													door.Swing, 
                                                    doorXml, 
													door.Notes, 
													door.StylePrice, 
													door.CorePrice, 
													door.SystemPrice, 
													door.PaintPrice, 
													door.MainHardwarePrice, 
													door.MainHardwareFinishPrice, 
													door.MainHardwareFunctionPrice, 
													door.LaborPrice, 
													door.HardwarePrice, 
													door.DoorPrice, 
													door.SizeID, 
													door.SizePrice, 
													door.ApplySizePrice, 
													door.GlassInsertID, 
                                                    door.GlassInsertPrice,
                                                    door.HardwareHandingID,
                                                    door.NumDoors,
                                                    secondPaintUpcharge,
                                                    door.MirrorSide,
                                                    door.InstallNotes,
                                                    door.ProductionNotes,
                                                    door.HardwareNotes,
                                                    door.Id
												};


				OdbcParameter[] parameters = CreateOdbcParameterArray(myParms);

				result = CreateOdbcCommand(theConnection, commandText, parameters);
			}

			return result;
		}
		
		/// <summary>
		/// Creates command to insert a Jamblite Date record
		/// </summary>
		public OdbcCommand GetInsertDateCommand(Job job, int dateType, string dateName, OdbcConnection theConnection)
		{
			OdbcCommand result = null;

			lock(m_remoteLockObject)
			{
				m_tableCache = new CacheStore();

                // Start and end are both the current time, so the row marks a moment rather than a
                // span. Here dat_is_all_day is bound as a parameter value of 0, not written as a
                // literal.
                string commandText = "INSERT INTO date (dat_start, dat_end, dat_is_all_day, dat_title, dat_usr_id, dat_dtt_id, dat_job_id) VALUES (?,?,?,?,?,?,?)";

                // Values follow the column order: start, end, all-day flag, title, user, type,
                // job. This method builds them with CreateOdbcParameterArrayNoNumericNulls, while
                // GetUpdateDateCommand uses CreateOdbcParameterArray.
                OdbcParameter[] parameters = CreateOdbcParameterArrayNoNumericNulls(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                                    0,
                                                                                    dateName,
                                                                                    ConfigSettings.JambScanUser.ID,
                                                                                    dateType,
                                                                                    job.Id);

                result = CreateOdbcCommand(theConnection, commandText, parameters);
			}

			return result;
		}

		/// <summary>
		/// Creates command to update a Jamblite Date record
		/// </summary>
		public OdbcCommand GetUpdateDateCommand(Job job, int dateType, OdbcConnection theConnection)
		{
			OdbcCommand result = null;

			lock(m_remoteLockObject)
			{
				m_tableCache = new CacheStore();
                // Matches on date type and job only, so every row of that type for the job gets
                // the new start, end and user. The title is left as it was.
                string commandText = "UPDATE date SET dat_start=?, dat_end=?, dat_usr_id=? WHERE dat_dtt_id=? AND dat_job_id=?";

                // Five values: start, end and user for the SET clause, then type and job for the
                // WHERE clause.
                OdbcParameter[] parameters = CreateOdbcParameterArray(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                      DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                                                                      ConfigSettings.JambScanUser.ID,
                                                                      dateType,
                                                                      job.Id);

                result = CreateOdbcCommand(theConnection, commandText, parameters);
			}

			return result;
		}

		/// <summary>
		/// Creates command object to insert a Jamblite door hardware record
		/// </summary>
		public OdbcCommand GetInsertAdditionalHardwareCommand(Door door, ExtraHardware hwData, OdbcConnection theConnection)
		{
			OdbcCommand comm = null;

			lock(m_remoteLockObject)
			{
				m_tableCache = new CacheStore();
			
				// door.Id must already hold the database door id. InsertJob and UpdateJob set it
				// before building these commands.
				string commandText = "INSERT INTO door_hardware_assoc (hda_door_id, hda_hardware_id, hda_finish_id, hda_hardware_price, hda_finish_price, hda_total, hda_function_id, hda_function_price, hda_handing_id) VALUES (?,?,?,?,?,?,?,?,?)";
				// Nine values in column order: door, hardware, finish, hardware price, finish
				// price, total, function, function price, handing.
				OdbcParameter[] parameters = CreateOdbcParameterArray(door.Id, 
												   hwData.HardwareID, 
												   hwData.FinishID,
											       hwData.HardwarePrice,
											       hwData.FinishPrice,
											       hwData.Price,
											       hwData.FunctionID,
                                                   hwData.FunctionPrice,
                                                   hwData.HandingID);
                                                   
                comm = CreateOdbcCommand(theConnection, commandText, parameters);
			}

			return comm;
		}

		/// <summary>
		/// Inserts a record into JambLite using the supplied job and category
		/// </summary>
		/// <param name="job">The job to insert</param>
		public void InsertJob(Job job)
		{
			lock(m_remoteLockObject)
			{
				// Cache reset before the job and its child rows are written.
				m_tableCache = new CacheStore();

				try
				{
					// The boolean JobSigned is stored as 1 or 0 in job_customer_signed.
					int signedVal = 0;

					if(job.JobSigned)
						signedVal = 1;

					//open a connection
					OdbcConnection connection = OpenBackgroundConnection();

					//INSERT OF THE JOB RECORD OCCURS HERE

					string commandText = @"INSERT INTO 
                                    job (
                                        job_number, 
                                        job_customer_first_name, 
                                        job_customer_last_name, 
                                        job_customer_address, 
                                        job_customer_address2, 
                                        job_customer_city, 
                                        job_customer_state, 
                                        job_customer_zip, 
                                        job_customer_phone, 
                                        job_customer_email, 
                                        job_customer_notes, 
                                        job_measurer_user_id, 
                                        job_sales_user_id, 
                                        job_status_id, 
                                        job_sales_status_id, 
                                        job_sales_notes, 
                                        job_hardware_notes, 
                                        job_discount_amount, 
                                        job_deposit_amount, 
                                        job_install_notes, 
                                        job_production_notes, 
                                        job_store_id, 
                                        job_additional_items_text, 
                                        job_additional_items_amount, 
                                        job_can_invoice, 
                                        job_customer_signed,
                                        job_campaign_category_id) 
                                    VALUES (
                                        ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                    )";
					

					// The sales status enum is turned into its id through the job itself. The same
					// call is made in UpdateJob.
					int salesStatusId = job.GetSalesStatusId(job.SalesStatus);
					                                                                                           
                    // UpdateJob turns a zero CampaignCategoryId into null inline; here the value
                    // instead goes through OdbcHelper.NullifyIdIfNeeded before binding.
                    long? campaignCategoryId = OdbcHelper.NullifyIdIfNeeded(job.CampaignCategoryId);
     
					// Twenty-seven values matching the column list. job_number takes PoNumber, and
					// the measurer and sales users are both the JambScanUser. job_status_id and
					// job_can_invoice are fixed at 1 for every new job.
					object[] parms = new object[] {
													job.PoNumber,										  
													job.CustomerFirstName,
													job.CustomerLastName,
													job.CustomerAddress,
													job.CustomerAddress2,
													job.CustomerCity,
													job.CustomerState,
													job.CustomerZip,
													job.CustomerPhone,
													job.CustomerEmail,
													job.Notes,
													ConfigSettings.JambScanUser.ID,
													ConfigSettings.JambScanUser.ID,
													1,
													salesStatusId, 
													job.SalesNotes,
													job.HardwareNotes,
													job.DiscountAmount,
													job.DepositAmount,
													job.InstallNotes,
													job.ProductionNotes,
													ConfigSettings.JambScanUser.StoreID,
													job.AdditionalItems,
													job.AdditionalItemsTotal,
													1,
													signedVal,
                                                    campaignCategoryId,                                                  
												};

					OdbcParameter[] parameters = CreateOdbcParameterArrayNoNumericNulls(parms);
					OdbcCommand comm = CreateOdbcCommand(connection, commandText, parameters);

					// The job row must exist before its id can be read and used by the date, door
					// and hardware rows.
					comm.ExecuteNonQuery();

					//get the job id
					commandText = "SELECT LAST_INSERT_ID()";
					// MySQL's LAST_INSERT_ID is kept per connection, so this runs on the same
					// connection straight after the job insert. It must come before the date
					// inserts, which are further inserts on this connection.
					comm = new OdbcCommand(commandText, connection);
					// job.Id is overwritten with the new row's id. Every later row here references
					// it, as do the reminders and signature in UploadJob.
					job.Id = Convert.ToInt32(comm.ExecuteScalar());

					// Every new job gets a JobCreated date and a QuoteUploaded date. A complete
					// job also gets a MeasureUploaded date.
					comm = GetInsertDateCommand(job, (int)DateTypeEnum.JobCreated, job.CustomerLastName + " Job created", connection);
					comm.ExecuteNonQuery();

					comm = GetInsertDateCommand(job, (int)DateTypeEnum.QuoteUploaded, job.CustomerLastName + " Quote Uploaded", connection);
					comm.ExecuteNonQuery();

					if(job.IsComplete)
					{
						comm = GetInsertDateCommand(job, (int)DateTypeEnum.MeasureUploaded, job.CustomerLastName + " Measure Uploaded", connection);
						comm.ExecuteNonQuery();
					}

					//insert doors
					foreach(Door door in job.Doors)
					{
						//save door
						comm = GetInsertDoorCommand(job, door, connection);
						// Each door is inserted and its id read before its hardware rows, so
						// LAST_INSERT_ID still refers to the door.
						comm.ExecuteNonQuery();

						//get db id
						commandText = "SELECT LAST_INSERT_ID()";
						comm = new OdbcCommand(commandText, connection);
						Int64 doorId = Convert.ToInt64(comm.ExecuteScalar());
						// Stored on the door because GetInsertAdditionalHardwareCommand takes
						// hda_door_id from door.Id.
						door.Id = doorId;

						//save additional hardware for the door
						foreach(ExtraHardware extraHardware in door.ExtraHardware)
						{
							comm = this.GetInsertAdditionalHardwareCommand(door, extraHardware, connection);
							comm.ExecuteNonQuery();
						}
					}
				}
				catch(Exception exc)
				{
					// Wrapped with context and rethrown. UploadJob catches it and shows it to the
					// user.
					throw new Exception("Error inserting job information: " + GetFormattedExceptionInfo(exc), exc);
				}
				finally
				{
					this.CloseBackgroundConnection();
				}
			}
		}

		/// <summary>
		/// Updates an existing JambLite job record and saves its doors
		/// </summary>
		/// <param name="job">The job to save</param>
		public void UpdateJob(Job job)
		{	
			lock(m_remoteLockObject)
			{
				// Cache reset before the job row and its doors change.
				m_tableCache = new CacheStore();

				try
				{
					//open a connection
					OdbcConnection connection = OpenBackgroundConnection();

					OdbcParameter[] parameters;
					OdbcCommand comm;
					OdbcDataReader reader;

					int signedVal = 0;

					if(job.JobSigned)
						signedVal = 1;
					
					// job_status_id, the store and the measurer and sales users are not in the SET
					// list, so an update keeps the values written when the job was first inserted.
					string commandText = @"UPDATE 
                                        job 
                                    SET 
                                        job_customer_first_name=?, 
                                        job_customer_last_name=?, 
                                        job_customer_address=?, 
                                        job_customer_address2=?, 
                                        job_customer_city=?, 
                                        job_customer_state=?, 
                                        job_customer_zip=?, 
                                        job_customer_phone=?, 
                                        job_customer_email=?, 
                                        job_customer_notes=?, 
                                        job_install_notes=?, 
                                        job_production_notes=?,
                                        job_sales_notes=?,
                                        job_hardware_notes=?,
                                        job_sales_status_id=?, 
                                        job_deposit_amount=?, 
                                        job_discount_amount=?, 
                                        job_customer_signed=?, 
                                        job_additional_items_text=?, 
                                        job_additional_items_amount=?, 
                                        job_number=?,
                                        job_campaign_category_id=? 
                                    WHERE 
                                        job_id=?";

                    // A zero CampaignCategoryId is sent as null; any other value is passed as is.
                    // Example: 0 binds null, and 12 binds 12.
                    object campaignCategoryId = null;

                    if (job.CampaignCategoryId != 0)
                    {
                        campaignCategoryId = job.CampaignCategoryId;
                    }

                    // Twenty-three values: twenty-two for the SET placeholders in listed order,
                    // then job.Id for the WHERE clause.
                    object[] paramValues = new object[] { job.CustomerFirstName,
                                                          job.CustomerLastName,
                                                          job.CustomerAddress,
                                                          job.CustomerAddress2,
                                                          job.CustomerCity,
                                                          job.CustomerState,
                                                          job.CustomerZip,
                                                          job.CustomerPhone,
                                                          job.CustomerEmail,
                                                          job.Notes,
                                                          job.InstallNotes,
                                                          job.ProductionNotes,
                                                          job.SalesNotes,
                                                          job.HardwareNotes,
                                                          job.GetSalesStatusId(job.SalesStatus),
                                                          job.DepositAmount,
                                                          job.DiscountAmount,
                                                          signedVal,
                                                          job.AdditionalItems,
                                                          job.AdditionalItemsTotal,
                                                          job.PoNumber,
                                                          campaignCategoryId,
                                                          job.Id };

                    parameters = CreateOdbcParameterArrayNoNumericNulls(paramValues);
                    
					comm = CreateOdbcCommand(connection, commandText, parameters);
					
					comm.ExecuteNonQuery();

					// Becomes true if any door is still unmeasured. With no doors at all it stays
					// false, and the measured branch below runs.
					bool saveDates = false;

					//JambLite doesn't know how to delete doors so lets just delete all of them for this job
					//before saving the doors
				
					commandText = "UPDATE door SET dor_is_deleted=1 WHERE dor_job_id=?";
					// Every door of the job is flagged deleted first. Each door in job.Doors is
					// then revived by GetUpdateDoorCommand or inserted fresh, so doors no longer
					// on the job stay flagged deleted rather than being removed.
					parameters = CreateOdbcParameterArray(job.Id);
					comm = CreateOdbcCommand(connection, commandText, parameters);
					comm.ExecuteNonQuery();

					//now update doors
					foreach(Door door in job.Doors)
					{
                        if (!door.IsMeasured)
                        {
                            saveDates = true;
                        }

						//check for door
						commandText = "SELECT dor_id FROM door WHERE dor_job_id=? AND dor_number=?";
						// Doors are matched by job and opening number, not by door.Id. A door
						// whose OpeningNumber changed is therefore inserted as a new row, and its
						// old row stays flagged deleted.
						parameters = CreateOdbcParameterArray(job.Id, door.OpeningNumber);
						comm = CreateOdbcCommand(connection, commandText, parameters);
						reader = comm.ExecuteReader();

						if(reader.Read())
						{
							//found, set id
							long doorId = reader.GetInt64(0);
							// The database id replaces whatever door.Id held, so the update and
							// hardware commands below target the matched row.
							door.Id = doorId;
							// The reader is closed in both branches before more commands run on
							// this connection.
							reader.Close();

							comm = this.GetUpdateDoorCommand(job, door, connection);
							comm.ExecuteNonQuery();

							// The door's existing hardware rows are deleted, then re-inserted from
							// door.ExtraHardware, so the stored list ends up matching the door's
							// current one.
							commandText = "DELETE FROM door_hardware_assoc WHERE hda_door_id=?";
							parameters = CreateOdbcParameterArray(doorId);
							comm = CreateOdbcCommand(connection, commandText, parameters);
							comm.ExecuteNonQuery();

							//save additional hardware for the door
							foreach(ExtraHardware extraHardware in door.ExtraHardware)
							{
								comm = GetInsertAdditionalHardwareCommand(door, extraHardware, connection);
								comm.ExecuteNonQuery();
							}
						}
						else
						{
							//not found, insert
							reader.Close();

							//save door
							comm = GetInsertDoorCommand(job, door, connection);
							comm.ExecuteNonQuery();

							//get db id
							commandText = "SELECT LAST_INSERT_ID()";
							comm = new OdbcCommand(commandText, connection);
							// Same per-connection LAST_INSERT_ID read as in InsertJob, taken
							// before any hardware insert.
							Int64 doorId = Convert.ToInt64(comm.ExecuteScalar());
                            door.Id = doorId;

							//save additional hardware for the door
							foreach(ExtraHardware extraHardware in door.ExtraHardware)
							{
								comm = GetInsertAdditionalHardwareCommand(door, extraHardware, connection);
								comm.ExecuteNonQuery();
							}
						}
					}

					// With an unmeasured door, the QuoteUploaded date is refreshed to now if the
					// existence check finds a row, or inserted otherwise. No measure date is
					// touched on this branch.
					if(saveDates)
					{
						//do we have a date for the quote?
						commandText = "SELECT dat_job_id FROM date WHERE dat_dtt_id=3 AND dat_job_id=?";
						parameters = CreateOdbcParameterArray(job.Id);
						OdbcCommand getDateCommand = CreateOdbcCommand(connection, commandText, parameters);
						reader = getDateCommand.ExecuteReader();

						if(reader.Read())
						{
							//yes, update
							GetUpdateDateCommand(job, (int)DateTypeEnum.QuoteUploaded, connection).ExecuteNonQuery();
						}
						else
						{
							//no, insert
							GetInsertDateCommand(job, (int)DateTypeEnum.QuoteUploaded, job.CustomerLastName + " Quote Uploaded", connection).ExecuteNonQuery();				
						}
					}
					else
					{
						//do we have a date for the quote?
						commandText = "SELECT dat_job_id FROM date WHERE dat_dtt_id=3 AND dat_job_id=?";
						// With all doors measured, a missing quote date is inserted but an
						// existing one is kept unchanged. The MeasureUploaded date is then
						// refreshed or inserted.
						parameters = CreateOdbcParameterArray(job.Id);
						comm = CreateOdbcCommand(connection, commandText, parameters);
						reader = comm.ExecuteReader();

						if(!reader.Read())
						{
							GetInsertDateCommand(job, (int)DateTypeEnum.QuoteUploaded, job.CustomerLastName + " Quote Uploaded", connection).ExecuteNonQuery();
						}

						//do we have a date for the measure?
						commandText = "SELECT dat_job_id FROM date WHERE dat_dtt_id=5 AND dat_job_id=?";
						parameters = CreateOdbcParameterArray(job.Id);
						comm = CreateOdbcCommand(connection, commandText, parameters);
						reader = comm.ExecuteReader();
						
						if(reader.Read())
						{
							//yes, update
							GetUpdateDateCommand(job, (int)DateTypeEnum.MeasureUploaded, connection).ExecuteNonQuery();
						}
						else
						{
							//no, insert
							GetInsertDateCommand(job, (int)DateTypeEnum.MeasureUploaded, job.CustomerLastName + " Measure Uploaded", connection).ExecuteNonQuery();
						}
					}
				}
				catch(Exception exc)
				{
					// Same wrapping as InsertJob. The finally block still closes the background
					// connection.
					throw new Exception("Error updating job information: " + GetFormattedExceptionInfo(exc), exc);
				}
				finally
				{
					this.CloseBackgroundConnection();
				}
			}
		}

        #endregion
	}
}
