/*
 * Holds one customer job: contact details, notes, sales status, money totals and an ArrayList of
 * Door objects, and derives job-level state from those doors. IsQuoted and IsComplete check each
 * door's specification and measurement flags. UpdateSalesStatus uses IsComplete to move the status
 * between named stages, which GetSalesStatusId and GetSalesStatusName map to and from the numbers
 * 1 to 7. The ordering methods swap OpeningNumber values and re-sort with DoorSorter, so the list
 * is sorted after each call, and IsDrataVia queries the data layer on every read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.Xml.Serialization;

using IxleTec.Entities;
using IxleTec.Persistence;
using IxleTec.XmlSerialization;

namespace IxleTec.Models
{   
	/// <summary> 
	/// Summary description for Job.
	/// </summary>
	public class Job
	{        
    	#region  members

        private int             id;
        private string          poNumber;       //  Generated Number
        private string          customerFirstName;
        private string          customerLastName;
        private string          customerAddress;
        private string          customerAddress2;
        private string          customerCity;
        private string          customerState;
        private string          customerZip;
        private string          customerPhone;
        private string          customerPhone2;
        private string          customerEmail;
        private string          retailerName;   //   Retailer that will be placing the order
        private DateTime        dateCreated;
        private DateTime        dateLastModified;
        private DateTime        dateNextAppointment;
        /// <summary>
        /// Kept in step by the PoNumber setter, though FileName can also set it directly; the
        /// FileName getter falls back when it is empty.
        /// </summary>
        private string          fileName;       //   PONumber + ".xml"
        private bool            jobFinished;
        private bool            jobQuoted;
        private bool            declined;
        private bool            sold;
        private bool            jobSigned;
        private bool            primary;      //  Indicates whether this is primary or secondary job.
        private string          notes;     
        private string          installNotes;
        private string          productionNotes;
        private string          hardwareNotes;
        private string          salesNotes;
        private string          additionalItems;
        
        private string          salesStatus;
        private Decimal         depositAmount;
        private Decimal         discountAmount;
        private string          declineReason;
        private string          draftName;
        private long            campaignCategoryId;

        /// <summary>
        /// These totals are not computed in this class; they hold whatever callers assign.
        /// </summary>
        public decimal          JobTotal;
        public decimal          TaxTotal;
        public decimal          DoorTotal;
        public decimal          HardwareTotal;
        public decimal          InstallTotal;
        public decimal          AdditionalItemsTotal;

		private	ArrayList		doors;
		private	DoorDefaults	defaults;
        #endregion

        /// <summary>
        /// The campaign category name that IsDrataVia looks up in the database.
        /// </summary>
        public const string DRATAVIA_CATEGORY_CAMPAIGN_NAME = "DrataVia";

        /// <summary>
        /// Every string starts empty rather than null and doors starts as an empty list, so a new
        /// Job's getters and door loops see no null. The dates stay at DateTime.MinValue and
        /// defaults stays null.
        /// </summary>
        public Job()
        {
            poNumber = "";
            customerFirstName = "";
            customerLastName = "";
            customerAddress = "";
            customerAddress2 = "";
            customerCity = "";
            customerState = "";
            customerZip = "";
            customerPhone = "";
            customerPhone2 = "";
            customerEmail = "";
            retailerName = "";
            fileName = "";
            notes = "";
            installNotes = "";
            productionNotes = "";
            hardwareNotes = "";
            salesNotes = "";
            additionalItems = "";
            salesStatus = "";
            declineReason = "";
            draftName = "";
            doors = new ArrayList();
        }

		#region Properties

		/// <summary> 
		/// Gets/Sets the database id
		/// </summary>
		public int Id
		{
			get { return id; }
			set { id = value; }
		}

        public string PoNumber
        {
            get { return poNumber; }
            set 
			{ 
				// Setting the PO number also resets the file name, overwriting any name set
				// through FileName; e.g. "1234" gives "1234.xml".
				poNumber = value;
				this.fileName = poNumber + ".xml";
			}
        }

		public string CustomerFirstName
		{
			get { return customerFirstName; }
			set { customerFirstName = value; }
		}

		public string CustomerLastName
		{
			get { return customerLastName; }
			set { customerLastName = value; }
		}

		public string CustomerAddress
		{
			get { return customerAddress; }
			set { customerAddress = value; }
		}

		public string CustomerAddress2
		{
			get { return customerAddress2; }
			set { customerAddress2 = value; }
		}

		public string CustomerCity
		{
			get { return customerCity; }
			set { customerCity = value; }
		}

		public string CustomerState
		{
			get { return customerState; }
			set { customerState = value; }
		}

		public string CustomerZip
		{
			get { return customerZip; }
			set { customerZip = value; }
		}

		public string CustomerPhone
		{
			get { return customerPhone; }
			set { customerPhone = value; }
		}

		public string CustomerPhone2
		{
			get { return customerPhone2; }
			set { customerPhone2 = value; }
		}

		public string CustomerEmail
		{
			get { return customerEmail; }
			set { customerEmail = value; }
		}

		public string RetailerName
		{
			get { return retailerName; }
			set { retailerName = value; }
		}

		public DateTime DateCreated
		{
			get { return dateCreated; }
			set { dateCreated = value; }
		}

		public DateTime DateLastModified
		{
			get { return dateLastModified; }
			set { dateLastModified = value; }
		}

		public DateTime DateNextAppointment
		{
			get { return dateNextAppointment; }
			set { dateNextAppointment = value; }
		}

		public string Notes
		{
			get { return notes; }
			set { notes = value; }
		}

		public string InstallNotes
		{
			get { return installNotes; }
			set { installNotes = value; }
		}

		public string ProductionNotes
		{
			get { return productionNotes; }
			set { productionNotes = value; }
		}

		public string HardwareNotes
		{
			get { return hardwareNotes; }
			set { hardwareNotes = value; }
		}

		public string SalesNotes
		{
			get { return salesNotes; }
			set { salesNotes = value; }
		}

		public string AdditionalItems
		{
			get { return additionalItems; }
			set { additionalItems = value; }
		}

        public string SalesStatus
        {
            get { return salesStatus; }
            set { salesStatus = value; }
        }

        public Decimal DepositAmount
        {
            get { return depositAmount; }
            set { depositAmount = value; }
        }

        public Decimal DiscountAmount
        {
            get { return discountAmount; }
            set { discountAmount = value; }
        }

        public string DeclineReason
        {
            get { return declineReason; }
            set { declineReason = value; }
        }

        public string DraftName
        {
            get { return draftName; }
            set { draftName = value; }
        }

        #region  Primitive bools

        public bool JobSigned
        {
            get { return jobSigned; }
            set { jobSigned = value; }
        }

        public bool IsPrimary
        {
            get { return primary; }
            set { primary = value; }
        }

        public bool IsSold
        {
            get { return sold; }
            set { sold = value; }
        }
        
        public bool IsDeclined
        {
            get { return declined; }
            set { declined = value; }
        }
        
        public bool IsDrataVia
        {
            get
            {
                string campaignCategoryName = DRATAVIA_CATEGORY_CAMPAIGN_NAME;

                // Looks up the category by its fixed name on each read and compares ids; if the
                // category is not found, the result is false.
                IxleTec.Entities.CampaignCategory campaignCategory = IxleTec.Persistence.DataLayer.GetInstance().GetCampaignCategoryByName(campaignCategoryName);               

                if (campaignCategory != null && (campaignCategoryId == campaignCategory.Id))
                {
                    return true;
                }                
                return false;
            }
        }

        /// <summary>
        /// Indicates whether every door has been specified.
        /// </summary>
        public bool IsQuoted
        {
            get
            {
                bool isQuoted = true;

                // The loop stops at the first door whose Specified is false, and the check after
                // it makes a job with no doors count as not quoted.
                foreach( object door in doors )
                {
                    //  If the door has been specified.... then continue
                    isQuoted = ((Door)door).Specified;
                    if( ! isQuoted )
                    {
                        break;
                    }
                }

                if( doors.Count == 0 )
                {
                    isQuoted = false;
                }

                return isQuoted;
            }
        }

        public bool IsComplete
        {
            get
            {
                bool isComplete = true;

                // A door counts only if it is both measured and its measurement is valid; e.g. two
                // doors with the second unmeasured give false.
                foreach( Door door in doors )
                {
                    if( !door.IsMeasured || !door.IsMeasureValid )
                    {
                        isComplete = false;
                        break;
                    }
                }

                if( doors.Count == 0 )
                {
                    isComplete = false;
                }

                return isComplete;
            }
        }

        #endregion
        #region Properties without members

        /// <summary> 
        /// Gets/Sets the defaults.
        /// </summary>
        public DoorDefaults Defaults
        {
            get { return defaults; }
            set 
			{ 
				defaults = value;
			}
        }

        public string FileName
        {
            get
            {
                // Fallback order: the stored name, then the PO number plus ".xml", then
                // "UNKNOWN.xml" when both are null or empty.
                if (fileName != null && fileName.Length > 0)
                {
                    return fileName;
                }
                else if (poNumber != null && poNumber.Length > 0)
                {
                    return poNumber + ".xml";
                }
                return "UNKNOWN.xml";
            }
            set { fileName = value; }
        }

        public string SignatureFileName
        {
            // Derived from the PO number on every read, so it follows any change to PoNumber.
            get { return poNumber + ".png"; }
        }

        public ArrayList Doors
        {
            get { return doors; }
            set { doors = value; }
        }

        public void CheckIfJobQuoted()
        {
            // Uses the same per-door test as IsQuoted but stores the result in jobQuoted; with no
            // doors the stored value is true.
            bool isQuoted = true;

            foreach (object door in this.Doors)
            {
                //  If the door has been specified.... then continue
                isQuoted = ((Door)door).Specified;

                if (!isQuoted)
                {
                    break;
                }
            }

            this.jobQuoted = isQuoted;
        }
        
        /// <summary>
        /// Gets/Sets the campaignCategoryId
        /// </summary>
        public long CampaignCategoryId
        {
          get { return campaignCategoryId; }
          set { campaignCategoryId = value; }
        }

		public void CheckIfJobFinished()
		{
			// Stops at the first door whose CheckIfDoorFinished returns false; with no doors the
			// stored result is true.
			bool isFinished = true;

			foreach( object door in this.Doors )
			{
				//	If the door has been specified.... then continue
				//
				isFinished = ((Door)door).CheckIfDoorFinished();

				if( ! isFinished )
				{
					break;
				}
			}

			this.jobFinished = isFinished;
		}

		/// <summary>
		/// Moves the door up one position by swapping its opening number
		/// with the previous door and re-sorting the doors.
		/// </summary>
		/// <param name="door">The door to move up one position.</param>
		public void MoveDoorUp(Door door)
		{
			// Sorting first makes the list index match opening order, and the door must be in
			// Doors. Example: for doors numbered "1", "2", "3", moving "2" up swaps numbers with
			// "1", and the re-sort puts it first.
			SortDoors();

			int	doorIndex	=	doors.IndexOf( door );

			if( doorIndex != 0 ) // Already first index.
			{
				//	Swap positions with the previous door
				//
				Door	switchDoor		=	(Door)doors[doorIndex-1];
				string	switchLocation	=	switchDoor.OpeningNumber;
				switchDoor.OpeningNumber	=	door.OpeningNumber;
				door.OpeningNumber			=	switchLocation;

				//	Finally we are done, clean-up and re-sort the doors.
				//
				SortDoors();
			}
		}

		/// <summary>
		/// Summary for MoveDoorDown
		/// </summary>
		/// <param name="door">The door to move down one position.</param>
		public void MoveDoorDown(Door door)
		{
			SortDoors();

			// The last door is left where it is; any other door swaps opening numbers with the
			// door after it.
			int	doorIndex	=	doors.IndexOf( door );

			//	Already last index.
			if( doorIndex != (doors.Count-1) ) 
			{
				//	Swap positions with the next door
				//
				Door	switchDoor		=	(Door)doors[doorIndex+1];
				string	switchLocation	=	switchDoor.OpeningNumber;
				switchDoor.OpeningNumber	=	door.OpeningNumber;
				door.OpeningNumber		=	switchLocation;

				//	Finally we are done, clean-up and re-sort the doors.
				//
				SortDoors();
			}
		}

		#endregion

		#endregion

		#region Private methods

		/// <summary>
		/// Sorts the elements in the doors member using the OpeningNumber.
		/// </summary>
		private void SortDoors()
		{
			// The order is whatever DoorSorter defines; both move methods and GetNextDoor sort
			// first and then rely on list indices.
			IComparer	comparer	=	new DoorSorter();
			doors.Sort(comparer);
		}

        /// <summary>
        /// Purpose here is to update the Sales Status based on the 
        /// check if the job is complete, basically modifying the job
        /// if it is.  Of course, when it is Sale Pending order, someone
        /// will remove a door.
        /// </summary>
        public void UpdateSalesStatus()
        {
            // "Decline" is never changed. The two pending stages flip between each other according
            // to IsComplete. Any other status, including empty, becomes "Estimated", then "Pending
            // Order" if the job is complete; e.g. "Lead" with every door measured and valid ends
            // as "Pending Order".
            if (this.salesStatus != "Decline")
            {
                if (this.salesStatus == "Sale Pending Measure" || this.salesStatus == "Pending Order")
                {
                    if (this.IsComplete)
                    {
                        this.salesStatus = "Pending Order";
                    }
                    else
                    {
                        this.salesStatus = "Sale Pending Measure";
                    }
                }
                else
                {
                    this.salesStatus = "Estimated";
                }

                if (this.salesStatus == "Estimated" && this.IsComplete)
                {
                    this.salesStatus = "Pending Order";
                }
            }
        }

        public int GetSalesStatusId(string statusName)
        {
            // Unknown names, including empty, fall back to 1, the same id as "Lead"; matching is
            // exact and case-sensitive.
            int id = 1;

            switch (statusName)
            {
                case "Lead":                    
                    id=1;
                    break;

                case "Prospect":
                    id = 2;
                    break;
                
                case "Estimated":
                    id = 3;
                    break;

                case "Decline":
                    id = 4;
                    break;

                case "Pending":
                    id = 5;
                    break;

                case "Sale Pending Measure":
                    id = 6;
                    break;

                case "Pending Order":
                    id = 7;
                    break;
            }

            return id;            
        }

        public string GetSalesStatusName(int statusId)
        {
            // The inverse of GetSalesStatusId for ids 1 to 7; any other id gives an empty string.
            string name = "";

            switch (statusId)
            {
                case 1:
                    name= "Lead";
                    break;

                case 2:
                    name = "Prospect";
                    break;

                case 3:
                    name = "Estimated";
                    break;

                case 4:
                    name = "Decline";
                    break;

                case 5:
                    name = "Pending";
                    break;

                case 6:
                    name = "Sale Pending Measure";
                    break;

                case 7:
                    name = "Pending Order";
                    break;
            }

            return name;
        }

        public Door GetNextDoor(Door door)
        {
            Door nextDoor = null;

            // The list is sorted first so the following entry is the next door by opening order;
            // null is returned for the last door. A door not in the list has index -1, so the
            // first door is returned.
            SortDoors();

            int doorIndex = doors.IndexOf(door);

            //	No need to move down further, already last index.
            if (doorIndex < (doors.Count - 1))
            {
                nextDoor = (Door)doors[doorIndex + 1];
            }

            return nextDoor;
        }

		#endregion
	}

}
