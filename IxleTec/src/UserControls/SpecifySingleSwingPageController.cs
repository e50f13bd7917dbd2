/*
 * Backs a single-swing door specification page: it holds one door and its job, supplies the page's
 * option lists, and reads and writes the door's fields. The constructor gives the door a
 * measurements object before anything else runs. IsPanelDataValid must run before GetErrorMessage,
 * because it stores the validation message that GetErrorMessage returns. Door thicknesses come
 * from the data layer, keyed by core, style and a nominal door length.
 */
using System;
using System.Collections;
using System.Data.SqlServerCe;
using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.UserControls
{
    public class SpecifySingleSwingPageController
    {
        private Door door;
        private Job job;
        private string errorMessage;

        public SpecifySingleSwingPageController(Door door, Job job)
        {
            this.door = door;
            this.job = job;

            InitializeDoorMeasurements();
        }

        public ArrayList GetHingeSizes()
        {
            // The exterior prehung check comes first because a system containing "Ext. Prehung"
            // also contains "Prehung" and would otherwise get the standard list; any other system
            // gets an empty list.
            if (door.System.Contains("Ext. Prehung"))
                return HingeSizesExteriorPrehung.List();

            if (door.System.Contains("Swing") || door.System.Contains("Prehung"))
                return HingeSizesStandard.List();

            return new ArrayList();
        }

        public ArrayList GetHingeRadii()
        {
            return HingeRadii.List();
        }

        public ArrayList GetBores()
        {
            return DoorBores.List();
        }

        public ArrayList GetDoorSwings()
        {
            return DoorSwings.List();
        }

        public ArrayList GetHandleBacksets()
        {
            return HandleBacksets.List();
        }

        public ArrayList GetNumHinges()
        {
            return HingeNumbers.List();
        }

        public ArrayList GetDoorThicknesses()
        {
            double doorLength = GetDoorLength();
            DataLayer dataLayer = DataLayer.GetInstance();
            return dataLayer.GetDoorThicknesses(door.CoreID, door.StyleID, doorLength);
        }

        public ArrayList GetDoorSystems()
        {
            return DoorSystems.List();
        }

        public void SaveJob()
        {
            FileSystem.SaveJobToJambscan(job, false);
        }

        public ArrayList GetRoomTypes()
        {
            return RoomTypes.List();
        }

        public ArrayList GetRevealTypes()
        {
            return RevealTypes.List();
        }

        public ArrayList GetFloorReveals()
        {
            return FloorReveals.List();
        }

        /// <summary>
        /// Rounds the slab length to a nominal door length, with entry doors half an inch shorter.
        /// For example, a non-entry slab of 82 gives 84, an entry slab of 90 gives 95.5, and a slab
        /// of 80 or less keeps the base value.
        /// </summary>
        private double GetDoorLength()
        {
            double doorLength = 0;

            if (door.Family.Contains("Entry"))
            {
                doorLength = 79.5;
                if (door.SlabLength > 80 && door.SlabLength < 85)
                {
                    doorLength = 83.5;
                }
                else if (door.SlabLength >= 85)
                {
                    doorLength = 95.5;
                }
            }
            else
            {
                doorLength = 80;
                if (door.SlabLength > 80 && door.SlabLength < 85)
                {
                    doorLength = 84;
                }
                else if (door.SlabLength >= 85)
                {
                    doorLength = 96;
                }
            }

            return doorLength;
        }

        /// <summary>
        /// Each check overwrites the message, so when several fields are missing only the last
        /// failing check's message is returned; an empty string means every check passed.
        /// </summary>
        private string ValidateSingleSwingDoor()
        {
            string data_validation = "";

            if (door.Swing == null || door.Swing == "")
            {
                data_validation = "Please enter a swing before measuring.";
            }

            if (door.Backset == null || door.Backset == "")
            {
                data_validation = "Please enter a backset before measuring.";
            }

            if (door.HingesPerDoor == 0)
            {
                data_validation = "Please enter the number of hinges before measuring.";
            }

            if (door.HingeRadius == null || door.HingeRadius == "")
            {
                data_validation = "Please enter the hinge radius before measuring.";
            }

            // A fire core with zero hinges reports this message rather than the missing-count one,
            // because this check runs later.
            if (door.HingesPerDoor < 3 && door.Core.Contains("Fire"))
            {
                data_validation = "Fire doors require at least 3 hinges.";
            }

            if (door.LocksetBoring == null || door.LocksetBoring == "")
            {
                data_validation = "Please enter a lockset boring before measuring.";
            }

            if (door.HandleBackset == 0)
            {
                data_validation = "Please enter a handle backset before measuring.";
            }

            return data_validation;
        }

        /// <summary>
        /// Finds the door's index by reference. If the door is first, nothing is copied; if it is
        /// not in the list, position ends at the count, so the last door is used.
        /// </summary>
        public void CopyValuesFromPreviousDoorIfNeeded()
        {
            int position = 0;
            foreach (Door current in job.Doors)
            {
                if (door == current)
                {
                    break;
                }

                ++position;
            }
            if (position > 0)
            {
                Door previousDoor = (Door)job.Doors[position - 1];
                // Only fields still at their unset value (zero or null) are filled, so values
                // already entered are kept.
                if (door.Thickness == 0) door.Thickness = previousDoor.Thickness;
                if (door.HingeSize == 0) door.HingeSize = previousDoor.HingeSize;
                if (door.Backset == null) door.Backset = previousDoor.Backset;
                if (door.HingeRadius == null) door.HingeRadius = previousDoor.HingeRadius;
                if (door.HingesPerDoor == 0) door.HingesPerDoor = previousDoor.HingesPerDoor;
            }
        }

        public DoorTemplate SelectDoorTemplate()
        {
            DoorTemplate template = new DoorTemplate(door);
            // YOffset is cleared before template selection and XOffset after it, so whatever
            // XOffset SelectDoorTemplate leaves is overwritten with zero.
            template.YOffset = 0;
            template.SelectDoorTemplate();
            template.XOffset = 0;

            return template;
        }

        public string GetErrorMessage()
        {
            return errorMessage;
        }

        public bool IsPanelDataValid()
        {
            errorMessage = ValidateSingleSwingDoor();

            if (errorMessage.Length > 0)
            {
                return false;
            }

            return true;
        }

        public System.Collections.ArrayList GetMirrorSides()
        {
            return IxleTec.Models.MirrorSides.List();
        }

        /// <summary>
        /// Minimum-reveal mode is flagged by UseMinShorten with Shorten zeroed; SetDoorFloorReveal
        /// clears the flag and parses the chosen reveal, which throws if the text isn't numeric.
        /// </summary>
        public void SetMinimiumFloorReveal()
        {
            door.UseMinShorten = true;
            door.Shorten = 0;
        }

        public void SetDoorFloorReveal(string floorReveal)
        {
            door.UseMinShorten = false;
            door.Shorten = Convert.ToDouble(floorReveal);
        }

        public void SetDoorHingeRadius(string hingeRadius)
        {
            door.HingeRadius = hingeRadius;
        }

        public IxleTec.Models.Door GetNextDoor()
        {
            // OpeningNumber is parsed as an integer and compared with the door count; the job is
            // asked for the next door only when more doors exist than that number, otherwise null
            // is returned.
            if (job.Doors.Count > Convert.ToInt32(door.OpeningNumber))
            {
                Door next = job.GetNextDoor(door);
                if (next != null)
                    return next;
            }

            return null;
        }

        public int GetDoorPosition()
        {
            return job.Doors.IndexOf(door);
        }

        private void InitializeDoorMeasurements()
        {
            if (door.Measurements == null)
            {
                door.Measurements = new DoorMeasurements();
            }
        }

        public bool IsEntryDoor()
        {
            return door.Family.Contains("Entry");
        }

        public bool IsGlassDoor()
        {
            return door.Family.Contains("Glass");
        }

        public bool DoorHasEntryGlassSwing()
        {
            // A null direction and an empty one both count as no entry glass swing.
            return (door.EntryGlassSwingDirection != null && door.EntryGlassSwingDirection.Length > 0);
        }

        public bool DoorIsRightSwing()
        {
            // The comparison is exact and case-sensitive, so only "Right" matches here and only
            // "Left" below.
            return door.Swing == "Right";
        }

        public bool DoorIsLeftSwing()
        {
            return door.Swing == "Left";
        }
    }
}
