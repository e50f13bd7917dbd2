/*
 * Reads pricing, sizing and tax data from the local SQL Server Compact database: spring-hinge
 * hardware, paint upcharges, the stored version, dealer terms, systems per style, hardware
 * finishes, functions and rosettes, style tolerances, opening heights, core size IDs and tax
 * settings. Each method locks m_localLockObject, and when it reads the database it opens the
 * shared local connection, runs a parameterized query built with CreateSqlCeParameterArray and
 * CreateSqlCeCommand, and closes the connection in a finally block. Most lookups first check
 * m_tableCache under a key hashed from the query text plus the input values, and they store their
 * result there after a database read, so later calls with the same inputs skip the query.
 * Exceptions raised inside the try blocks are rethrown as a new Exception whose message names the
 * lookup and whose inner exception is the original.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using IxleTec.Models;
using IxleTec.UserControls;
using System.Linq;
using System.Collections;
using System.Net.NetworkInformation;

namespace IxleTec.Persistence
{
	internal partial class DataLayer
	{
		//STANDARD SPRING HINGE**********************************************

		/// <summary>
		/// Gets the ExtraHardware object cooresponding to the Standard Hinge - Spring hardware finish and the specified door size.
		/// </summary>
		/// <param name="finishID">The specified finish.</param>
		/// <param name="size">The specified size.</param>
		/// <returns>The ExtraHardware object cooresponding to the Standard Hinge - Spring hardware finish and the specified door size.</returns>
		public ExtraHardware GetStandardSpringHingeHardware(string system, long finishID, double size)
		{
			// Stays null when no hardware row matches the type, name and size, and null is then
			// what the caller receives.
			ExtraHardware data = null;
			// The lock serializes use of the shared m_localConnection, so the open, query and
			// close sequence of one call cannot interleave with another method of this class.
			lock (m_localLockObject)
			{
				const int type = 5;  //THIS HAS TO BE HARDCODED TO 5 FOR "HINGES"
				// Declared before the try so the finally block can dispose whichever reader is
				// current when the method leaves, including after an exception.
				SqlCeDataReader reader = null;

				try
				{
					OpenLocalConnection();

					//GET FINISH NAME AND PRICE
					string finish = null;
					// If no HardwareFinish row matches, finish stays null and finishPrice stays 0,
					// and both are still passed into the result below.
					decimal finishPrice = 0;
					finishID = 87L;
					string query =
					"SELECT \r\n" +
					"                                        HardwareFinish.Name, \r\n" +
					"                                        HardwareFinish.Price \r\n" +
					"                                   FROM \r\n" +
					"                                        HardwareFinish \r\n" +
					"                                   WHERE \r\n" +
					"                                        HardwareFinish.ID=?";

					object[] args = { finishID };
					// The values become parameters matched in order to the ? placeholders of the
					// query, so the array order must follow the placeholder order.
					SqlCeParameter[] param = CreateSqlCeParameterArray(args);
					reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
					{
						finish = reader.GetString(0);
						finishPrice = reader.GetDecimal(1);
					}

					//GET ACTUAL SCAN OPENING SIZE HARDWARE ITEM
					//Example:
					//24" Standard Hinge - Spring
					string sizeString = size + "\" Standard Hinge - Spring";

					// The hardware name is matched as exact text built from the size using the
					// current culture's number formatting, so a size of 31.5 looks for the name
					// 31.5" Standard Hinge - Spring; the numeric Hardware.Size column must also
					// equal the size.
					query =
					"SELECT \r\n" +
					"                                Hardware.Name, \r\n" +
					"                                Hardware.ID, \r\n" +
					"                                HardwareType.Name, \r\n" +
					"                                Hardware.Price,\r\n" +
					"                                Hardware.PriceOverride \r\n" +
					"                            FROM \r\n" +
					"                                Hardware \r\n" +
					"                            LEFT JOIN HardwareType ON \r\n" +
					"                                HardwareType.ID = Hardware.TypeID \r\n" +
					"                            WHERE \r\n" +
					"                                Hardware.TypeID=? AND \r\n" +
					"                                Hardware.Name=? AND \r\n" +
					"                                Hardware.Size=?";

					// The argument order must follow the three placeholders: the hinge type, then
					// the built name, then the numeric size.
					args = new object[3];
					args[0] = type;
					args[1] = sizeString;
					args[2] = size;
					param = CreateSqlCeParameterArray(args);
					// The finish reader is disposed before the variable is reassigned, because the
					// finally block only disposes the reader the variable holds last.
					reader.Dispose();
					reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
					{
						string hardwareName = reader.GetString(0);
						long hardwareID = reader.GetInt64(1);
						string hardwareTypeName = reader.GetString(2);
						decimal price = reader.GetDecimal(3);
						decimal priceOverride = reader.GetDecimal(4);
						// ActualPrice combines the row's base price and its override into the
						// single price stored on the result.
						decimal hardwarePrice = ActualPrice(price, priceOverride);
						// The display name joins the finish name read above with the hardware
						// name; finish can be null here when the finish lookup found no row.
						string formattedName = HardwareFormattedName(finish, hardwareName);

						data = new ExtraHardware(
										formattedName,
										hardwareName,
										hardwareID,
										hardwareTypeName,
										hardwarePrice,
										finish, finishID, finishPrice);
					}
				}
				catch (Exception e)
				{
					// The wrapped message carries the formatted details of the original exception,
					// which is also kept as the inner exception, so callers see both.
					string str = "Error retrieving hardware data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally
				{
					// The reader is still null when OpenLocalConnection or the first command threw
					// before any reader was created.
					if (reader != null)
						reader.Dispose();
					// The connection is closed whether the method found a row, found nothing or
					// threw.
					CloseLocalConnection();
				}
			}   //lock
			return data;
		}

		/// <summary>
		/// Gets the ExtraHardware object corresponding to the matching finish of the specified finish and the specified door size.
		/// </summary>
		/// <param name="finishID">The specified finish.</param>
		/// <param name="size">The specified size.</param>
		/// <returns>The ExtraHardware object cooresponding to the matching finish and the specified door size.</returns>
		public ExtraHardware GetMatchingSpringHingeHardware(string system, long finishID, double size)
		{
			// Stays null when the hardware query finds no row; the finish lookups alone never
			// produce a result.
			ExtraHardware data = null;
			lock (m_localLockObject)
			{
				// A zero finish ID returns null before the connection is opened; leaving the lock
				// block by return also releases the lock.
				if (finishID == 0)
					return null;

				const int type = 5;  //THIS HAS TO BE HARDCODED TO 5 FOR "HINGES"

				try
				{
					OpenLocalConnection();

					//GET FINISH NAME AND PRICE
					string finish = null;
					decimal finishPrice = 0;
					// Stays 0 when no HardwareFinish row has the given ID, and the two queries
					// below then search with 0.
					long matchingID = 0;
					// The lookup runs in three steps: read the given finish's MatchingID, read
					// that matching finish's name and price, then find the hinge hardware
					// associated with the matching finish.
					string query = "";

					//FIRST FIND THEIR MATCHING ID
					query = "SELECT HardwareFinish.MatchingID FROM HardwareFinish WHERE HardwareFinish.ID=?";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { finishID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						matchingID = reader.GetInt64(0);

					//NOW GET THE MATCHING FINISH INFO
					query = "SELECT HardwareFinish.Name, HardwareFinish.Price FROM HardwareFinish WHERE HardwareFinish.ID=?";
					param = CreateSqlCeParameterArray(new object[] { matchingID });
					reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
					{
						finish = reader.GetString(0);
						finishPrice = reader.GetDecimal(1);
					}

					//GET ACTUAL SCAN OPENING SIZE HARDWARE ITEM
					query = "SELECT Hardware.Name, Hardware.ID, HardwareType.Name, Hardware.Price FROM Hardware LEFT JOIN HardwareType ON HardwareType.ID = Hardware.TypeID LEFT JOIN HardwareFinishAssoc ON Hardware.ID=HardwareFinishAssoc.HardwareID LEFT JOIN HardwareFinish ON HardwareFinish.ID=HardwareFinishAssoc.HardwareFinishID WHERE Hardware.TypeID=? AND Hardware.Size=? AND HardwareFinish.ID=?";
					// The hardware row must have type 5, the requested size and an association
					// through HardwareFinishAssoc with the matching finish, not with the finish
					// passed in; the arguments follow the placeholder order type, size, matching
					// ID.
					param = CreateSqlCeParameterArray(new object[] { type, size, matchingID });
					reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
					{
						// The matching finish is appended in parentheses with no space, so a
						// hardware name 24 Hinge with finish Satin gives 24 Hinge(Satin); a null
						// finish gives empty parentheses.
						string formattedName = reader.GetString(0) + "(" + finish + ")";

						// The price is Hardware.Price exactly as read, since this query selects no
						// override column, and the result carries the caller's finishID together
						// with the matching finish's name and price.
						data = new ExtraHardware(
										formattedName,
										reader.GetString(0),		//name
										reader.GetInt64(1),			//ID
										reader.GetString(2),		//type
										reader.GetDecimal(3),		//price
										finish, finishID, finishPrice);
					}
				}
				catch (Exception e)
				{
					string str = "Error retrieving hardware data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally
				{
					CloseLocalConnection();
				}
			}   //lock
			return data;
		}

		//**********************************************

		public decimal GetSecondPaintUpcharge(long secondPaintID)
		{
			// Returned as 0 when no Paint row has the ID or when its upcharge column is NULL.
			decimal result = 0;
			lock (m_localLockObject)
			{
				try
				{
					OpenLocalConnection();

					string query = "SELECT Paint.SecondPaintPriceUpcharge FROM Paint WHERE Paint.ID=?";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { secondPaintID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						if (!reader.IsDBNull(0))
							result = reader.GetDecimal(0);
				}

				catch (Exception e)
				{
					string str = "Error retrieving second paint upcharge data: " + GetFormattedExceptionInfo(e); ;
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return result;
		}

		/// <summary>
		/// Compares the supplied version text with CurrVer from the first row VersionInfo returns;
		/// the == test on strings is exact and case-sensitive, so 1.2 and 1.2.0 count as different
		/// versions.
		/// </summary>
		public bool IsLocalDbCurrent(string version)
		{
			lock (m_localLockObject)
			{
				try
				{
					OpenLocalConnection();

					string query = "SELECT CurrVer FROM VersionInfo";
					// The query has no placeholders, so an empty argument array is passed.
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
					{
						if (!reader.IsDBNull(0))
						{
							string newversion = reader.GetString(0);
							if (version == newversion)
							{
								return true;
							}
						}
					}
					// An empty table, a NULL CurrVer or a different version all end here with
					// false; both returns still run the finally block, which closes the
					// connection.
					return false;
				}

				catch (Exception e)
				{
					string str = "Error retrieving version data: " + GetFormattedExceptionInfo(e); ;
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }
			}//lock
		}


		/// <summary>
		/// Gets the terms string for the dealer.
		/// </summary>
		/// <returns>The terms string for the dealer.</returns>
		public string GetDealerTerms()
		{
			// An empty string is returned when the dealer row is missing or its Terms column is
			// NULL.
			string retStr = "";
			lock (m_localLockObject)
			{
				try
				{
					OpenLocalConnection();

					string query = "SELECT Dealer.Terms FROM Dealer WHERE ID=?";
					// The dealer comes from ConfigSettings.DealerID rather than from a parameter,
					// so the result follows the dealer configured at the time of the call.
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { ConfigSettings.DealerID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						if (!reader.IsDBNull(0))
							retStr = reader.GetString(0);
				}

				catch (Exception e)
				{
					string str = "Error retrieving dealer terms data: " + GetFormattedExceptionInfo(e); ;
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return retStr;
		}

		/// <summary>
		/// Gets a list of systems for the specified style.
		/// (Note this method could be called as frequently as every keystroke 
		/// when the user is navigating a connected ClosetView UI control and changing door content, so caching the query results 
		/// actually makes sense for this method, unlike most others in this class).
		/// </summary>
		/// <param name="styleId">The style id.</param>
		/// <returns>A list of systems for the specified style.</returns>
		public ArrayList GetSystems(long styleId)
		{
			// Filled from the database and cached on a miss, or replaced by the cached list on a
			// hit.
			ArrayList systems = new ArrayList();

			lock (m_localLockObject)
			{
				try
				{
					// Taking the same lock again on the same thread succeeds at once because C#
					// locks are reentrant, so this inner block adds no waiting.
					lock (m_localLockObject)
					{
						string cacheKeyQuery = "SELECT System.ID, System.Name, System.Price, System.PriceOverride FROM System LEFT JOIN StyleSystemAssoc ON System.ID = StyleSystemAssoc.SystemID LEFT JOIN Style ON Style.ID = StyleSystemAssoc" +
									 ".StyleID WHERE Style.ID=? ORDER BY System.SortOrder";
						// The key is the hash of the query text followed by the style ID, so style
						// 12 hashes the query text plus 12; only the style ID differs between this
						// method's keys.
						string key = (cacheKeyQuery + styleId).GetHashCode().ToString();

						//METHOD CACHE
						if (m_tableCache.Exists(key))
						{
							// The cast expects the entry to be the ArrayList this method stored
							// under the key; returning here still passes through the finally
							// block.
							systems = (ArrayList)m_tableCache.Retrieve(key);
							return systems;
						}

						OpenLocalConnection();

						// Although the joins are LEFT JOINs, the WHERE test on Style.ID drops
						// systems with no link to the style, so only associated systems return,
						// ordered by System.SortOrder.
						string query = "SELECT System.ID, System.Name, System.Price, System.PriceOverride FROM System LEFT JOIN StyleSystemAssoc ON System.ID = StyleSystemAssoc.SystemID LEFT JOIN Style ON Style.ID = StyleSystemAssoc" +
									 ".StyleID WHERE Style.ID=? ORDER BY System.SortOrder";
						SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { styleId });
						SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
						while (reader.Read())
						{
							{
								// Each row becomes a KeyValuePriceData of name, ID, price and
								// price override taken from columns 1, 0, 2 and 3; the ID is read
								// here as a 32-bit integer.
								KeyValuePriceData keyvalue = new KeyValuePriceData(reader.GetString(1), reader.GetInt32(0), reader.GetDecimal(2), reader.GetDecimal(3));
								systems.Add(keyvalue);
							}

						}   //while

						// An empty list is cached as well, so a style with no systems is not
						// queried again.
						m_tableCache.Add(key, systems);
					}   //lock
				}
				catch (Exception e)
				{
					string str = "Error retrieving door system data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return systems;
		}
		/// <summary>
		/// Gets the a list of finishes for the specified hardware.
		/// </summary>
		/// <param name="hardwareId">The hardware id.</param>
		/// <returns>A list of finishes for the specified hardware.</returns>
		public ArrayList GetHardwareFinishes(long hardwareId)
		{
			// Filled from the database and cached on a miss, or replaced by the cached list on a
			// hit.
			ArrayList finishes = new ArrayList();
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery =
						"SELECT HardwareFinish.ID, HardwareFinish.Name, HardwareFinish.Price, HardwareFinish.PriceOverride FROM HardwareFinish LEFT JOIN HardwareFinishAssoc ON HardwareFinish.ID = HardwareFinishAssoc.HardwareFinishID LEFT JOIN Hardware ON Hardware.ID = HardwareFinishAssoc.HardwareID WHERE Hardware.ID=?" +
						" ORDER BY HardwareFinish.Name";
					// The hardware ID is appended to the query text before hashing, giving one
					// cache entry per hardware item.
					string key = (cacheKeyQuery + hardwareId).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						finishes = (ArrayList)m_tableCache.Retrieve(key);
						return finishes;
					}

					OpenLocalConnection();

					// The WHERE test on Hardware.ID limits the LEFT JOINs to finishes associated
					// with this hardware, and the rows come back sorted by finish name.
					string query =
						"SELECT HardwareFinish.ID, HardwareFinish.Name, HardwareFinish.Price, HardwareFinish.PriceOverride FROM HardwareFinish LEFT JOIN HardwareFinishAssoc ON HardwareFinish.ID = HardwareFinishAssoc.HardwareFinishID LEFT JOIN Hardware ON Hardware.ID = HardwareFinishAssoc.HardwareID WHERE Hardware.ID=?" +
						" ORDER BY HardwareFinish.Name";

					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { hardwareId });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					while (reader.Read())
					{
						// Columns go into KeyValuePriceData as name, ID, price, override, with the
						// ID read as a 64-bit integer.
						KeyValuePriceData keyvalue = new KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), reader.GetDecimal(2), reader.GetDecimal(3));
						finishes.Add(keyvalue);
					}

					// The list is cached even when empty, so hardware with no finishes is not
					// queried again.
					m_tableCache.Add(key, finishes);

				}
				catch (Exception e)
				{
					string str = "Error retrieving hardware finish data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }
			}//lock

			return finishes;
		}

		/// <summary>
		/// Gets a list of functions for the specified hardware.
		/// </summary>
		/// <param name="hardwareId">The hardware id.</param>
		/// <returns>A list of functions for the specified hardware.</returns>
		public ArrayList GetHardwareFunctions(long hardwareId)
		{
			ArrayList functions = new ArrayList();
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery =
						"SELECT HardwareFunction.ID, HardwareFunction.Name, HardwareFunctionAssoc.Price, HardwareFunctionAssoc.PriceOverride FROM HardwareFunction LEFT JOIN HardwareFunctionAssoc ON HardwareFunction.ID " +
						"= HardwareFunctionAssoc.HardwareFunctionID WHERE HardwareFunctionAssoc.HardwareID=? ORDER BY HardwareFunction.ID";
					string key = (cacheKeyQuery + hardwareId).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						functions = (ArrayList)m_tableCache.Retrieve(key);
						return functions;
					}

					OpenLocalConnection();

					// Price and override come from HardwareFunctionAssoc, so one function can
					// carry a different price for each hardware item; rows are ordered by function
					// ID.
					string query =
						"SELECT HardwareFunction.ID, HardwareFunction.Name, HardwareFunctionAssoc.Price, HardwareFunctionAssoc.PriceOverride FROM HardwareFunction LEFT JOIN HardwareFunctionAssoc ON HardwareFunction.ID " +
						"= HardwareFunctionAssoc.HardwareFunctionID WHERE HardwareFunctionAssoc.HardwareID=? ORDER BY HardwareFunction.ID";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { hardwareId });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					while (reader.Read())
					{
						// Columns go into KeyValuePriceData as name, ID, price, override, in the
						// same shape as finishes.
						KeyValuePriceData keyvalue = new KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), reader.GetDecimal(2), reader.GetDecimal(3));
						functions.Add(keyvalue);
					}

					// The list is cached even when empty, so hardware with no functions is not
					// queried again.
					m_tableCache.Add(key, functions);
				}
				catch (Exception e)
				{
					string str = "Error retrieving hardware function data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return functions;
		}

		/// <summary>
		/// Gets a list of rosettes for the specified hardware.
		/// </summary>
		/// <param name="hardwareId">The hardware id.</param>
		/// <returns>A list of rosettes for the specified hardware.</returns>
		public ArrayList GetHardwareRosettes(long hardwareId)
		{
			ArrayList rosettes = new ArrayList();
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery = "SELECT HardwareRosette.ID, HardwareRosette.Name FROM HardwareRosette LEFT JOIN HardwareRosetteAssoc ON HardwareRosette.ID = HardwareRosetteAssoc.RosetteID WHERE HardwareRosetteAssoc.HardwareID=? ORDER BY HardwareRosette.ID";
					// The hardware ID is appended to the query text before hashing, giving one
					// cache entry per hardware item.
					string key = (cacheKeyQuery + hardwareId).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						rosettes = (ArrayList)m_tableCache.Retrieve(key);
						return rosettes;
					}

					OpenLocalConnection();
					string query = "SELECT HardwareRosette.ID, HardwareRosette.Name FROM HardwareRosette LEFT JOIN HardwareRosetteAssoc ON HardwareRosette.ID = HardwareRosetteAssoc.RosetteID WHERE HardwareRosetteAssoc.HardwareID=? ORDER BY HardwareRosette.ID";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { hardwareId });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					while (reader.Read())
					{
						// The rosette query selects no price columns, so both price fields are set
						// to zero.
						KeyValuePriceData keyvalue = new KeyValuePriceData(reader.GetString(1), reader.GetInt64(0), decimal.Zero, decimal.Zero);
						rosettes.Add(keyvalue);
					}

					// The list is cached even when empty, so hardware with no rosettes is not
					// queried again.
					m_tableCache.Add(key, rosettes);
				}
				catch (Exception e)
				{
					string str = "Error retrieving hardware rosette data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return rosettes;
		}

		/// <summary>
		/// Gets the under height tolerance for the specified style.
		/// </summary>
		/// <param name="styleID">The style id.</param>
		/// <returns>Height tolerance.</returns>
		public double GetUnderDoorTolerance(long styleID)
		{
			// Returned as 0.0 when no Style row matches, and that 0.0 is cached like a real value,
			// so later calls for the same style return it without a query.
			double tolerance = 0.0;
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery = "SELECT UnderTolerance FROM Style WHERE ID=?";
					string key = (cacheKeyQuery + styleID).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						// The unboxing cast needs the cached object to be a double, which holds
						// because only a double is added under this key below.
						tolerance = (double)m_tableCache.Retrieve(key);
						return tolerance;
					}

					OpenLocalConnection();
					string query = "SELECT UnderTolerance FROM Style WHERE ID=?";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { styleID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						tolerance = reader.GetDouble(0);

					m_tableCache.Add(key, tolerance);
				}

				catch (Exception e)
				{
					string str = "Error retrieving tolerance: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return tolerance;
		}

		/// <summary>
		/// Gets the over height tolerance for the specified style.
		/// </summary>
		/// <param name="styleID">The style id.</param>
		/// <returns>Height tolerance.</returns>
		public double GetOverDoorTolerance(long styleID)
		{
			// Returned as 0.0 when no Style row matches; that value is cached too.
			double tolerance = 0.0;
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery = "SELECT OverTolerance FROM Style WHERE ID=?";
					// The key differs from the under tolerance key only because the column name in
					// the query text differs, which keeps the two values apart in the cache.
					string key = (cacheKeyQuery + styleID).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						tolerance = (double)m_tableCache.Retrieve(key);
						return tolerance;
					}

					OpenLocalConnection();
					string query = "SELECT OverTolerance FROM Style WHERE ID=?";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { styleID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						tolerance = reader.GetDouble(0);

					m_tableCache.Add(key, tolerance);
				}

				catch (Exception e)
				{
					string str = "Error retrieving tolerance: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return tolerance;
		}

		/// <summary>
		/// Gets the height under tolerance for the specified style.
		/// </summary>
		/// <param name="styleID">The style id.</param>
		/// <returns>Height tolerance.</returns>
		public double GetHeightUnderDoorTolerance(long styleID)
		{
			// Returned as 0.0 when no Style row matches; that value is cached too.
			double tolerance = 0.0;
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery = "SELECT HeightUnderTolerance FROM Style WHERE ID=?";
					// The HeightUnderTolerance column name in the query text keeps this key apart
					// from the other tolerance keys for the same style.
					string key = (cacheKeyQuery + styleID).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						tolerance = (double)m_tableCache.Retrieve(key);
						return tolerance;
					}

					OpenLocalConnection();
					string query = "SELECT HeightUnderTolerance FROM Style WHERE ID=?";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { styleID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						tolerance = reader.GetDouble(0);


					m_tableCache.Add(key, tolerance);
				}

				catch (Exception e)
				{
					string str = "Error retrieving tolerance: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return tolerance;
		}

		/// <summary>
		/// Gets the height over tolerance for the specified style.
		/// </summary>
		/// <param name="styleID">The style id.</param>
		/// <returns>Height tolerance.</returns>
		public double GetHeightOverDoorTolerance(long styleID)
		{
			// Returned as 0.0 when no Style row matches; that value is cached too.
			double tolerance = 0.0;
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery = "SELECT HeightOverTolerance FROM Style WHERE ID=?";
					// The HeightOverTolerance column name in the query text keeps this key apart
					// from the other tolerance keys for the same style.
					string key = (cacheKeyQuery + styleID).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						tolerance = (double)m_tableCache.Retrieve(key);
						return tolerance;
					}

					OpenLocalConnection();
					string query = "SELECT HeightOverTolerance FROM Style WHERE ID=?";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { styleID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						tolerance = reader.GetDouble(0);


					m_tableCache.Add(key, tolerance);
				}

				catch (Exception e)
				{
					string str = "Error retrieving tolerance: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return tolerance;
		}

		/// <summary>
		/// Gets a list of opening heights for the specified style and core.
		/// </summary>
		/// <param name="styleID">The style ID.</param>
		/// <param name="coreID">The core ID.</param>
		/// <param name="family">The family.</param>
		/// <returns>A list of opening heights for the specified style and core.</returns>
		public List<double> GetHeightsForStyle(long styleID, long coreID, string family)
		{
			// Filled with the filtered heights and cached on a miss, or replaced by the cached
			// list on a hit.
			List<double> result = new List<double>();
			lock (m_localLockObject)
			{
				try
				{
					const string cacheKeyQuery = "SELECT DISTINCT HeightThickness.Height FROM HeightThickness LEFT JOIN CoreSizeAssoc ON HeightThickness.ID = CoreSizeAssoc.HeightThicknessID LEFT JOIN Size ON CoreSizeAssoc.ID = Size.CoreHeightThicknessID WHERE " +
											 "Size.StyleID=? AND CoreSizeAssoc.CoreID=?";
					// The family enters the key although the query does not use it, because the
					// filtering below depends on it; the separators keep style 1 with core 23
					// apart from style 12 with core 3 before hashing.
					string key = (cacheKeyQuery + "|" + styleID + "|" + coreID + "|" + family).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						result = (List<double>)m_tableCache.Retrieve(key);
						return result;
					}

					OpenLocalConnection();
					const string query = "SELECT DISTINCT HeightThickness.Height FROM HeightThickness LEFT JOIN CoreSizeAssoc ON HeightThickness.ID = CoreSizeAssoc.HeightThicknessID LEFT JOIN Size ON CoreSizeAssoc.ID = Size.CoreHeightThicknessID WHERE " +
										 "Size.StyleID=? AND CoreSizeAssoc.CoreID=?";
					// Only style and core are bound as parameters; the family acts only in code
					// after each row is read.
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { styleID, coreID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					while (reader.Read())
					{
						double element = reader.GetDouble(0);

						// Contains is an ordinal, case-sensitive test, so only a family text
						// holding Entry with that exact casing takes this branch, while a null
						// family takes the other branch.
						if (family != null && family.Contains("Entry"))
						{
							// For such families only a height of 79.5 is kept and every other
							// height is dropped.
							if (Math.Abs(element - 79.5) < double.Epsilon)
							{   //floating point comparison best practice
								result.Add(element);
							}
						}
						else if (Math.Abs(element - 80.0) < double.Epsilon || Math.Abs(element - 84.0) < double.Epsilon || Math.Abs(element - 96.0) < double.Epsilon)
						{   //floating point comparison best practice
							// Other families keep only heights of 80, 84 or 96, so distinct
							// heights 79.5, 80 and 96 yield 80 and 96, in the order the reader
							// returns them.
							result.Add(element);
						}
					}

					// The filtered list, possibly empty, is what gets cached, which is why the
					// family must be part of the key.
					m_tableCache.Add(key, result);
				}
				catch (Exception e)
				{
					string str = "Error retrieving heights data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return result;
		}

		/// <summary>
		/// Gets the ID of the CoreSizeAssoc item in the local database based on the specified core and height/thickness ID.
		/// </summary>
		/// <param name="coreId">The specified core ID.</param>
		/// <param name="heightThicknessId">The specified height/thickness ID.</param>
		/// <returns>Returns the ID of the CoreSizeAssoc item in the local database based on the specified core and height/thickness ID. 
		/// Returns 0 for an unrecognized combination.</returns>
		public long GetCoreHeightThicknessID(long coreId, long heightThicknessId)
		{
			// 0 means no CoreSizeAssoc row links the core and the height/thickness, and that 0 is
			// cached like a found ID.
			long result = 0;
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery = "SELECT ID FROM CoreSizeAssoc WHERE CoreID=? AND HeightThicknessID=?";
					// The separators keep core 1 with height/thickness 23 apart from core 12 with
					// height/thickness 3 before hashing.
					string key = (cacheKeyQuery + "|" + coreId + "|" + heightThicknessId).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						// Convert.ToInt64 turns the boxed value stored below back into a long.
						result = Convert.ToInt64(m_tableCache.Retrieve(key));
						return result;
					}

					OpenLocalConnection();

					string query = "SELECT ID FROM CoreSizeAssoc WHERE CoreID=? AND HeightThicknessID=?";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { coreId, heightThicknessId });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						result = reader.GetInt64(0);

					m_tableCache.Add(key, result);
				}
				catch (Exception e)
				{
					string str = "Error retrieving core height thickness data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return result;
		}
		#region Tax Applications

		/// <summary>
		/// returns whether doors should be taxed
		/// </summary>
		/// <returns></returns>
		public bool CanTaxDoors()
		{
			// False when the configured store has no TaxApplications row or TaxDoor is NULL; that
			// false is cached as well.
			bool retVal = false;
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery = "SELECT TaxDoor FROM TaxApplications WHERE StoreID=?";
					string key = (cacheKeyQuery).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						retVal = (bool)m_tableCache.Retrieve(key);
						return retVal;
					}

					OpenLocalConnection();
					string query = "SELECT TaxDoor FROM TaxApplications WHERE StoreID=?";
					// The store comes from ConfigSettings.StoreID rather than from a parameter.
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { ConfigSettings.StoreID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						if (!reader.IsDBNull(0))
							retVal = Convert.ToBoolean(reader.GetValue(0));

					m_tableCache.Add(key, retVal);
				}
				catch (Exception e)
				{
					string str = "Error getting tax application data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return retVal;
		}

		/// <summary>
		/// returns whether the hardware should be taxed
		/// </summary>
		/// <returns></returns>
		public bool CanTaxHardware()
		{
			// False when the configured store has no TaxApplications row or TaxHardware is NULL;
			// that false is cached as well.
			bool retVal = false;
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery = "SELECT TaxHardware FROM TaxApplications WHERE StoreID=?";
					string key = (cacheKeyQuery).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						retVal = (bool)m_tableCache.Retrieve(key);
						return retVal;
					}

					OpenLocalConnection();
					string query = "SELECT TaxHardware FROM TaxApplications WHERE StoreID=?";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { ConfigSettings.StoreID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						if (!reader.IsDBNull(0))
							retVal = Convert.ToBoolean(reader.GetValue(0));

					m_tableCache.Add(key, retVal);

				}
				catch (Exception e)
				{
					string str = "Error getting tax application data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return retVal;
		}

		/// <summary>
		/// returns whether the installation should be taxed
		/// </summary>
		/// <returns></returns>
		public bool CanTaxInstallation()
		{
			// False when the configured store has no TaxApplications row or TaxInstall is NULL;
			// that false is cached as well.
			bool retVal = false;
			lock (m_localLockObject)
			{
				try
				{
					string cacheKeyQuery = "SELECT TaxInstall FROM TaxApplications WHERE StoreID=?";
					string key = (cacheKeyQuery).GetHashCode().ToString();

					//METHOD CACHE
					if (m_tableCache.Exists(key))
					{
						retVal = (bool)m_tableCache.Retrieve(key);
						return retVal;
					}

					OpenLocalConnection();
					string query = "SELECT TaxInstall FROM TaxApplications WHERE StoreID=?";
					SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { ConfigSettings.StoreID });
					SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
					if (reader.Read())
						if (!reader.IsDBNull(0))
							retVal = Convert.ToBoolean(reader.GetValue(0));

					m_tableCache.Add(key, retVal);
				}
				catch (Exception e)
				{
					string str = "Error getting tax application data: " + GetFormattedExceptionInfo(e);
					throw new Exception(str, e);
				}
				finally { CloseLocalConnection(); }

			}//lock

			return retVal;
		}

		/// <summary>
		/// Get the tax rate for given the zip code sent up
		/// </summary>
		/// <param name="zipCode"></param>
		/// <returns>tax rate</returns>
		public decimal GetTaxRate(string zipCode)
		{
			// Holds the rate as stored, and both returns divide it by 100, so a stored 7.25 is
			// returned as 0.0725.
			decimal retVal = 0.0M;
			lock (m_localLockObject)
			{
				// A null zip code skips the lookup and the method returns 0.
				if (zipCode != null)
				{
					try
					{
						string cacheKeyQuery = "SELECT Rate FROM TaxRates WHERE ZipCode=?";
						// The key uses the zip code as passed, before any trimming or cutting, so
						// 12345 and 12345-6789 are cached under separate keys even though both end
						// up querying 12345.
						string key = (cacheKeyQuery + zipCode).GetHashCode().ToString();

						//METHOD CACHE
						if (m_tableCache.Exists(key))
						{
							retVal = (decimal)m_tableCache.Retrieve(key);
							// Cached entries hold the undivided rate, so this path divides by 100
							// just like the final return.
							return retVal / 100;
						}

						OpenLocalConnection();
						// Only input longer than five characters is trimmed and then cut to its
						// first five characters, so 12345-6789 becomes 12345, while shorter input
						// such as 1234 is queried unchanged.
						if (zipCode.Length > 5)
						{
							zipCode = zipCode.Trim();
							if (zipCode.Length > 5)
							{
								zipCode = zipCode.Substring(0, 5);
							}
						}
						string query = "SELECT Rate FROM TaxRates WHERE ZipCode=?";
						SqlCeParameter[] param = CreateSqlCeParameterArray(new object[] { zipCode });
						SqlCeDataReader reader = CreateSqlCeCommand(m_localConnection, query, param).ExecuteReader();
						if (reader.Read())
							if (!reader.IsDBNull(0))
								retVal = Convert.ToDecimal(reader.GetValue(0));

						// The undivided rate, including a 0 for an unknown zip code, is what gets
						// cached.
						m_tableCache.Add(key, retVal);
					}
					catch (Exception e)
					{
						string str = "Error getting tax rate data: " + GetFormattedExceptionInfo(e);
						throw new Exception(str, e);
					}
					finally { CloseLocalConnection(); }

				}//if(zipCode...
			}//lock

			return (retVal / 100);
		}
		#endregion
	}
}
