/*
 * Holds one door opening within a job: its identifiers, catalog choices by ID and name, hardware
 * picks, measurements, prices and status flags, mostly as plain fields behind properties. A door
 * is built from a Job, whose Defaults set the floor reveal, hinge backset, radius, quantity and
 * size, and Clone applies those defaults again when duplicating. Catalog names come from DataLayer
 * lookups keyed by the stored IDs. Hinge extra hardware is rebuilt from the door count, hinges per
 * door, core and lockset matching, with one DataLayer lookup per hinge. CheckIfDoorSpecified and
 * CheckIfDoorFinished store their completeness results in flags, and the bottom reveal properties
 * add the measured point heights to the shorten value.
 */
namespace IxleTec.Models
{
    using IxleTec.Models;
    using IxleTec.Persistence;
    using System;
    using System.Collections;
    using System.Windows.Forms;

    /// <summary>
    /// Mutable record for one door. Most properties just store a field; the logic lives in the
    /// ID-to-name lookups, NumDoors, the specification and hinge routines, Clone and the bottom
    /// reveal calculations. Members that touch parentJob or extraHardware rely on the Job
    /// constructor having set them.
    /// </summary>
    public class Door
    {
        public const double REVEAL = 0.09375;
        private long id;
        private long jobId;
        private string poNumber;
        private string openingNumber;
        private string roomLocation;
        private string unitNumber;
        private string notes;
        private string installNotes;
        private string productionNotes;
        private string hardwareNotes;
        private string system;
        private long systemId;
        private string paint;
        private long paintId;
        private string family;
        private long familyId;
        private string core;
        private long coreId;
        private string style;
        private long styleId;
        private long sizeId;
        private string hardware;
        private long hardwareId;
        private long hardwareFinishId;
        private long hardwareFunctionId;
        private long hardwareHandingId;
        private long hardwareRosetteId;
        private string glassInsert;
        private long glassInsertId;
        private string sticking;
        private long stickingId;
        private string panel;
        private long panelId;
        private string swing;
        /// <summary>
        /// Clone sets this to 79.5 for Entry families and 80.0 for all others, whatever the source
        /// door held.
        /// </summary>
        private double slabLength;
        private double closestSlabLength;
        private double closetOpeningHeight;
        private double closetDoorHeight;
        private double slabWidth;
        private double pocketLatchLocation;
        private double thickness;
        /// <summary>
        /// Added to each bottom reveal. The constructor sets it from the job's floor reveal or
        /// falls back to 0.625, and Clone sets it the same way.
        /// </summary>
        private double shorten;
        private bool tastragal;
        private bool flushBolt;
        private bool dummyHandles;
        private bool ballCatches;
        private string backset;
        private string locksetBoring;
        private string mirrorSide;
        private int hingesPerDoor;
        private string hingeRadius;
        private double hingeSize;
        /// <summary>
        /// A text value, separate from the numeric bottom reveals; it starts as the BORING_STANDARD
        /// string.
        /// </summary>
        private string reveal;
        private double handleBackset;
        private string pull;
        private string track;
        /// <summary>
        /// Stored door count used by UpdateHingeHardware. The NumDoors setter writes it, but the
        /// NumDoors getter never reads it and derives a count from the system name instead.
        /// </summary>
        private int numDoors;
        private bool hingesMatchLockset;
        private double prehungJambWidth;
        private string prehungJambFamily;
        private string prehungStopType;
        private double bypassOverlap;
        private double bypassPerDoorWidth;
        private bool useMinShorten;
        private string entrySwingDirection;
        private bool entryPeepHole;
        private long textureId;
        private string texture;
        private long secondPaintId;
        private string secondPaint;
        private decimal hardwarePrice;
        private decimal doorPrice;
        private bool doorPriceOverride;
        private bool hardwarePriceOverride;
        private decimal stylePrice;
        private decimal corePrice;
        private decimal paintPrice;
        private decimal systemPrice;
        private decimal mainHardwarePrice;
        private decimal mainHardwareFinishPrice;
        private decimal mainHardwareFunctionPrice;
        private decimal laborPrice;
        private decimal sizePrice;
        private bool applySizePrice;
        private decimal glassInsertPrice;
        private decimal stickingPrice;
        private decimal panelPrice;
        /// <summary>
        /// Display names for the chosen handle and hinge parts. The HardwareFinish property reads
        /// and writes hardwareHandleFinish, and Clone copies that field directly.
        /// </summary>
        private string hardwareHandle;
        private string hardwareHandleFinish;
        private string hardwareHandleFunction;
        private string hardwareHandleRosette;
        private string hardwareHinge;
        private string hardwareHingeFinish;
        /// <summary>
        /// When one of these flags is set, CheckIfDoorSpecified also requires the matching
        /// function, handing or rosette ID for swing systems.
        /// </summary>
        private bool hardwareHasFunction;
        private bool hardwareHasHanding;
        private bool hardwareHasRosette;
        private string rawMeasures;
        private bool isOverride;
        private string overrideText;
        /// <summary>
        /// List of ExtraHardware items created in the Job constructor. UpdateHingeHardware replaces
        /// the hinge entries flagged AddedAutomatically and keeps every other entry.
        /// </summary>
        private ArrayList extraHardware;
        /// <summary>
        /// The IsMeasured and IsMeasureValid setters keep these two linked, but
        /// CheckIfDoorSpecified writes both fields directly for Existing and Custom systems.
        /// </summary>
        private bool isMeasured;
        private bool isMeasureValid;
        private string invalidMeasureReason;
        private bool isSpecified;
        private bool isUploaded;
        /// <summary>
        /// Written only by CheckIfDoorFinished, where it copies isMeasured.
        /// </summary>
        private bool isDoorFinished;
        private string weatherStripping;
        private string sillFinish;
        private string prehungOpenDirection;
        /// <summary>
        /// String values for weather stripping, sill finish and prehung open direction. The
        /// properties store whatever string they are given and do not check it against these.
        /// </summary>
        public const string WEATHER_STRIP_WHITE = "White";
        public const string WEATHER_STRIP_BRONZE = "Bronze";
        public const string WEATHER_STRIP_NONE = "None";
        public const string SILL_FINISH_MILLED = "Milled";
        public const string SILL_FINISH_BRONZE = "Bronze";
        public const string SILL_FINISH_NONE = "None";
        public const string PREHUNG_OPEN_DIR_IN = "In";
        public const string PREHUNG_OPEN_DIR_OUT = "Out";
        /// <summary>
        /// Numeric presets. Of these, STD_DOOR_THICKNESS, STD_HINGE_SIZE and LARGE_HINGE_SIZE are
        /// applied in Clone or CopySpecsFrom, and STD_EXTERIOR_SHORTEN has the same value as the
        /// constructor's fallback shorten.
        /// </summary>
        public const double MAX_BOTTOM_REVEAL = 2.0;
        public const double STD_HANDLE_BACKSET = 2.375;
        public const double LARGE_HANDLE_BACKSET = 2.75;
        public const double STD_DOOR_THICKNESS = 1.375;
        public const double THICK_DOOR_THICKNESS = 1.75;
        public const double STD_HINGE_SIZE = 3.5;
        public const double LARGE_HINGE_SIZE = 4.0;
        public const double STD_EXTERIOR_SHORTEN = 0.625;
        public const int STD_HINGES_PER_DOOR = 3;
        /// <summary>
        /// Handing values 0, 1 and 2. When handing applies, CheckIfDoorSpecified treats a handing
        /// ID of 0 or less as not chosen, so HANDING_ID_NONE counts as missing.
        /// </summary>
        public const int HANDING_ID_NONE = 0;
        public const int HANDING_ID_LEFT = 1;
        public const int HANDING_ID_RIGHT = 2;
        /// <summary>
        /// Spring hinges per door used by UpdateHingeHardware for fire doors; the remaining hinges
        /// of HingesPerDoor become ordinary hinges.
        /// </summary>
        public const int NUM_STANDARD_SPRING_HINGES = 2;
        public const int NUM_MATCHING_SPRING_HINGES = 2;
        /// <summary>
        /// Lockset boring choices. MirrorSide also returns the BORING_NONE text when no side is
        /// set, and the constructor uses BORING_STANDARD as the starting Reveal.
        /// </summary>
        public const string BORING_NONE = "None";
        public const string BORING_STANDARD = "Standard";
        public const string BORING_DEADBOLT = "Deadbolt";
        /// <summary>
        /// Values for Swing. The Swing setter accepts any string.
        /// </summary>
        public const string SWING_LEFT = "Left";
        public const string SWING_RIGHT = "Right";
        /// <summary>
        /// Measured points; the bottom reveal properties read points 0 and 6 from it. Clone gives
        /// the copy a new, empty instance.
        /// </summary>
        private DoorMeasurements measurements;
        /// <summary>
        /// Set only in the Job constructor and exposed read-only through ParentJob. Its Defaults
        /// set up new doors and clones.
        /// </summary>
        private Job parentJob;
        public double OriginalLength;

        /// <summary>
        /// Leaves every field at its default value, including a null extraHardware list and no
        /// parent job, unlike the Job constructor.
        /// </summary>
        protected Door()
        {
        }

        /// <summary>
        /// Needs a non-null job, because it reads job.Id and job.Defaults. Each default is applied
        /// only when Defaults exists and the value is usable. Otherwise backset and hinge radius
        /// stay null, and hinge count and hinge size stay 0.
        /// </summary>
        public Door(Job job)
        {
            this.parentJob = job;
            this.invalidMeasureReason = "";
            this.extraHardware = new ArrayList();

            // Any FloorReveal above -1.0 counts as set. A default of 0 gives a shorten of 0, while
            // -1 or missing Defaults falls back to 0.625.
            if (this.parentJob.Defaults != null && this.parentJob.Defaults.FloorReveal > -1.0)
            {
                this.shorten = this.parentJob.Defaults.FloorReveal;
            }
            else
            {
                this.shorten = 0.625;
            }

            // Null or empty strings count as not set; Clone uses the same test.
            if (this.parentJob.Defaults != null && this.parentJob.Defaults.HingeBackset != null && this.parentJob.Defaults.HingeBackset.Length > 0)
            {
                this.backset = this.parentJob.Defaults.HingeBackset;
            }

            if (this.parentJob.Defaults != null && this.parentJob.Defaults.HingeRadius != null && this.parentJob.Defaults.HingeRadius.Length > 0)
            {
                this.hingeRadius = this.parentJob.Defaults.HingeRadius;
            }

            if (this.parentJob.Defaults != null && this.parentJob.Defaults.HingeQuantity > 0)
            {
                this.hingesPerDoor = this.parentJob.Defaults.HingeQuantity;
            }

            if (this.parentJob.Defaults != null && this.parentJob.Defaults.HingeSize > 0.0)
            {
                this.hingeSize = this.parentJob.Defaults.HingeSize;
            }

            // Starting values for every new door: hinges match the lockset, size pricing starts
            // enabled and the second paint name is empty rather than null.
            this.hingesMatchLockset = true;
            this.reveal = BORING_STANDARD;
            this.secondPaint = "";
            this.applySizePrice = true;
            // Copied once from the job; this constructor does not keep it in step with the job
            // afterward.
            this.jobId = job.Id;
        }

        /// <summary>
        /// Refreshes five display names from DataLayer using the stored IDs. Style goes through its
        /// setter, which looks the name up again whenever StyleID is above 0. The first lookup's
        /// result is therefore stored only when StyleID is 0 or less. Family, glass, sticking,
        /// panel and texture names are not refreshed here.
        /// </summary>
        public void UpdateDoorNames()
        {
            DataLayer dataLayer = DataLayer.GetInstance();
            this.Style = dataLayer.GetNameFromId("Style", this.StyleID);
            this.System = dataLayer.GetNameFromId("System", this.SystemID);
            this.Paint = dataLayer.GetNameFromId("Paint", this.PaintID);
            this.Hardware = dataLayer.GetNameFromId("Hardware", this.HardwareID);
            this.Core = dataLayer.GetNameFromId("Core", this.CoreID);
        }

        public long Id
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public long JobId
        {
            get
            {
                return this.jobId;
            }
            set
            {
                this.jobId = value;
            }
        }

        public string PoNumber
        {
            get
            {
                return this.poNumber;
            }
            set
            {
                this.poNumber = value;
            }
        }

        public string OpeningNumber
        {
            get
            {
                return this.openingNumber;
            }
            set
            {
                this.openingNumber = value;
            }
        }

        public string RoomLocation
        {
            get
            {
                return this.roomLocation;
            }
            set
            {
                this.roomLocation = value;
            }
        }

        /// <summary>
        /// Read by LeftBottomReveal and RightBottomReveal as the base reveal on both sides.
        /// CopySpecsFrom copies it, and Clone prefers the job default.
        /// </summary>
        public double Shorten
        {
            get
            {
                return this.shorten;
            }
            set
            {
                this.shorten = value;
            }
        }

        public string Swing
        {
            get
            {
                return this.swing;
            }
            set
            {
                this.swing = value;
            }
        }

        public string Core
        {
            get
            {
                return this.core;
            }
            set
            {
                this.core = value;
            }
        }

        /// <summary>
        /// The getter always asks DataLayer for the name of StyleID and never returns the stored
        /// style field, so every read does a lookup. The setter stores the looked-up name when
        /// StyleID is above 0 and stores the given value only otherwise. In Clone, Style is
        /// assigned before styleId is copied, so the copy's field gets the source's name.
        /// </summary>
        public virtual string Style
        {
            get
            {
                DataLayer dataLayer = DataLayer.GetInstance();
                return dataLayer.GetNameFromId("Style", this.StyleID);
            }
            set
            {
                if (this.StyleID > 0)
                {
                    DataLayer dataLayer = DataLayer.GetInstance();
                    this.style = dataLayer.GetNameFromId("Style", this.StyleID);
                }
                else
                {
                    this.style = value;
                }
            }
        }

        public double SlabLength
        {
            get
            {
                return this.slabLength;
            }
            set
            {
                this.slabLength = value;
            }
        }

        public double ClosestSlabLength
        {
            get
            {
                return this.closestSlabLength;
            }
            set
            {
                this.closestSlabLength = value;
            }
        }

        public double ClosetOpeningHeight
        {
            get
            {
                return closetOpeningHeight;
            }
            set
            {
                closetOpeningHeight = value;
            }
        }

        public double ClosetDoorHeight
        {
            get
            {
                return closetDoorHeight;
            }
            set
            {
                closetDoorHeight = value;
            }
        }

        public double PocketLatchLocation
        {
            get
            {
                return this.pocketLatchLocation;
            }
            set
            {
                this.pocketLatchLocation = value;
            }
        }

        public double SlabWidth
        {
            get
            {
                return this.slabWidth;
            }
            set
            {
                this.slabWidth = value;
            }
        }

        /// <summary>
        /// CopySpecsFrom and Clone set this to STD_DOOR_THICKNESS instead of copying it from the
        /// source door.
        /// </summary>
        public double Thickness
        {
            get
            {
                return this.thickness;
            }
            set
            {
                this.thickness = value;
            }
        }

        public bool Uploaded
        {
            get
            {
                return this.isUploaded;
            }
            set
            {
                this.isUploaded = value;
            }
        }

        /// <summary>
        /// Setting this to false also clears IsMeasureValid through that property's setter. Setting
        /// it to true leaves validity unchanged.
        /// </summary>
        public bool IsMeasured
        {
            get
            {
                return this.isMeasured;
            }
            set
            {
                this.isMeasured = value;
                if (!this.isMeasured)
                {
                    this.IsMeasureValid = false;
                }
            }
        }

        /// <summary>
        /// Setting this to true empties InvalidMeasureReason. Setting it to false leaves any
        /// existing reason in place.
        /// </summary>
        public bool IsMeasureValid
        {
            get
            {
                return this.isMeasureValid;
            }
            set
            {
                this.isMeasureValid = value;
                if (this.isMeasureValid)
                {
                    this.invalidMeasureReason = "";
                }
            }
        }

        public string InvalidMeasureReason
        {
            get
            {
                return this.invalidMeasureReason;
            }
            set
            {
                this.invalidMeasureReason = value;
            }
        }

        /// <summary>
        /// Holds the last result of CheckIfDoorSpecified. A value set directly here lasts only
        /// until the next check overwrites it.
        /// </summary>
        public bool Specified
        {
            get
            {
                return this.isSpecified;
            }
            set
            {
                this.isSpecified = value;
            }
        }

        /// <summary>
        /// UpdateDoorNames refreshes this name from HardwareID.
        /// </summary>
        public string Hardware
        {
            get
            {
                return this.hardware;
            }
            set
            {
                this.hardware = value;
            }
        }

        public string HardwareHandle
        {
            get
            {
                return this.hardwareHandle;
            }
            set
            {
                this.hardwareHandle = value;
            }
        }

        /// <summary>
        /// Backed by hardwareHandleFinish, so this is the handle finish name. The hinge lookups use
        /// HardwareFinishID instead.
        /// </summary>
        public string HardwareFinish
        {
            get
            {
                return this.hardwareHandleFinish;
            }
            set
            {
                this.hardwareHandleFinish = value;
            }
        }

        public string HardwareHandleFunction
        {
            get
            {
                return this.hardwareHandleFunction;
            }
            set
            {
                this.hardwareHandleFunction = value;
            }
        }

        public string HardwareHandleRosette
        {
            get
            {
                return this.hardwareHandleRosette;
            }
            set
            {
                this.hardwareHandleRosette = value;
            }
        }

        public string HardwareHinge
        {
            get
            {
                return this.hardwareHinge;
            }
            set
            {
                this.hardwareHinge = value;
            }
        }

        public string HardwareHingeFinish
        {
            get
            {
                return this.hardwareHingeFinish;
            }
            set
            {
                this.hardwareHingeFinish = value;
            }
        }

        /// <summary>
        /// These three flags decide which extra hardware IDs CheckIfDoorSpecified requires for
        /// swing systems.
        /// </summary>
        public bool HardwareHasFunction
        {
            get
            {
                return this.hardwareHasFunction;
            }
            set
            {
                this.hardwareHasFunction = value;
            }
        }

        public bool HardwareHasHanding
        {
            get
            {
                return this.hardwareHasHanding;
            }
            set
            {
                this.hardwareHasHanding = value;
            }
        }

        public bool HardwareHasRosette
        {
            get
            {
                return this.hardwareHasRosette;
            }
            set
            {
                this.hardwareHasRosette = value;
            }
        }

        /// <summary>
        /// Chooses the matching hinge lookups over the standard ones in UpdateHingeHardware. It
        /// starts true, and Clone copies it.
        /// </summary>
        public bool HingesMatchLockset
        {
            get
            {
                return this.hingesMatchLockset;
            }
            set
            {
                this.hingesMatchLockset = value;
            }
        }

        public string UnitNumber
        {
            get
            {
                return this.unitNumber;
            }
            set
            {
                this.unitNumber = value;
            }
        }

        /// <summary>
        /// Substring tests on this name drive several rules. "Entry" gives a larger hinge and a
        /// 79.5 slab in Clone and requires a second paint for swing specification. "Glass" requires
        /// a glass insert ID. These tests are case-sensitive, except Clone's handle backset check,
        /// which lowercases first.
        /// </summary>
        public string Family
        {
            get
            {
                return this.family;
            }
            set
            {
                this.family = value;
            }
        }

        public string Paint
        {
            get
            {
                return this.paint;
            }
            set
            {
                this.paint = value;
            }
        }

        /// <summary>
        /// Changing this changes what Style returns, because that getter looks the name up by this
        /// ID.
        /// </summary>
        public long StyleID
        {
            get
            {
                return this.styleId;
            }
            set
            {
                this.styleId = value;
            }
        }

        public decimal StylePrice
        {
            get
            {
                return this.stylePrice;
            }
            set
            {
                this.stylePrice = value;
            }
        }

        public decimal LaborPrice
        {
            get
            {
                return this.laborPrice;
            }
            set
            {
                this.laborPrice = value;
            }
        }

        public string GlassInsert
        {
            get
            {
                return this.glassInsert;
            }
            set
            {
                this.glassInsert = value;
            }
        }

        public long GlassInsertID
        {
            get
            {
                return this.glassInsertId;
            }
            set
            {
                this.glassInsertId = value;
            }
        }

        public decimal GlassInsertPrice
        {
            get
            {
                return this.glassInsertPrice;
            }
            set
            {
                this.glassInsertPrice = value;
            }
        }

        public long PaintID
        {
            get
            {
                return this.paintId;
            }
            set
            {
                this.paintId = value;
            }
        }

        public decimal PaintPrice
        {
            get
            {
                return this.paintPrice;
            }
            set
            {
                this.paintPrice = value;
            }
        }

        public long CoreID
        {
            get
            {
                return this.coreId;
            }
            set
            {
                this.coreId = value;
            }
        }

        public decimal CorePrice
        {
            get
            {
                return this.corePrice;
            }
            set
            {
                this.corePrice = value;
            }
        }

        public long SystemID
        {
            get
            {
                return this.systemId;
            }
            set
            {
                this.systemId = value;
            }
        }

        public long FamilyID
        {
            get
            {
                return this.familyId;
            }
            set
            {
                this.familyId = value;
            }
        }

        public long SizeID
        {
            get
            {
                return this.sizeId;
            }
            set
            {
                this.sizeId = value;
            }
        }

        /// <summary>
        /// Must be above 0 in every system branch of CheckIfDoorSpecified.
        /// </summary>
        public long HardwareID
        {
            get
            {
                return this.hardwareId;
            }
            set
            {
                this.hardwareId = value;
            }
        }

        public decimal MainHardwarePrice
        {
            get
            {
                return this.mainHardwarePrice;
            }
            set
            {
                this.mainHardwarePrice = value;
            }
        }

        /// <summary>
        /// Passed to each DataLayer hinge lookup, so hinges follow the main hardware finish. It
        /// must also be above 0 for a door to count as specified.
        /// </summary>
        public long HardwareFinishID
        {
            get
            {
                return this.hardwareFinishId;
            }
            set
            {
                this.hardwareFinishId = value;
            }
        }

        public long HardwareHandingID
        {
            get
            {
                return this.hardwareHandingId;
            }
            set
            {
                this.hardwareHandingId = value;
            }
        }

        public long HardwareRosetteID
        {
            get
            {
                return this.hardwareRosetteId;
            }
            set
            {
                this.hardwareRosetteId = value;
            }
        }

        public decimal MainHardwareFinishPrice
        {
            get
            {
                return this.mainHardwareFinishPrice;
            }
            set
            {
                this.mainHardwareFinishPrice = value;
            }
        }

        public long HardwareFunctionID
        {
            get
            {
                return this.hardwareFunctionId;
            }
            set
            {
                this.hardwareFunctionId = value;
            }
        }

        public decimal MainHardwareFunctionPrice
        {
            get
            {
                return this.mainHardwareFunctionPrice;
            }
            set
            {
                this.mainHardwareFunctionPrice = value;
            }
        }

        public decimal SystemPrice
        {
            get
            {
                return this.systemPrice;
            }
            set
            {
                this.systemPrice = value;
            }
        }

        public decimal SizePrice
        {
            get
            {
                return this.sizePrice;
            }
            set
            {
                this.sizePrice = value;
            }
        }

        public bool ApplySizePrice
        {
            get
            {
                return this.applySizePrice;
            }
            set
            {
                this.applySizePrice = value;
            }
        }

        public string Backset
        {
            get
            {
                return this.backset;
            }
            set
            {
                this.backset = value;
            }
        }

        public string LocksetBoring
        {
            get
            {
                return this.locksetBoring;
            }
            set
            {
                this.locksetBoring = value;
            }
        }

        /// <summary>
        /// A null side reads back as the BORING_NONE text "None", so the getter never returns null.
        /// An empty string is returned as is.
        /// </summary>
        public string MirrorSide
        {
            get
            {
                if (this.mirrorSide != null)
                {
                    return this.mirrorSide;
                }
                else
                {
                    return Door.BORING_NONE;
                }
            }
            set
            {
                this.mirrorSide = value;
            }
        }

        /// <summary>
        /// For ordinary and prehung hinges this is multiplied by the door count; for fire doors it
        /// is used per door. It must be above 0 for a swing system to count as specified.
        /// </summary>
        public int HingesPerDoor
        {
            get
            {
                return this.hingesPerDoor;
            }
            set
            {
                this.hingesPerDoor = value;
            }
        }

        public string HingeRadius
        {
            get
            {
                return this.hingeRadius;
            }
            set
            {
                this.hingeRadius = value;
            }
        }

        /// <summary>
        /// Text name that drives NumDoors, specification and the hinge lookups. SystemID is checked
        /// separately, and this class does not keep the two in step.
        /// </summary>
        public string System
        {
            get
            {
                return this.system;
            }
            set
            {
                this.system = value;
            }
        }

        /// <summary>
        /// Passed to every DataLayer hinge lookup, together with the system name and finish ID.
        /// </summary>
        public double HingeSize
        {
            get
            {
                return this.hingeSize;
            }
            set
            {
                this.hingeSize = value;
            }
        }

        public string Reveal
        {
            get
            {
                return this.reveal;
            }
            set
            {
                this.reveal = value;
            }
        }

        public double HandleBackset
        {
            get
            {
                return this.handleBackset;
            }
            set
            {
                this.handleBackset = value;
            }
        }

        public string Pull
        {
            get
            {
                return this.pull;
            }
            set
            {
                this.pull = value;
            }
        }

        public string Track
        {
            get
            {
                return this.track;
            }
            set
            {
                this.track = value;
            }
        }

        public double BypassOverlap
        {
            get
            {
                return this.bypassOverlap;
            }
            set
            {
                this.bypassOverlap = value;
            }
        }

        public double BypassPerDoorWidth
        {
            get
            {
                return this.bypassPerDoorWidth;
            }
            set
            {
                this.bypassPerDoorWidth = value;
            }
        }

        public string Notes
        {
            get
            {
                return this.notes;
            }
            set
            {
                this.notes = value;
            }
        }

        public string InstallNotes
        {
            get
            {
                return this.installNotes;
            }
            set
            {
                this.installNotes = value;
            }
        }

        public string ProductionNotes
        {
            get
            {
                return this.productionNotes;
            }
            set
            {
                this.productionNotes = value;
            }
        }

        public string HardwareNotes
        {
            get
            {
                return hardwareNotes;
            }
            set
            {
                this.hardwareNotes = value;
            }
        }

        public string RawMeasures
        {
            get
            {
                return this.rawMeasures;
            }
            set
            {
                this.rawMeasures = value;
            }
        }

        public bool IsOverride
        {
            get
            {
                return this.isOverride;
            }
            set
            {
                this.isOverride = value;
            }
        }

        public string OverrideText
        {
            get
            {
                return this.overrideText;
            }
            set
            {
                this.overrideText = value;
            }
        }

        /// <summary>
        /// The getter derives a count from the system name only and never reads the stored numDoors
        /// field. Exact names map to 1 to 4 doors, DoorSystem types cover the bifold and single
        /// prehung cases, and an empty or unrecognised system gives 0. Name checks run before type
        /// checks, so "Double Prehung" is reached only when its type is none of the earlier ones.
        /// </summary>
        public int NumDoors
        {
            get
            {
                int defaultNumDoors = 0;
                if (this.system != null && this.system.Length > 0)
                {
                    // Built first so the type checks can run after the plain name checks fail.
                    DoorSystem ds = new DoorSystem(this.system);
                    if (this.system == "Single Swing" || this.system == "Pocket" || this.system == "Existing")
                    {
                        defaultNumDoors = 1;
                    }
                    else if (this.system == "Double Swing" || this.system == "2-Door Bypass")
                    {
                        defaultNumDoors = 2;
                    }
                    else if (this.system == "3-Door Bypass")
                    {
                        defaultNumDoors = 3;
                    }
                    else if (this.system == "4-Door Bypass")
                    {
                        defaultNumDoors = 4;
                    }
                    else if (ds.Type == DoorSystemType.SingleBifold)
                    {
                        defaultNumDoors = 1;
                    }
                    else if (ds.Type == DoorSystemType.DoubleBifold)
                    {
                        defaultNumDoors = 2;
                    }
                    else if (ds.Type == DoorSystemType.SingleInteriorPrehung)
                    {
                        defaultNumDoors = 1;
                    }
                    else if (ds.Type == DoorSystemType.SingleFirePrehung)
                    {
                        defaultNumDoors = 1;
                    }
                    else if (this.system == "Double Prehung")
                    {
                        defaultNumDoors = 2;
                    }
                    else if (this.system == "1-Door Barn")
                    {
                        defaultNumDoors = 1;
                    }
                    else if (this.system == "2-Door Barn")
                    {
                        defaultNumDoors = 2;
                    }
                    else if (this.system == "3-Door Barn")
                    {
                        defaultNumDoors = 3;
                    }
                    else if (this.system == "4-Door Barn")
                    {
                        defaultNumDoors = 4;
                    }
                }

                return defaultNumDoors;
            }
            // Stores the given value, then replaces it for known systems. Single Swing, Pocket,
            // Existing and any BarnDoor type give 1; Double Swing and the bypass names give 2 to
            // 4; the bifold types give 1 or 2. Other systems, prehung ones included, keep the
            // caller's value. For example, setting 3 on "3-Door Barn" stores 1 if that system's
            // type is BarnDoor, while the getter's name check returns 3.
            set
            {
                numDoors = value;
                DoorSystem ds = new DoorSystem(this.system);
                if (this.system == "Single Swing" || this.system == "Pocket" || this.system == "Existing" || ds.Type == DoorSystemType.BarnDoor)
                {
                    numDoors = 1;
                }
                else if (this.system == "Double Swing" || this.system == "2-Door Bypass")
                {
                    numDoors = 2;
                }
                else if (this.system == "3-Door Bypass")
                {
                    numDoors = 3;
                }
                else if (this.system == "4-Door Bypass")
                {
                    numDoors = 4;
                }
                else if (ds.Type == DoorSystemType.SingleBifold)
                {
                    numDoors = 1;
                }
                else if (ds.Type == DoorSystemType.DoubleBifold)
                {
                    numDoors = 2;
                }
            }
        }

        /// <summary>
        /// Plain stored value. Clone copies it but sets DoorPriceOverride back to false.
        /// </summary>
        public decimal DoorPrice
        {
            get
            {
                return this.doorPrice;
            }
            set
            {
                this.doorPrice = value;
            }
        }

        public bool DoorPriceOverride
        {
            get
            {
                return this.doorPriceOverride;
            }
            set
            {
                this.doorPriceOverride = value;
            }
        }

        /// <summary>
        /// Plain stored value. Clone copies it but sets HardwarePriceOverride back to false.
        /// </summary>
        public decimal HardwarePrice
        {
            get
            {
                return this.hardwarePrice;
            }
            set
            {
                this.hardwarePrice = value;
            }
        }

        public bool HardwarePriceOverride
        {
            get
            {
                return this.hardwarePriceOverride;
            }
            set
            {
                this.hardwarePriceOverride = value;
            }
        }

        public bool DummyHandles
        {
            get
            {
                return this.dummyHandles;
            }
            set
            {
                this.dummyHandles = value;
            }
        }

        public bool FlushBolt
        {
            get
            {
                return this.flushBolt;
            }
            set
            {
                this.flushBolt = value;
            }
        }

        public bool Tastragal
        {
            get
            {
                return this.tastragal;
            }
            set
            {
                this.tastragal = value;
            }
        }

        public bool BallCatches
        {
            get
            {
                return this.ballCatches;
            }
            set
            {
                this.ballCatches = value;
            }
        }

        public string PrehungStopType
        {
            get
            {
                return prehungStopType;
            }
            set
            {
                prehungStopType = value;
            }
        }

        public double PrehungJambWidth
        {
            get
            {
                return prehungJambWidth;
            }
            set
            {
                prehungJambWidth = value;
            }
        }

        public string PrehungJambFamily
        {
            get
            {
                return prehungJambFamily;
            }
            set
            {
                prehungJambFamily = value;
            }
        }

        public string EntryGlassSwingDirection
        {
            get
            {
                return entrySwingDirection;
            }
            set
            {
                entrySwingDirection = value;
            }
        }

        public bool EntryPeepHole
        {
            get
            {
                return entryPeepHole;
            }
            set
            {
                entryPeepHole = value;
            }
        }

        public string Texture
        {
            get
            {
                return this.texture;
            }
            set
            {
                texture = value;
            }
        }

        public string SecondPaint
        {
            get
            {
                return this.secondPaint;
            }
            set
            {
                this.secondPaint = value;
            }
        }

        public long TextureID
        {
            get
            {
                return this.textureId;
            }
            set
            {
                this.textureId = value;
            }
        }

        public long SecondPaintID
        {
            get
            {
                return this.secondPaintId;
            }
            set
            {
                this.secondPaintId = value;
            }
        }

        public long PanelID
        {
            get
            {
                return this.panelId;
            }
            set
            {
                this.panelId = value;
            }
        }

        public string Panel
        {
            get
            {
                return this.panel;
            }
            set
            {
                this.panel = value;
            }
        }

        public decimal PanelPrice
        {
            get
            {
                return this.panelPrice;
            }
            set
            {
                this.panelPrice = value;
            }
        }

        public long StickingID
        {
            get
            {
                return this.stickingId;
            }
            set
            {
                this.stickingId = value;
            }
        }

        public string Sticking
        {
            get
            {
                return this.sticking;
            }
            set
            {
                this.sticking = value;
            }
        }

        public decimal StickingPrice
        {
            get
            {
                return this.stickingPrice;
            }
            set
            {
                this.stickingPrice = value;
            }
        }

        public bool UseMinShorten
        {
            get
            {
                return this.useMinShorten;
            }
            set
            {
                this.useMinShorten = value;
            }
        }

        /// <summary>
        /// Read-only, so a door stays tied to the job it was constructed with.
        /// </summary>
        public Job ParentJob
        {
            get
            {
                return parentJob;
            }
        }

        /// <summary>
        /// May be null, in which case both bottom reveals read as 0.
        /// </summary>
        public DoorMeasurements Measurements
        {
            get
            {
                return this.measurements;
            }
            set
            {
                this.measurements = value;
            }
        }

        /// <summary>
        /// Appends without checking for duplicates. Each hinge routine calls this once per hinge it
        /// finds.
        /// </summary>
        public void AddExtraHardware(ExtraHardware hardware)
        {
            this.extraHardware.Add(hardware);
        }

        /// <summary>
        /// ArrayList.Remove drops only the first element equal to the argument, and does nothing
        /// when no element matches.
        /// </summary>
        public void RemoveExtraHardware(ExtraHardware hardware)
        {
            this.extraHardware.Remove(hardware);
        }

        /// <summary>
        /// Returns the list itself, so changes made through it act on this door directly.
        /// </summary>
        public ArrayList ExtraHardware
        {
            get
            {
                return this.extraHardware;
            }
        }

        public string WeatherStripping
        {
            get
            {
                return this.weatherStripping;
            }
            set
            {
                this.weatherStripping = value;
            }
        }

        public string SillFinish
        {
            get
            {
                return this.sillFinish;
            }
            set
            {
                this.sillFinish = value;
            }
        }

        public string PrehungOpenDirection
        {
            get
            {
                return this.prehungOpenDirection;
            }
            set
            {
                this.prehungOpenDirection = value;
            }
        }

        /// <summary>
        /// Here, finished means measured: the result copies isMeasured and does not look at
        /// measurement validity.
        /// </summary>
        public bool CheckIfDoorFinished()
        {
            this.isDoorFinished = this.isMeasured;
            return this.isDoorFinished;
        }

        /// <summary>
        /// Case-sensitive test for "Entry" in the family name, unlike Clone's lowercased check.
        /// </summary>
        public bool IsExterior()
        {
            return family.Contains("Entry");
        }

        /// <summary>
        /// Passes the call through to the owning job.
        /// </summary>
        public void UpdateParentJobSalesStatus()
        {
            this.ParentJob.UpdateSalesStatus();
        }

        /// <summary>
        /// Reports whether the door has every choice its system needs and stores the answer in
        /// isSpecified before returning. A missing system ID or name, or an empty room location,
        /// fails at once. Otherwise one branch is chosen by system name substring or DoorSystem
        /// type, in the order Swing, Bypass, Pocket or barn, bifold, then Existing or Custom. A
        /// system that matches none of them passes once the first two checks pass.
        /// </summary>
        public bool CheckIfDoorSpecified()
        {
            bool isSpecified = true;

            // A door needs both a positive system ID and a non-empty system name; if either is
            // missing it stores and returns false before any branch runs.
            if (systemId <= 0 || system == null || system.Length == 0)
            {
                isSpecified = false;
                this.isSpecified = isSpecified;
                return isSpecified;
            }

            if (roomLocation == null || roomLocation.Length == 0)
            {
                isSpecified = false;
                this.isSpecified = isSpecified;
                return isSpecified;
            }

            // Built once so the later branches can test the system's type as well as its name.
            DoorSystem ds = new DoorSystem(system);
            // Swing systems need the most: family, style, core, paint and hinge count, plus a
            // glass insert for Glass families, a second paint for Entry families, and the hardware
            // item and finish.
            if (system.Contains("Swing"))
            {
                if (this.familyId <= 0 || this.styleId <= 0 || this.coreId <= 0
                    || this.paintId <= 0 || this.familyId <= 0 || this.hingesPerDoor <= 0)
                {
                    isSpecified = false;
                }

                if (this.family != null && this.family.Contains("Glass") && this.glassInsertId <= 0)
                {
                    isSpecified = false;
                }
                if (this.family != null && this.family.Contains("Entry") && this.secondPaintId <= 0)
                {
                    isSpecified = false;
                }

                // Function, handing and rosette IDs count only when the hardware reports having
                // them. For example, with hardwareHasHanding true and hardwareHandingId 0, the
                // door is not specified even when every other ID is set.
                if (this.hardwareId <= 0 || this.hardwareFinishId <= 0)
                {
                    isSpecified = false;
                }
                else if (hardwareHasFunction && this.hardwareFunctionId <= 0)
                {
                    isSpecified = false;
                }
                else if (hardwareHasHanding && this.hardwareHandingId <= 0)
                {
                    isSpecified = false;
                }
                else if (hardwareHasRosette && this.hardwareRosetteId <= 0)
                {
                    isSpecified = false;
                }
            }
            else if (system.Contains("Bypass"))
            {
                // Bypass, pocket, barn, bifold, Existing and Custom systems all require the same
                // six IDs. Hinge count and hardware sub-options are not checked for them.
                if (this.familyId <= 0 || this.styleId <= 0 || this.hardwareId <= 0 || this.hardwareFinishId <= 0
                    || this.paintId <= 0 || this.coreId <= 0)
                {
                    isSpecified = false;
                }

            }
            else if (system.Contains("Pocket") || ds.Type == DoorSystemType.BarnDoor)
            {
                if (this.familyId <= 0 || this.styleId <= 0 || this.hardwareId <= 0 || this.hardwareFinishId <= 0
                    || this.paintId <= 0 || this.coreId <= 0)
                {
                    isSpecified = false;
                }

            }
            else if (ds.Type == DoorSystemType.SingleBifold || ds.Type == DoorSystemType.DoubleBifold)
            {
                if (this.familyId <= 0 || this.styleId <= 0 || this.hardwareId <= 0 || this.hardwareFinishId <= 0
                    || this.paintId <= 0 || this.coreId <= 0)
                {
                    isSpecified = false;
                }

            }
            else if (system.Contains("Existing") || system.Contains("Custom"))
            {
                if (this.familyId <= 0 || this.styleId <= 0 || this.hardwareId <= 0 || this.hardwareFinishId <= 0
                    || this.paintId <= 0 || this.coreId <= 0)
                {
                    isSpecified = false;
                }
                else
                {
                    // For Existing and Custom systems, a complete specification also marks the
                    // door measured and valid. These writes go straight to the fields and skip the
                    // property setters, so InvalidMeasureReason keeps whatever text it held.
                    this.isMeasured = true;
                    this.isMeasureValid = true;
                }
            }

            // The branches can only clear the flag, so the result is true exactly when no check in
            // the chosen branch failed.
            this.isSpecified = isSpecified;
            return isSpecified;
        }

        /// <summary>
        /// Removes hinge items that were added automatically and leaves hand-added hinges and all
        /// other hardware in place. The hinge test is a case-sensitive substring match on "Hinge".
        /// Matches are gathered first and removed afterward, because removing while walking the
        /// list by index would shift the later items and skip one.
        /// </summary>
        public void RemoveHingeHardware()
        {
            ArrayList removables = new ArrayList();
            for (int i = 0; i < extraHardware.Count; i++)
            {
                ExtraHardware curEh = (ExtraHardware)extraHardware[i];
                bool isHingeHardware = curEh.Name.Contains("Hinge");
                bool isAutoHardware = curEh.AddedAutomatically;
                if (isHingeHardware && isAutoHardware)
                {
                    removables.Add(curEh);
                }
            }

            foreach (ExtraHardware eh in removables)
            {
                this.extraHardware.Remove(eh);
            }
        }

        /// <summary>
        /// Rebuilds the automatic hinge entries. It first strips entries flagged
        /// AddedAutomatically, as RemoveHingeHardware does, then works out hinge counts in one of
        /// three cases and asks DataLayer for each hinge.
        /// </summary>
        public void UpdateHingeHardware()
        {
            ArrayList removables = new ArrayList();
            for (int i = 0; i < extraHardware.Count; i++)
            {
                ExtraHardware curEh = (ExtraHardware)extraHardware[i];
                bool isHingeHardware = curEh.Name.Contains("Hinge");
                bool isAutoHardware = curEh.AddedAutomatically;
                if (isHingeHardware && isAutoHardware)
                {
                    removables.Add(curEh);
                }
            }

            foreach (ExtraHardware eh in removables)
            {
                this.extraHardware.Remove(eh);
            }

            int standardHinges = 0;
            int matchingHinges = 0;
            int standardSpringHinges = 0;
            int matchingSpringHinges = 0;
            int standardPrehungHinges = 0;
            int matchingPrehungHinges = 0;

            // A stored count of 0 falls back to the NumDoors getter, and the derived value is
            // written into numDoors so later calls reuse it. An unrecognised system still gives 0,
            // which means no hinges outside the fire door case.
            if (numDoors == 0)
            {
                numDoors = this.NumDoors;
            }

            // Fire doors are detected from the lowercased core name, not the system, by "fire
            // door" or "prehung fire". This test runs first, so a fire core on a prehung system
            // takes the fire branch.
            bool isFireDoor = core != null
                && (core.ToLower().Contains("fire door") || core.ToLower().Contains("prehung fire"));

            if (isFireDoor)
            {
                // We should only have two spring hinges on this lock and we should exchange a hinge 
                // for the spring hinges on the lock side of the door.

                if (HingesMatchLockset)
                {
                    // Counts in this branch are per door and not multiplied by numDoors. For
                    // example, HingesPerDoor 3 with matching on gives 2 matching spring hinges and
                    // 1 matching hinge. HingesPerDoor 1 gives a count of -1, which adds nothing.
                    matchingSpringHinges = Door.NUM_MATCHING_SPRING_HINGES;
                    matchingHinges = (hingesPerDoor - matchingSpringHinges);
                }
                else
                {
                    standardSpringHinges = Door.NUM_STANDARD_SPRING_HINGES;
                    standardHinges = (hingesPerDoor - standardSpringHinges);
                }
            }
            else if (system != null && system.Contains("Prehung"))
            {
                // For example, a two-door prehung system with 3 hinges per door gives 6 hinges,
                // all matching or all standard.
                int prehungHinges = numDoors * this.hingesPerDoor;
                if (HingesMatchLockset)
                {
                    matchingPrehungHinges = prehungHinges;
                }
                else
                {
                    standardPrehungHinges = prehungHinges;
                }
            }
            else
            {
                // Every other system uses the same product; for example, 1 door times 3 hinges
                // gives 3.
                int totalHinges = numDoors * hingesPerDoor;
                if (HingesMatchLockset)
                {
                    matchingHinges = totalHinges;
                }
                else
                {
                    standardHinges = totalHinges;
                }
            }

            // Each call adds its count of items in this order, so spring hinges come before plain
            // ones in the list, and a count of 0 adds nothing. Prehung counts use the same plain
            // hinge lookups as the other systems.
            AddStandardSpringHingeExtraHardware(standardSpringHinges);
            AddMatchingSpringHingeExtraHardware(matchingSpringHinges);
            AddStandardHingeExtraHardware(standardHinges);
            AddMatchingHingeExtraHardware(matchingHinges);
            AddStandardHingeExtraHardware(standardPrehungHinges);
            AddMatchingHingeExtraHardware(matchingPrehungHinges);
        }

        /// <summary>
        /// Does one DataLayer lookup per hinge with the system name, finish ID and hinge size. A
        /// null result is skipped, so the list can end up with fewer items than requested.
        /// </summary>
        private void AddStandardSpringHingeExtraHardware(int numStandardSpringHinges)
        {
            for (int i = 0; i < numStandardSpringHinges; i++)
            {
                ExtraHardware standardSpringHinge = DataLayer.GetInstance().GetStandardSpringHingeHardware(this.system, this.hardwareFinishId, this.hingeSize);
                if (standardSpringHinge != null)
                {
                    AddExtraHardware(standardSpringHinge);
                }
            }
        }

        /// <summary>
        /// Same per-hinge pattern, using the matching spring hinge lookup.
        /// </summary>
        private void AddMatchingSpringHingeExtraHardware(int numMatchingSpringHinges)
        {
            for (int i = 0; i < numMatchingSpringHinges; i++)
            {
                ExtraHardware matchingSpringHinge = DataLayer.GetInstance().GetMatchingSpringHingeHardware(this.system, this.hardwareFinishId, this.hingeSize);
                if (matchingSpringHinge != null)
                {
                    AddExtraHardware(matchingSpringHinge);
                }
            }
        }

        /// <summary>
        /// Same per-hinge pattern, using the standard hinge lookup. It is called for both ordinary
        /// and prehung standard counts.
        /// </summary>
        private void AddStandardHingeExtraHardware(int numStandardHinges)
        {
            for (int i = 0; i < numStandardHinges; i++)
            {
                ExtraHardware standardHinge = DataLayer.GetInstance().GetStandardHingeHardware(this.system, this.hardwareFinishId, this.hingeSize);
                if (standardHinge != null)
                {
                    AddExtraHardware(standardHinge);
                }
            }
        }

        /// <summary>
        /// Same per-hinge pattern, using the matching hinge lookup. It is called for both ordinary
        /// and prehung matching counts.
        /// </summary>
        private void AddMatchingHingeExtraHardware(int numMatchingHinges)
        {
            for (int i = 0; i < numMatchingHinges; i++)
            {
                ExtraHardware matchingHinge = DataLayer.GetInstance().GetMatchingHingeHardware(this.system, this.hardwareFinishId, this.hingeSize);
                if (matchingHinge != null)
                {
                    AddExtraHardware(matchingHinge);
                }
            }
        }

        /// <summary>
        /// Copies only hinge radius, size and count, handle backset, the reveal text and shorten.
        /// Thickness is set to standard instead of copied, and catalog choices, prices and
        /// measurements stay as they were.
        /// </summary>
        public void CopySpecsFrom(Door otherDoor)
        {
            this.HingeRadius = otherDoor.HingeRadius;
            this.HingeSize = otherDoor.HingeSize;
            this.HingesPerDoor = otherDoor.HingesPerDoor;
            this.HandleBackset = otherDoor.HandleBackset;
            this.Reveal = otherDoor.Reveal;
            this.Shorten = otherDoor.Shorten;
            this.Thickness = Door.STD_DOOR_THICKNESS;
        }

        /// <summary>
        /// Makes a new, unmeasured door on the same job with the same catalog choices and several
        /// of the same prices. Backset, hinge radius, hinge count, hinge size and shorten prefer
        /// the job defaults and fall back to this door's values. Extra hardware, measurements,
        /// room, opening number, notes and the override flags are not carried over.
        /// </summary>
        public Door Clone()
        {
            Door d = new Door(this.parentJob);

            if (this.parentJob.Defaults != null && this.parentJob.Defaults.HingeBackset != null && this.parentJob.Defaults.HingeBackset.Length > 0)
            {
                d.Backset = this.parentJob.Defaults.HingeBackset;
            }
            else
            {
                d.Backset = this.Backset;
            }

            d.Core = this.Core;
            d.DoorPrice = this.DoorPrice;
            d.Hardware = this.Hardware;
            d.HardwareHandle = this.HardwareHandle;
            // Reads the handle finish field directly; the HardwareFinish property is backed by the
            // same field.
            d.HardwareFinish = this.hardwareHandleFinish;
            d.HardwareHinge = this.HardwareHinge;
            d.HardwareHingeFinish = this.HardwareHingeFinish;
            d.HardwareHandleFunction = this.HardwareHandleFunction;
            d.HardwareHandleRosette = this.HardwareHandleRosette;
            d.HardwarePrice = this.HardwarePrice;

            if (this.parentJob.Defaults != null && this.parentJob.Defaults.HingeRadius != null && this.parentJob.Defaults.HingeRadius.Length > 0)
            {
                d.HingeRadius = this.parentJob.Defaults.HingeRadius;
            }
            else
            {
                d.HingeRadius = this.HingeRadius;
            }

            if (this.parentJob.Defaults != null && this.parentJob.Defaults.HingeQuantity > 0)
            {
                d.HingesPerDoor = this.parentJob.Defaults.HingeQuantity;
            }
            else
            {
                d.HingesPerDoor = this.HingesPerDoor;
            }

            // Handle backset is copied only for a known non-entry family. For an entry family or a
            // null family, the copy keeps the 0 it got from the constructor.
            if (this.Family != null && !this.Family.ToLower().Contains("entry"))
            {
                d.HandleBackset = this.HandleBackset;
            }

            d.JobId = this.JobId;
            // The copy starts unmeasured, with an empty lockset boring and a new measurements
            // object, so its bottom reveals read 0 until it is measured.
            d.LocksetBoring = "";
            d.IsMeasured = false;
            d.Measurements = new DoorMeasurements();
            d.Paint = this.Paint;
            d.PoNumber = this.PoNumber;
            d.Reveal = this.Reveal;

            if (this.parentJob.Defaults != null && this.parentJob.Defaults.FloorReveal > -1.0)
            {
                d.Shorten = this.parentJob.Defaults.FloorReveal;
            }
            else
            {
                d.Shorten = this.Shorten;
            }

            // Style is assigned while d.styleId is still 0, so the setter stores this door's
            // looked-up name. After styleId is copied below, d.Style's getter looks the name up
            // from that ID.
            d.Style = this.Style;
            d.System = this.System;
            d.Thickness = Door.STD_DOOR_THICKNESS;
            d.Family = this.Family;
            d.Core = this.Core;
            d.UnitNumber = this.UnitNumber;
            d.hingesMatchLockset = this.hingesMatchLockset;

            // Entry families get a 79.5 slab length and all others 80.0, whatever this door's own
            // length is.
            if (d.family != null && d.family.Contains("Entry"))
            {
                d.SlabLength = 79.5;
            }
            else
            {
                d.SlabLength = 80.0;
            }

            // Entry families always get LARGE_HINGE_SIZE, even when the job has a default. Other
            // families use the job default when it is above 0, or STD_HINGE_SIZE otherwise.
            if (d.family != null && d.family.Contains("Entry"))
            {
                d.HingeSize = Door.LARGE_HINGE_SIZE;
            }
            else if (this.parentJob.Defaults != null && this.parentJob.Defaults.HingeSize > 0.0)
            {
                d.HingeSize = this.parentJob.Defaults.HingeSize;
            }
            else
            {
                d.HingeSize = Door.STD_HINGE_SIZE;
            }

            // IDs are copied through the fields after the name setters have run. Texture, second
            // paint, sticking, panel and size IDs are not copied, nor are the system, labor, size,
            // function, sticking and panel prices.
            d.styleId = this.styleId;
            d.paintId = this.paintId;
            d.coreId = this.coreId;
            d.systemId = this.systemId;
            d.familyId = this.familyId;
            d.hardwareId = this.hardwareId;
            d.hardwareFinishId = this.hardwareFinishId;
            d.hardwareFunctionId = this.hardwareFunctionId;
            d.hardwareHandingId = this.hardwareHandingId;
            d.hardwareRosetteId = this.hardwareRosetteId;
            d.glassInsertId = this.glassInsertId;
            d.stylePrice = this.stylePrice;
            d.corePrice = this.corePrice;
            d.paintPrice = this.paintPrice;
            d.mainHardwarePrice = this.mainHardwarePrice;
            d.mainHardwareFinishPrice = this.mainHardwareFinishPrice;
            d.glassInsertPrice = this.glassInsertPrice;
            // Both overrides are cleared, so the copy's door and hardware prices start as plain
            // copied values.
            d.doorPriceOverride = false;
            d.hardwarePriceOverride = false;

            return d;
        }

        /// <summary>
        /// Returns 0 when there are no measurements or the door is unmeasured. Otherwise the side
        /// whose point has the larger Y gets just Shorten, and the other side gets Shorten plus the
        /// Y difference. For example, bottomLeft.Y 1.0, bottomRight.Y 1.25 and Shorten 0.625 give a
        /// left reveal of 0.875 and a right reveal of 0.625.
        /// </summary>
        public double LeftBottomReveal
        {
            get
            {
                if (Measurements == null)
                    return 0;

                if (!IsMeasured)
                    return 0;

                DoorMeasurements doorMeasures = this.Measurements;
                MeasurePoint bottomLeft = doorMeasures.GetDoorPoint(0);
                MeasurePoint bottomRight = doorMeasures.GetDoorPoint(6);

                // Equal heights take the else branch and add a difference of 0, giving just
                // Shorten.
                if (bottomLeft.Y > bottomRight.Y)
                {
                    return this.Shorten;
                }
                else
                {
                    return (bottomRight.Y - bottomLeft.Y) + this.Shorten;
                }
            }
        }

        /// <summary>
        /// Mirror of LeftBottomReveal: when the left point has the larger Y, the right side gets
        /// the difference plus Shorten. For example, bottomLeft.Y 2.0, bottomRight.Y 1.5 and
        /// Shorten 0.625 give 1.125 on the right and 0.625 on the left.
        /// </summary>
        public double RightBottomReveal
        {
            get
            {
                if (Measurements == null)
                    return 0;

                if (!IsMeasured)
                    return 0;

                DoorMeasurements doorMeasures = this.Measurements;
                MeasurePoint bottomLeft = doorMeasures.GetDoorPoint(0);
                MeasurePoint bottomRight = doorMeasures.GetDoorPoint(6);

                if (bottomLeft.Y > bottomRight.Y)
                {
                    return (bottomLeft.Y - bottomRight.Y) + this.Shorten;
                }
                else
                {
                    return this.Shorten;
                }
            }
        }

        public double RectangularLength { get; set; }

        public double RectangularWidth { get; set; }
    }
}
