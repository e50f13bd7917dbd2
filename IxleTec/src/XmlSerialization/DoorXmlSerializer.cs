/*
 * Converts door records between the Door model and a flat XML form in which most fields are child
 * elements holding their text in a Value attribute. FromXml rebuilds a full Door from such an
 * element, using the static Get...FromDom helpers to read one attribute each and turning missing
 * nodes into null, zero or a fixed default. It then resolves several names through DataLayer, adds
 * measurement points and extra hardware, and finally runs the door's own checks. FromXmlLite reads
 * only the job, slab, ID and prehung fields. ToXml goes the other way, writing fields through
 * AddNodeToDom and AddBoolNodeToDom, adding sections only for the door systems and families they
 * apply to, and returning the element's OuterXml.
 */
using System;
using System.Xml;
using IxleTec.Models;
using IxleTec.Persistence;

namespace IxleTec.XmlSerialization
{
    /// <summary>
    /// Holds no state of its own: the reading methods are static, while ToXml and its node helpers
    /// are instance methods that work on an XmlDocument created for each call.
    /// </summary>
    class DoorXmlSerializer
    {
        /// <summary>
        /// Builds a Door from the same element format as FromXml but reads only the job, slab,
        /// catalog ID and name, and prehung fields. It skips the DataLayer name lookups, prices,
        /// notes, measurements and extra hardware, and does not run the door's finish or
        /// specification checks, so those properties keep whatever the Door constructor gives them.
        /// </summary>
        public static Door FromXmlLite(XmlNode doorRootNode, Job job)
        {
            Door newDoor = new Door(job);

            // Each read uses a relative XPath to the Value attribute of a child element. A missing
            // element gives 0 for numbers and null for strings, while a present but non-numeric
            // value makes Convert throw.
            newDoor.JobId = GetLongFromDom(doorRootNode, "JobID/@Value");
            // InvoiceNumber is stored as the door's PoNumber, matching ToXml, which writes
            // ParentJob.PoNumber under that element name.
            newDoor.PoNumber = GetValueFromDom(doorRootNode, "InvoiceNumber/@Value");
            newDoor.RoomLocation = GetValueFromDom(doorRootNode, "RoomLocation/@Value");
            newDoor.OpeningNumber = GetValueFromDom(doorRootNode, "OpeningNumber/@Value");
            newDoor.UnitNumber = GetValueFromDom(doorRootNode, "UnitNumber/@Value");
            newDoor.LocksetBoring = GetValueFromDom(doorRootNode, "LocksetBoring/@Value");
            newDoor.Backset = GetValueFromDom(doorRootNode, "Backset/@Value");
            // HingesPerDoor is read as text first so that an absent node can be told apart and
            // mapped to 0 before conversion.
            string hingesPerDoor = GetValueFromDom(doorRootNode, "HingesPerDoor/@Value");

            if (hingesPerDoor != null)
                newDoor.HingesPerDoor = Convert.ToInt32(hingesPerDoor);
            else
                newDoor.HingesPerDoor = 0;
            // A missing IsMeasureValid counts as valid. Otherwise only a case-insensitive "true"
            // gives true, so the "True" written by ToXml round-trips, while any other text, such
            // as "1", gives false.
            string isMeasureValid = GetValueFromDom(doorRootNode, "IsMeasureValid/@Value");
            if (isMeasureValid == null)
                newDoor.IsMeasureValid = true;
            else if (isMeasureValid.ToLower() == "true")
                newDoor.IsMeasureValid = true;
            else
                newDoor.IsMeasureValid = false;

            // Slab Info
            newDoor.Swing = GetValueFromDom(doorRootNode, "Swing/@Value");
            newDoor.HingeRadius = GetValueFromDom(doorRootNode, "HingeRadius/@Value");
            newDoor.SlabWidth = GetDoubleFromDom(doorRootNode, "Width/@Value");
            newDoor.SlabLength = GetDoubleFromDom(doorRootNode, "Length/@Value");
            newDoor.PocketLatchLocation = GetDoubleFromDom(doorRootNode, "PocketLatchLocation/@Value");
            newDoor.Thickness = GetDoubleFromDom(doorRootNode, "Thickness/@Value");
            newDoor.Paint = GetValueFromDom(doorRootNode, "Paint/@Value");

            newDoor.StyleID = GetIntFromDom(doorRootNode, "StyleID/@Value");
            newDoor.PaintID = GetIntFromDom(doorRootNode, "PaintID/@Value");
            newDoor.GlassInsertID = GetIntFromDom(doorRootNode, "GlassInsertID/@Value");
            newDoor.CoreID = GetIntFromDom(doorRootNode, "CoreID/@Value");
            newDoor.FamilyID = GetIntFromDom(doorRootNode, "FamilyID/@Value");
            newDoor.SystemID = GetIntFromDom(doorRootNode, "SystemID/@Value");
            newDoor.SizeID = GetIntFromDom(doorRootNode, "SizeID/@Value");
            newDoor.HardwareID = GetIntFromDom(doorRootNode, "HardwareID/@Value");
            newDoor.HardwareFinishID = GetIntFromDom(doorRootNode, "HardwareFinishID/@Value");
            newDoor.HardwareFunctionID = GetIntFromDom(doorRootNode, "HardwareFunctionID/@Value");
            newDoor.HardwareHandingID = GetIntFromDom(doorRootNode, "HardwareHandingID/@Value");
            newDoor.HardwareRosetteID = GetIntFromDom(doorRootNode, "HardwareRosetteID/@Value");

            // Unlike FromXml, these names are kept exactly as stored in the XML rather than being
            // replaced by DataLayer lookups.
            newDoor.System = GetValueFromDom(doorRootNode, "DoorSystem/@Value");
            newDoor.Style = GetValueFromDom(doorRootNode, "DoorStyle/@Value");
            newDoor.Hardware = GetValueFromDom(doorRootNode, "Hardware/@Value");
            newDoor.HardwareFinish = GetValueFromDom(doorRootNode, "HardwareFinish/@Value");
            newDoor.HardwareHandleFunction = GetValueFromDom(doorRootNode, "HardwareFunction/@Value");
            newDoor.HardwareHandleRosette = GetValueFromDom(doorRootNode, "HardwareRosette/@Value");
            newDoor.Core = GetValueFromDom(doorRootNode, "Core/@Value");
            newDoor.Family = GetValueFromDom(doorRootNode, "Family/@Value");
            // Prehung info
            newDoor.WeatherStripping = GetValueFromDom(doorRootNode, "WeatherStripping/@Value");
            newDoor.SillFinish = GetValueFromDom(doorRootNode, "SillFinish/@Value");
            newDoor.PrehungOpenDirection = GetValueFromDom(doorRootNode, "PrehungOpenDir/@Value");

            return newDoor;
        }

        /// <summary>
        /// Rebuilds a complete Door from an element in the format ToXml writes. Fields are read in
        /// groups: job data, slab and catalog data, DataLayer name lookups, prices and flags,
        /// bypass, prehung and entry data, sticking and panel, then measurement points and extra
        /// hardware. A numeric value that is present but unparsable throws, as does a Hardware
        /// entry missing one of its mandatory attributes.
        /// </summary>
        public static Door FromXml(XmlNode doorRootNode, Job job)
        {
            Door newDoor = new Door(job);

            // Adding Job information
            newDoor.JobId = GetLongFromDom(doorRootNode, "JobID/@Value");
            newDoor.PoNumber = GetValueFromDom(doorRootNode, "InvoiceNumber/@Value");
            newDoor.RoomLocation = GetValueFromDom(doorRootNode, "RoomLocation/@Value");
            newDoor.OpeningNumber = GetValueFromDom(doorRootNode, "OpeningNumber/@Value");
            newDoor.UnitNumber = GetValueFromDom(doorRootNode, "UnitNumber/@Value");
            newDoor.LocksetBoring = GetValueFromDom(doorRootNode, "LocksetBoring/@Value");
            newDoor.Backset = GetValueFromDom(doorRootNode, "Backset/@Value");
            string hingesPerDoor = GetValueFromDom(doorRootNode, "HingesPerDoor/@Value");
            string isMeasureValid = GetValueFromDom(doorRootNode, "IsMeasureValid/@Value");
            if (isMeasureValid == null)
                newDoor.IsMeasureValid = true;
            else if (isMeasureValid.ToLower() == "true")
                newDoor.IsMeasureValid = true;
            else
                newDoor.IsMeasureValid = false;
            // A missing HingesPerDoor becomes 0. The same element is read and assigned again
            // further down.
            if (hingesPerDoor != null)
                newDoor.HingesPerDoor = Convert.ToInt32(hingesPerDoor);
            else
                newDoor.HingesPerDoor = 0;
            // End of job

            newDoor.Shorten = GetDoubleFromDom(doorRootNode, "Shorten/@Value");
            newDoor.HingeSize = GetDoubleFromDom(doorRootNode, "HingeSize/@Value");
            newDoor.Reveal = GetValueFromDom(doorRootNode, "Reveal/@Value");
            newDoor.Swing = GetValueFromDom(doorRootNode, "Swing/@Value");
            newDoor.HingeRadius = GetValueFromDom(doorRootNode, "HingeRadius/@Value");
            newDoor.SlabWidth = GetDoubleFromDom(doorRootNode, "Width/@Value");
            newDoor.SlabLength = GetDoubleFromDom(doorRootNode, "Length/@Value");
            newDoor.PocketLatchLocation = GetDoubleFromDom(doorRootNode, "PocketLatchLocation/@Value");
            newDoor.Thickness = GetDoubleFromDom(doorRootNode, "Thickness/@Value");
            newDoor.Paint = GetValueFromDom(doorRootNode, "Paint/@Value");

            newDoor.StyleID = GetIntFromDom(doorRootNode, "StyleID/@Value");
            newDoor.PaintID = GetIntFromDom(doorRootNode, "PaintID/@Value");
            newDoor.GlassInsertID = GetIntFromDom(doorRootNode, "GlassInsertID/@Value");
            newDoor.CoreID = GetIntFromDom(doorRootNode, "CoreID/@Value");
            newDoor.FamilyID = GetIntFromDom(doorRootNode, "FamilyID/@Value");
            newDoor.SystemID = GetIntFromDom(doorRootNode, "SystemID/@Value");
            newDoor.SizeID = GetIntFromDom(doorRootNode, "SizeID/@Value");

            newDoor.HardwareID = GetIntFromDom(doorRootNode, "HardwareID/@Value");
            newDoor.HardwareFinishID = GetIntFromDom(doorRootNode, "HardwareFinishID/@Value");
            newDoor.HardwareFunctionID = GetIntFromDom(doorRootNode, "HardwareFunctionID/@Value");
            newDoor.HardwareHandingID = GetIntFromDom(doorRootNode, "HardwareHandingID/@Value");
            newDoor.HardwareRosetteID = GetIntFromDom(doorRootNode, "HardwareRosetteID/@Value");

            newDoor.System = GetValueFromDom(doorRootNode, "DoorSystem/@Value");
            newDoor.Style = GetValueFromDom(doorRootNode, "DoorStyle/@Value");
            newDoor.Hardware = GetValueFromDom(doorRootNode, "Hardware/@Value");
            newDoor.HardwareFinish = GetValueFromDom(doorRootNode, "HardwareFinish/@Value");
            newDoor.HardwareHandleFunction = GetValueFromDom(doorRootNode, "HardwareFunction/@Value");
            newDoor.HardwareHandleRosette = GetValueFromDom(doorRootNode, "HardwareRosette/@Value");
            newDoor.Core = GetValueFromDom(doorRootNode, "Core/@Value");
            newDoor.Family = GetValueFromDom(doorRootNode, "Family/@Value");

            // GlassInsert is read only here; FromXmlLite leaves it unset.
            newDoor.GlassInsert = GetValueFromDom(doorRootNode, "GlassInsert/@Value");
            newDoor.WeatherStripping = GetValueFromDom(doorRootNode, "WeatherStripping/@Value");
            newDoor.SillFinish = GetValueFromDom(doorRootNode, "SillFinish/@Value");
            newDoor.PrehungOpenDirection = GetValueFromDom(doorRootNode, "PrehungOpenDir/@Value");

            // Closet heights are read here, before the closet rule below may fill
            // ClosetOpeningHeight from the slab length.
            newDoor.ClosetOpeningHeight = GetDoubleFromDom(doorRootNode, "ClosetOpeningHeight/@Value");
            newDoor.ClosetDoorHeight = GetDoubleFromDom(doorRootNode, "ClosetDoorHeight/@Value");

            // Find all the DB names based on the IDs
            DataLayer dl = DataLayer.GetInstance();
            // These lookups run after the IDs are read and overwrite the Style, System, Paint,
            // Hardware and Core text read above with the names DataLayer returns for each ID, so
            // for these five the stored text is not what ends up on the door.
            newDoor.Style = dl.GetNameFromId("Style", newDoor.StyleID);
            newDoor.System = dl.GetNameFromId("System", newDoor.SystemID);
            newDoor.Paint = dl.GetNameFromId("Paint", newDoor.PaintID);
            newDoor.Hardware = dl.GetNameFromId("Hardware", newDoor.HardwareID);
            newDoor.Core = dl.GetNameFromId("Core", newDoor.CoreID);

            // Set closet c heights = length
            DoorSystem ds = new DoorSystem(newDoor.System);

            // The DoorSystem is built from the looked-up System name, so its Type reflects the
            // DataLayer result. When the family contains "Bypass" or the system is a single or
            // double bifold, a zero or missing closet opening height is filled from the slab
            // length: SlabLength 80 with no ClosetOpeningHeight element gives 80, while a stored
            // 82 is kept. A null Family skips this rule entirely, even for bifold systems.
            if (newDoor.Family != null)
            {
                if (newDoor.Family.Contains("Bypass")
                    || (ds.Type == DoorSystemType.SingleBifold)
                    || (ds.Type == DoorSystemType.DoubleBifold))
                {
                    if (newDoor.ClosetOpeningHeight == 0)
                    {
                        newDoor.ClosetOpeningHeight = newDoor.SlabLength;
                    }
                }
            }

            // Adding price information
            newDoor.StylePrice = (decimal)GetDoubleFromDom(doorRootNode, "StylePrice/@Value");
            // Prices are parsed as double and cast to decimal, and a missing element gives 0.
            newDoor.CorePrice = (decimal)GetDoubleFromDom(doorRootNode, "CorePrice/@Value");
            newDoor.PaintPrice = (decimal)GetDoubleFromDom(doorRootNode, "PaintPrice/@Value");
            newDoor.GlassInsertPrice = (decimal)GetDoubleFromDom(doorRootNode, "GlassInsertPrice/@Value");
            newDoor.SystemPrice = (decimal)GetDoubleFromDom(doorRootNode, "SystemPrice/@Value");
            newDoor.SizePrice = (decimal)GetDoubleFromDom(doorRootNode, "SizePrice/@Value");
            // ApplySizePrice defaults to true when absent and is false only for the exact text
            // "0". The other flags below default to false and are true only for "1".
            newDoor.ApplySizePrice = GetBoolFromDomTrueIfNotExists(doorRootNode, "ApplySizePrice/@Value");
            newDoor.MainHardwarePrice = (decimal)GetDoubleFromDom(doorRootNode, "MainHardwarePrice/@Value");
            newDoor.MainHardwareFinishPrice = (decimal)GetDoubleFromDom(doorRootNode, "MainHardwareFinishPrice/@Value");
            newDoor.MainHardwareFunctionPrice = (decimal)GetDoubleFromDom(doorRootNode, "MainHardwareFunctionPrice/@Value");
            newDoor.Notes = GetValueFromDom(doorRootNode, "Notes/@Value");
            newDoor.InstallNotes = GetValueFromDom(doorRootNode, "InstallNotes/@Value");
            newDoor.ProductionNotes = GetValueFromDom(doorRootNode, "ProductionNotes/@Value");
            newDoor.HardwareNotes = GetValueFromDom(doorRootNode, "HardwareNotes/@Value");

            // HandleBackset is read as a double, while Backset above is kept as text.
            newDoor.HandleBackset = GetDoubleFromDom(doorRootNode, "HandleBackset/@Value");
            newDoor.DoorPrice = (decimal)GetDoubleFromDom(doorRootNode, "Price/@Value");
            newDoor.HardwarePrice = (decimal)GetDoubleFromDom(doorRootNode, "HardwarePrice/@Value");
            newDoor.LaborPrice = (decimal)GetDoubleFromDom(doorRootNode, "LaborPrice/@Value");
            newDoor.DoorPriceOverride = GetBoolFromDom(doorRootNode, "PriceOverride/@Value");
            newDoor.HardwarePriceOverride = GetBoolFromDom(doorRootNode, "HardwarePriceOverride/@Value");
            newDoor.DummyHandles = GetBoolFromDom(doorRootNode, "DummyHandles/@Value");
            newDoor.FlushBolt = GetBoolFromDom(doorRootNode, "FlushBolt/@Value");
            newDoor.BallCatches = GetBoolFromDom(doorRootNode, "BallCatches/@Value");
            newDoor.Tastragal = GetBoolFromDom(doorRootNode, "Tastragal/@Value");
            newDoor.HingesMatchLockset = GetBoolFromDom(doorRootNode, "HingesMatchLockset/@Value");

            // Bypass stuff
            newDoor.Pull = GetValueFromDom(doorRootNode, "Pull/@Value");
            newDoor.Track = GetValueFromDom(doorRootNode, "Track/@Value");
            // NumDoors is read for every system, but ToXml writes it only for two-door swing,
            // bypass, bifold and prehung systems, so other systems come back as 0.
            newDoor.NumDoors = GetIntFromDom(doorRootNode, "NumDoors/@Value");
            newDoor.BypassOverlap = GetDoubleFromDom(doorRootNode, "BypassOverlap/@Value");
            newDoor.BypassPerDoorWidth = GetDoubleFromDom(doorRootNode, "BypassPerDoorWidth/@Value");

            newDoor.MirrorSide = GetValueFromDom(doorRootNode, "MirrorSide/@Value");

            // End of bypass stuff

            newDoor.UseMinShorten = GetBoolFromDom(doorRootNode, "UseMinShorten/@Value");

            try
            {
                newDoor.PrehungJambWidth = GetDoubleFromDom(doorRootNode, "PrehungJambWidth/@Value");
            }
            catch
            {
                newDoor.PrehungJambWidth = 4.5625; // default value
            }

            // Stop type and jamb family stay null when absent, since ToXml writes them only for
            // prehung systems.
            newDoor.PrehungStopType = GetValueFromDom(doorRootNode, "PrehungStopType/@Value");
            newDoor.PrehungJambFamily = GetValueFromDom(doorRootNode, "PrehungJambFamily/@Value");

            // Entry stuff
            newDoor.EntryPeepHole = GetBoolFromDom(doorRootNode, "EntryPeepHole/@Value");
            // The element is named EntrySwingDirection but fills EntryGlassSwingDirection. ToXml
            // writes the same element name from that property, so the pair round-trips.
            newDoor.EntryGlassSwingDirection = GetValueFromDom(doorRootNode, "EntrySwingDirection/@Value");
            newDoor.Texture = GetValueFromDom(doorRootNode, "Texture/@Value");
            newDoor.SecondPaint = GetValueFromDom(doorRootNode, "SecondPaint/@Value");
            // TextureID and SecondPaintID are read as long, while the sticking and panel IDs below
            // use int.
            newDoor.TextureID = GetLongFromDom(doorRootNode, "TextureID/@Value");
            newDoor.SecondPaintID = GetLongFromDom(doorRootNode, "SecondPaintID/@Value");
            // end of entry stuff

            // Sticking and panel stuff
            newDoor.Sticking = GetValueFromDom(doorRootNode, "Sticking/@Value");
            newDoor.StickingID = GetIntFromDom(doorRootNode, "StickingID/@Value");
            newDoor.StickingPrice = (decimal)GetDoubleFromDom(doorRootNode, "StickingPrice/@Value");
            newDoor.Panel = GetValueFromDom(doorRootNode, "Panel/@Value");
            newDoor.PanelID = GetIntFromDom(doorRootNode, "PanelID/@Value");
            newDoor.PanelPrice = (decimal)GetDoubleFromDom(doorRootNode, "PanelPrice/@Value");
            // end of sticking and panel stuff

            newDoor.HingesPerDoor = Convert.ToInt32(GetValueFromDom(doorRootNode, "HingesPerDoor/@Value"));

            newDoor.IsOverride = GetBoolFromDom(doorRootNode, "IsOverride/@Value");
            newDoor.OverrideText = GetValueFromDom(doorRootNode, "OverrideText/@Value");

            // A fresh DoorMeasurements is always attached, so Measurements is non-null even when
            // no points follow.
            newDoor.Measurements = new DoorMeasurements();

            // IsMeasured is only ever set to true here. If neither the checker nor the DoorX1 test
            // below applies, it keeps the value the Door already had. The checker runs before any
            // measurement points are added, so it judges the door from the fields read so far.
            if (DoorMeasureStatusChecker.IsMeasured(newDoor))
                newDoor.IsMeasured = true;

            // The presence of DoorX1 marks a measured door and triggers reading exactly seven door
            // points, DoorX1/DoorY1 through DoorX7/DoorY7. Any missing pair among them is added as
            // (0, 0) rather than skipped, and every point gets a z coordinate of 0.
            if (GetValueFromDom(doorRootNode, "DoorX1/@Value") != null)
            {
                newDoor.IsMeasured = true;
                for (int i = 1; i <= 7; i++)
                {
                    double x = GetDoubleFromDom(doorRootNode, "DoorX" + i + "/@Value");
                    double y = GetDoubleFromDom(doorRootNode, "DoorY" + i + "/@Value");
                    newDoor.Measurements.AddDoorPoint(new MeasurePoint(x, y, 0));
                }

                // Hinge points have no stored count: HingeX1/HingeY1, HingeX2/HingeY2 and so on
                // are read until a pair is both zero or absent. For example, with hinges at (1.5,
                // 7) and (1.5, 40) and no third pair, two points are added and the loop stops at
                // count 3. A hinge stored at exactly (0, 0) ends the list at that position.
                int count = 1;
                MeasurePoint measurePoint = null;
                while (true)
                {
                    string hingeXName = "HingeX" + count + "/@Value";
                    string hingeYName = "HingeY" + count + "/@Value";

                    double hingeX = GetDoubleFromDom(doorRootNode, hingeXName);
                    double hingeY = GetDoubleFromDom(doorRootNode, hingeYName);
                    if (hingeX != 0 || hingeY != 0)
                    {
                        measurePoint = new MeasurePoint(hingeX, hingeY, 0);
                        newDoor.Measurements.AddHingePoint(measurePoint);
                        count++;
                    }
                    else
                    {
                        measurePoint = null;
                    }

                    if (measurePoint == null)
                        break;
                }

                #region Strike Measures

                // The number of strike points follows LocksetBoring, compared exactly and
                // case-sensitively. "None" gives 0, "Standard" and "Standard Bore" give 1, and
                // "Deadbolt" gives 2. Any other value, or null, matches no case and leaves 0, so
                // no StrikeX/StrikeY elements are read.
                int numStrikeMeasurements = 0; ;
                switch (newDoor.LocksetBoring)
                {
                    case "None":
                        numStrikeMeasurements = 0;
                        break;
                    case "Standard":
                        numStrikeMeasurements = 1;
                        break;
                    case "Standard Bore":
                        numStrikeMeasurements = 1;
                        break;
                    case "Deadbolt":
                        numStrikeMeasurements = 2;
                        break;
                }

                // Strike pairs are read as StrikeX1/StrikeY1 upward, and missing ones become (0,
                // 0) points.
                for (int strikeCounter = 1; strikeCounter <= numStrikeMeasurements; strikeCounter++)
                {
                    double strikeX = GetDoubleFromDom(doorRootNode, "StrikeX"
                                                                 + strikeCounter
                                                                 + "/@Value");
                    double strikeY = GetDoubleFromDom(doorRootNode, "StrikeY"
                                                                 + strikeCounter
                                                                 + "/@Value");
                    newDoor.Measurements.AddStrikePoint(new MeasurePoint(strikeX, strikeY, 0));
                }

                #endregion

            }

            // RawMeasures is read whether or not DoorX1 was present.
            newDoor.RawMeasures = GetValueFromDom(doorRootNode, "RawMeasures/@Value");

            // Extra hardware
            XmlNodeList hardwareItems = doorRootNode.SelectNodes("ExtraHardware/Hardware");
            // Each ExtraHardware/Hardware child carries its data as attributes on one element,
            // rather than as child elements with a Value attribute.
            if (hardwareItems != null)
            {
                foreach (XmlNode node in hardwareItems)
                {
                    // Name, HardwareID, Finish, FinishID, Type, HardwarePrice and FinishPrice are
                    // required. If any is absent, GetNamedItem returns null and the later .Value
                    // access throws, ending the whole read.
                    XmlAttributeCollection xac = node.Attributes;
                    XmlNode name = xac.GetNamedItem("Name");
                    XmlNode hardwareId = xac.GetNamedItem("HardwareID");
                    XmlNode finish = xac.GetNamedItem("Finish");
                    XmlNode finishId = xac.GetNamedItem("FinishID");
                    XmlNode type = xac.GetNamedItem("Type");
                    XmlNode hardwarePrice = xac.GetNamedItem("HardwarePrice");
                    XmlNode finishPrice = xac.GetNamedItem("FinishPrice");
                    // Defaults for the optional attributes are no function, a price of 0 and
                    // AddedAutomatically true.
                    decimal functionPrice = 0;

                    long functionId = 0;
                    string function = "";
                    bool addedAutomatically = true;
                    // The optional attributes are read in one try block, so the first missing or
                    // unparsable one stops the rest. With FunctionID present but FunctionPrice
                    // absent, functionId is kept, the price stays 0, the function name stays empty
                    // and AddedAutomatically stays true. An entry with none of them is accepted
                    // without error.
                    try
                    {
                        XmlNode funcId = xac.GetNamedItem("FunctionID");
                        XmlNode funcPrice = xac.GetNamedItem("FunctionPrice");
                        XmlNode func = xac.GetNamedItem("Function");

                        functionId = Convert.ToInt64(funcId.Value);
                        functionPrice = Convert.ToDecimal(funcPrice.Value);
                        function = func.Value;

                        addedAutomatically = Convert.ToBoolean(xac.GetNamedItem("AddedAutomatically").Value);
                    }
                    catch
                    {

                    }

                    int handingId = 0;
                    
                    // HandingID is optional; an absent attribute or bad text leaves 0.
                    try
                    {
                        handingId = Convert.ToInt32(xac.GetNamedItem("HandingID").Value);
                    }
                    catch
                    {
                    }

                    long rosetteId = 0;
                    string rosetteName = "";
                    // RosetteID is parsed as Int32 and widened to long. If that parse fails,
                    // RosetteName is not read either, while a valid ID with a missing RosetteName
                    // keeps the ID with an empty name.
                    try
                    {
                        rosetteId = Convert.ToInt32(xac.GetNamedItem("RosetteID").Value);
                        rosetteName = xac.GetNamedItem("RosetteName").Value;
                    }
                    catch
                    {
                    }

                    // Required numbers are parsed through Convert under the current culture,
                    // matching the culture-dependent ToString calls in CreateHardwareNode.
                    long dbHardwareId = Convert.ToInt64(hardwareId.Value);
                    long dbFinishId = Convert.ToInt64(finishId.Value);
                    decimal dbHardwarePrice = Convert.ToDecimal(hardwarePrice.Value);
                    decimal dbFinishPrice = Convert.ToDecimal(finishPrice.Value);

                    // Display name
                    string displayName = "";
                    // With a function and a rosette, the values "Passage", "Lever", "Round" and
                    // "Chrome" give "Passage Lever (Round, Chrome)". With a function but rosette
                    // ID 0, they give "Passage Lever (Chrome)". With function ID 0, the result is
                    // just "Lever (Chrome)", even if a function name was read.
                    if (functionId > 0)
                    {
                        if (rosetteId > 0)
                            displayName = function + " " + name.Value + " (" + rosetteName + ", " + finish.Value + ")";
                        else
                        {
                            displayName = function + " " + name.Value + " (" + finish.Value + ")";
                        }
                    }
                    else
                    {
                        displayName = name.Value + " (" + finish.Value + ")";
                    }
                    // The display name is rebuilt on every load and not written by
                    // CreateHardwareNode, so changing the format above changes how all saved
                    // hardware is shown.
                    ExtraHardware hw = new ExtraHardware(displayName, name.Value, dbHardwareId, type.Value,
                                                         dbHardwarePrice, finish.Value, dbFinishId, dbFinishPrice, function, functionId, functionPrice, handingId, rosetteId, rosetteName, addedAutomatically);
                    newDoor.ExtraHardware.Add(hw);
                }
            }
            // End of extra hardware

            newDoor.CheckIfDoorFinished();
            // Both door checks run only after every field, measurement and extra hardware entry is
            // in place.
            newDoor.CheckIfDoorSpecified();
            return newDoor;
        }

        static string GetValueFromDom(XmlNode rootNode, string xpath)
        {
            string returnValue = null;
            XmlNode tmpNode = rootNode.SelectSingleNode(xpath);
            if (tmpNode != null)
            {
              returnValue = tmpNode.Value.ToString();
            }
            return returnValue;
        }

        /// <summary>
        /// Converts the selected node's value with Convert.ToInt64 and returns 0 when the node is
        /// missing. Text that is not an integer throws FormatException, and values beyond the long
        /// range throw OverflowException.
        /// </summary>
        static long GetLongFromDom(XmlNode rootNode, string xpath)
        {
            long returnValue = 0;
            XmlNode tmpNode = rootNode.SelectSingleNode(xpath);
            if (tmpNode != null)
            {
                returnValue = Convert.ToInt64(tmpNode.Value);
            }
            return returnValue;
        }

        /// <summary>
        /// Same as GetLongFromDom but for Int32: "3000000000" throws OverflowException, and a
        /// decimal such as "2.5" throws FormatException.
        /// </summary>
        static int GetIntFromDom(XmlNode rootNode, string xpath)
        {

            int returnValue = 0;
            XmlNode tmpNode = rootNode.SelectSingleNode(xpath);
            if (tmpNode != null)
            {
                returnValue = Convert.ToInt32(tmpNode.Value);
            }
            return returnValue;
        }

        /// <summary>
        /// Only the exact text "1" yields true. A missing node, "0", "true" or "True" all give
        /// false, so flags must be written by AddBoolNodeToDom to round-trip.
        /// </summary>
        static bool GetBoolFromDom(XmlNode rootNode, string xpath)
        {
            bool returnValue = false;
            XmlNode tmpNode = rootNode.SelectSingleNode(xpath);
            if (tmpNode != null)
            {
                if (tmpNode.Value.ToString() == "1")
                {
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Mirror image of GetBoolFromDom for settings that default on: a missing node, or any text
        /// except the exact "0", gives true.
        /// </summary>
        static bool GetBoolFromDomTrueIfNotExists(XmlNode rootNode, string xpath)
        {
            bool returnValue = true;
            XmlNode tmpNode = rootNode.SelectSingleNode(xpath);
            if (tmpNode != null)
            {
                if (tmpNode.Value.ToString() == "0")
                {
                    returnValue = false;
                }
            }
            return returnValue;
        }

        static double GetDoubleFromDom(XmlNode rootNode, string xpath)
        {
            double returnValue = 0;
            XmlNode tmpNode = rootNode.SelectSingleNode(xpath);
            if (tmpNode != null)
            {
                returnValue = Convert.ToDouble(tmpNode.Value);
            }
            return returnValue;
        }

        /// <summary>
        /// Writes the door as an "Item" element and returns its OuterXml. The element is never
        /// attached to the XmlDocument, which serves only to create nodes. Customer and store data
        /// come from the parent job and ConfigSettings, the date is today's, and several groups are
        /// written only when the System or Family text matches, so the output depends on those
        /// strings exactly as spelled.
        /// </summary>
        public string ToXml(Door door)
        {
            XmlDocument dom = new XmlDocument();
            XmlNode rootNode = dom.CreateElement("Item");
           
            // Extra hardware
            XmlNode extraHardware = dom.CreateElement("ExtraHardware");                      

            // Adding Job information
            string fullName = door.ParentJob.CustomerLastName + "," + door.ParentJob.CustomerFirstName;

            // door.ParentJob must be set. Its Id, name, PoNumber and contact fields go into the
            // job part of the element, with the name joined as last name, comma, first name.
            AddNodeToDom(dom, rootNode, "JobID", door.ParentJob.Id.ToString());
            AddNodeToDom(dom, rootNode, "Customer", fullName);
            // The date is today's short date in the current culture, taken at the moment of
            // writing.
            AddNodeToDom(dom, rootNode, "Date", DateTime.Today.ToShortDateString());
            AddNodeToDom(dom, rootNode, "InvoiceNumber", door.ParentJob.PoNumber);
            AddNodeToDom(dom, rootNode, "ContactInfo", "Measurer");

            // StoreNumber falls back to "0" when no JambScanUser is configured, so the element is
            // always present.
            if (ConfigSettings.JambScanUser != null)
            {
                string storeId = ConfigSettings.JambScanUser.StoreID.ToString();
                AddNodeToDom(dom, rootNode, "StoreNumber", storeId);
            }
            else
            {
                AddNodeToDom(dom, rootNode, "StoreNumber", "0");
            }

            // Store the valid measure
            if (door.IsMeasureValid)
                AddNodeToDom(dom, rootNode, "IsMeasureValid", "True");
            else
                AddNodeToDom(dom, rootNode, "IsMeasureValid", "False");

            // Null string fields are skipped by AddNodeToDom, so their elements are omitted rather
            // than written empty.
            AddNodeToDom(dom, rootNode, "Phone", door.ParentJob.CustomerPhone);
            AddNodeToDom(dom, rootNode, "Phone2", door.ParentJob.CustomerPhone2);
            AddNodeToDom(dom, rootNode, "Street", door.ParentJob.CustomerAddress);
            AddNodeToDom(dom, rootNode, "Street2", door.ParentJob.CustomerAddress2);
            AddNodeToDom(dom, rootNode, "City", door.ParentJob.CustomerCity);
            AddNodeToDom(dom, rootNode, "Zip", door.ParentJob.CustomerZip);
            AddNodeToDom(dom, rootNode, "State", door.ParentJob.CustomerState);
            AddNodeToDom(dom, rootNode, "Email", door.ParentJob.CustomerEmail);
            AddNodeToDom(dom, rootNode, "RoomLocation", door.RoomLocation);
            AddNodeToDom(dom, rootNode, "OpeningNumber", door.OpeningNumber);
            AddNodeToDom(dom, rootNode, "UnitNumber", door.UnitNumber);
            AddNodeToDom(dom, rootNode, "LocksetBoring", door.LocksetBoring);
            AddNodeToDom(dom, rootNode, "DoorStyle", door.Style);
            AddNodeToDom(dom, rootNode, "Backset", door.Backset);
            // Numbers are written with the current culture's ToString, and FromXml reads them back
            // with Convert under the current culture.
            AddNodeToDom(dom, rootNode, "HingesPerDoor", door.HingesPerDoor.ToString());
            AddNodeToDom(dom, rootNode, "Shorten", door.Shorten.ToString());
            AddNodeToDom(dom, rootNode, "HingeSize", door.HingeSize.ToString());
            AddNodeToDom(dom, rootNode, "Reveal", door.Reveal);
            // End of job info

            // Slab info
            AddNodeToDom(dom, rootNode, "DoorSystem", door.System);
            AddNodeToDom(dom, rootNode, "Swing", door.Swing);
            AddNodeToDom(dom, rootNode, "HingeRadius", door.HingeRadius);
            AddNodeToDom(dom, rootNode, "Width", door.SlabWidth.ToString());
            AddNodeToDom(dom, rootNode, "Length", door.SlabLength.ToString());
            AddNodeToDom(dom, rootNode, "PocketLatchLocation", door.PocketLatchLocation.ToString());
            AddNodeToDom(dom, rootNode, "Thickness", door.Thickness.ToString());
            AddNodeToDom(dom, rootNode, "Family", door.Family);
            AddNodeToDom(dom, rootNode, "Paint", door.Paint);
            AddNodeToDom(dom, rootNode, "GlassInsert", door.GlassInsert);
            AddNodeToDom(dom, rootNode, "HandleBackset", door.HandleBackset.ToString());
            AddNodeToDom(dom, rootNode, "Notes", door.Notes);
            AddNodeToDom(dom, rootNode, "InstallNotes", door.InstallNotes);
            AddNodeToDom(dom, rootNode, "ProductionNotes", door.ProductionNotes);
            AddNodeToDom(dom, rootNode, "HardwareNotes", door.HardwareNotes);
            // ExtraInfo is a fixed "1", and FromXml does not read it back.
            AddNodeToDom(dom, rootNode, "ExtraInfo", "1");
            // end of slab info

            AddNodeToDom(dom, rootNode, "Price", door.DoorPrice.ToString());
            AddNodeToDom(dom, rootNode, "HardwarePrice", door.HardwarePrice.ToString());
            AddNodeToDom(dom, rootNode, "LaborPrice", door.LaborPrice.ToString());

            // Flags go through AddBoolNodeToDom, which always writes "1" or "0", even for false,
            // unlike string fields, which vanish when null.
            AddBoolNodeToDom(dom, rootNode, "PriceOverride", door.DoorPriceOverride);
            AddBoolNodeToDom(dom, rootNode, "HardwarePriceOverride", door.HardwarePriceOverride);
            AddNodeToDom(dom, rootNode, "StylePrice", door.StylePrice.ToString());
            AddNodeToDom(dom, rootNode, "CorePrice", door.CorePrice.ToString());
            AddNodeToDom(dom, rootNode, "PaintPrice", door.PaintPrice.ToString());
            AddNodeToDom(dom, rootNode, "SystemPrice", door.SystemPrice.ToString());
            AddNodeToDom(dom, rootNode, "SizePrice", door.SizePrice.ToString());
            AddBoolNodeToDom(dom, rootNode, "ApplySizePrice", door.ApplySizePrice);
            AddNodeToDom(dom, rootNode, "GlassInsertPrice", door.GlassInsertPrice.ToString());
            AddNodeToDom(dom, rootNode, "MainHardwarePrice", door.MainHardwarePrice.ToString());
            string mainHardwareFinishPrice = door.MainHardwareFinishPrice.ToString();
            AddNodeToDom(dom, rootNode, "MainHardwareFinishPrice", mainHardwareFinishPrice);
            string mainHardwareFunctionPrice = door.MainHardwareFunctionPrice.ToString();
            AddNodeToDom(dom, rootNode, "MainHardwareFunctionPrice", mainHardwareFunctionPrice);
            AddNodeToDom(dom, rootNode, "StickingPrice", door.StickingPrice.ToString());
            AddNodeToDom(dom, rootNode, "PanelPrice", door.PanelPrice.ToString());

            AddNodeToDom(dom, rootNode, "Hardware", door.Hardware);
            AddNodeToDom(dom, rootNode, "HardwareFinish", door.HardwareFinish);
            AddNodeToDom(dom, rootNode, "HardwareFunction", door.HardwareHandleFunction);
            AddNodeToDom(dom, rootNode, "HardwareRosette", door.HardwareHandleRosette);
            AddNodeToDom(dom, rootNode, "Core", door.Core);
            AddNodeToDom(dom, rootNode, "Sticking", door.Sticking);
            AddNodeToDom(dom, rootNode, "Panel", door.Panel);
            // IDs are written whatever their value, so an unset ID appears as 0.
            AddNodeToDom(dom, rootNode, "StyleID", door.StyleID.ToString());
            AddNodeToDom(dom, rootNode, "PaintID", door.PaintID.ToString());
            AddNodeToDom(dom, rootNode, "CoreID", door.CoreID.ToString());
            AddNodeToDom(dom, rootNode, "SystemID", door.SystemID.ToString());
            AddNodeToDom(dom, rootNode, "FamilyID", door.FamilyID.ToString());
            AddNodeToDom(dom, rootNode, "SizeID", door.SizeID.ToString());
            AddNodeToDom(dom, rootNode, "GlassInsertID", door.GlassInsertID.ToString());
            AddNodeToDom(dom, rootNode, "HardwareID", door.HardwareID.ToString());
            AddNodeToDom(dom, rootNode, "HardwareFinishID", door.HardwareFinishID.ToString());
            AddNodeToDom(dom, rootNode, "HardwareFunctionID", door.HardwareFunctionID.ToString());
            AddNodeToDom(dom, rootNode, "HardwareHandingID", door.HardwareHandingID.ToString());
            AddNodeToDom(dom, rootNode, "HardwareRosetteID", door.HardwareRosetteID.ToString());
            AddNodeToDom(dom, rootNode, "StickingID", door.StickingID.ToString());
            AddNodeToDom(dom, rootNode, "PanelID", door.PanelID.ToString());

            AddBoolNodeToDom(dom, rootNode, "HingesMatchLockset", door.HingesMatchLockset);
            AddBoolNodeToDom(dom, rootNode, "FlushBolt", door.FlushBolt);
            AddNodeToDom(dom, rootNode, "MirrorSide", door.MirrorSide);
            AddBoolNodeToDom(dom, rootNode, "UseMinShorten", door.UseMinShorten);
            AddBoolNodeToDom(dom, rootNode, "IsOverride", door.IsOverride);
            AddNodeToDom(dom, rootNode, "OverrideText", door.OverrideText);

            // The System comparisons are exact and case-sensitive. BallCatches is written for
            // Single Swing, Double Swing and Double Prehung; Tastragal, DummyHandles and a fixed
            // NumDoors of 2 are written only for the two double systems.
            if (door.System == "Single Swing" || door.System == "Double Swing" || door.System == "Double Prehung")
            {
                AddBoolNodeToDom(dom, rootNode, "BallCatches", door.BallCatches);
            }
            if (door.System == "Double Swing" || door.System == "Double Prehung")
            {
                AddBoolNodeToDom(dom, rootNode, "Tastragal", door.Tastragal);
                AddBoolNodeToDom(dom, rootNode, "DummyHandles", door.DummyHandles);
                // For "Double Prehung", the prehung block below writes a second NumDoors from
                // door.NumDoors. FromXml's SelectSingleNode takes the first in document order,
                // which is this fixed 2.
                AddNodeToDom(dom, rootNode, "NumDoors", "2");
            }

            // Entry fields depend on the Family text containing "Entry". SecondPaint and
            // SecondPaintID may also be written again by the prehung block.
            if (door.Family != null && door.Family.Contains("Entry"))
            {
                AddBoolNodeToDom(dom, rootNode, "EntryPeepHole", door.EntryPeepHole);
                AddNodeToDom(dom, rootNode, "EntrySwingDirection", door.EntryGlassSwingDirection);
                AddNodeToDom(dom, rootNode, "Texture", door.Texture);
                AddNodeToDom(dom, rootNode, "TextureID", door.TextureID.ToString());

                AddNodeToDom(dom, rootNode, "SecondPaint", door.SecondPaint);
                AddNodeToDom(dom, rootNode, "SecondPaintID", door.SecondPaintID.ToString());
            }

            // The DoorSystem is created only for a non-empty System, and the checks below reach
            // ds.Type only under the same Length > 0 condition. When System contains "Bypass",
            // short-circuiting skips ds.Type altogether.
            DoorSystem ds = null;

            if ((door.System != null) && (door.System.Length > 0))
            {
                ds = new DoorSystem(door.System);
            }

            if (door.System != null)
            {
                if (door.System.Length > 0)
                {

                    // Unlike FromXml, which tests Family for "Bypass", this tests the System text.
                    // Bypass and bifold systems get pull, track, door count, overlap, per-door
                    // width and both closet heights.
                    if (door.System.Contains("Bypass")
                        || (ds.Type == DoorSystemType.SingleBifold)
                        || (ds.Type == DoorSystemType.DoubleBifold))
                    {
                        AddNodeToDom(dom, rootNode, "Pull", door.Pull);
                        AddNodeToDom(dom, rootNode, "Track", door.Track);

                        AddNodeToDom(dom, rootNode, "NumDoors", door.NumDoors.ToString());
                        AddNodeToDom(dom, rootNode, "BypassOverlap", door.BypassOverlap.ToString());
                        AddNodeToDom(dom, rootNode, "BypassPerDoorWidth", door.BypassPerDoorWidth.ToString());

                        AddNodeToDom(dom, rootNode, "ClosetOpeningHeight", door.ClosetOpeningHeight.ToString());

                        AddNodeToDom(dom, rootNode, "ClosetDoorHeight", door.ClosetDoorHeight.ToString());
                        //end of bypass stuff
                    }
                }
            }

            if (door.System != null)
            {
                // Prehung systems also carry both closet heights.
                if (door.System.Contains("Prehung") == true)
                {
                    AddNodeToDom(dom, rootNode, "ClosetOpeningHeight", door.ClosetOpeningHeight.ToString());
                    AddNodeToDom(dom, rootNode, "ClosetDoorHeight", door.ClosetDoorHeight.ToString());
                }
            }

            // Prehung stuff
            if (door.System != null)
            {
                // Contains is case-sensitive, so only a System with "Prehung" spelled this way
                // gets the jamb, stop, sill and weather-stripping fields.
                if (door.System.Contains("Prehung"))
                {
                    AddNodeToDom(dom, rootNode, "PrehungStopType", door.PrehungStopType);
                    AddNodeToDom(dom, rootNode, "PrehungJambWidth", door.PrehungJambWidth.ToString());
                    AddNodeToDom(dom, rootNode, "PrehungJambFamily", door.PrehungJambFamily);
                    AddNodeToDom(dom, rootNode, "NumDoors", door.NumDoors.ToString());
                    
                    AddNodeToDom(dom, rootNode, "SecondPaint", door.SecondPaint);
                    AddNodeToDom(dom, rootNode, "SecondPaintID", door.SecondPaintID.ToString());
                    AddNodeToDom(dom, rootNode, "WeatherStripping", door.WeatherStripping);
                    AddNodeToDom(dom, rootNode, "SillFinish", door.SillFinish);
                    AddNodeToDom(dom, rootNode, "PrehungOpenDir", door.PrehungOpenDirection);
                }
            }
            // End prehung stuff

            if (door.Measurements != null)
            {
                // Measurements are serialized to a string by their own serializer and parsed into
                // a separate document. The children of its first node are then copied in with
                // ImportNode, which is needed because nodes cannot be appended across documents.
                // That first node itself is not copied, so its children sit directly under Item.
                DoorMeasurementsXmlSerializer dms = new DoorMeasurementsXmlSerializer();
                DoorMeasurements mp = door.Measurements;

                string measuresXml = dms.ToXml(mp);
                XmlDocument newMeasuresDoc = new XmlDocument();
                newMeasuresDoc.LoadXml(measuresXml);

                foreach (XmlNode childNode in newMeasuresDoc.FirstChild.ChildNodes)
                {
                    // Each imported node gets the same tab-before and newline-after whitespace as
                    // fields written by AddNodeToDom.
                    XmlWhitespace xws = dom.CreateWhitespace("\r\n");
                    XmlWhitespace xws2 = dom.CreateWhitespace("\t");
                    XmlNode newNode = dom.ImportNode(childNode, true);
                    rootNode.AppendChild(newNode);
                    rootNode.InsertAfter(xws, newNode);
                    rootNode.InsertBefore(xws2, newNode);
                }
            }
            // End of Door measurements

            AddNodeToDom(dom, rootNode, "RawMeasures", door.RawMeasures);
           
            // The ExtraHardware element is attached before its children are added; because it is
            // the same node object, hardware appended afterwards still appears inside it. It is
            // written even when the door has no extra hardware, giving an empty element that
            // FromXml reads as an empty list.
            rootNode.AppendChild(extraHardware);
            // Extra hardware
            foreach(ExtraHardware hw in door.ExtraHardware)
            {
                XmlWhitespace xws = dom.CreateWhitespace("\r\n");
                XmlWhitespace xws2 = dom.CreateWhitespace("\t");
                // CreateHardwareNode only builds the element; appending it here places it under
                // ExtraHardware.
                XmlNode hardwareNode = CreateHardwareNode(dom, extraHardware, hw);
                extraHardware.AppendChild(hardwareNode);
                extraHardware.InsertAfter(xws, hardwareNode);
                extraHardware.InsertBefore(xws2, hardwareNode);
                extraHardware.InsertBefore(xws2, hardwareNode);
                
            }
            
            // end of extra hardware
            return rootNode.OuterXml;
        }

        /// <summary>
        /// Builds one Hardware element whose attribute names match those FromXml reads. The rosette
        /// name comes from hw.Rosette, and AddedAutomatically is written as "True" or "False" by
        /// bool.ToString, which Convert.ToBoolean reads back. A null hw yields a bare Hardware
        /// element with no attributes, which FromXml cannot read because HardwareID is required.
        /// </summary>
        private XmlNode CreateHardwareNode(XmlDocument dom, XmlNode parentNode, ExtraHardware hw)
        {
            XmlElement hardwareElement = dom.CreateElement("Hardware");
            XmlAttribute name = dom.CreateAttribute("Name");
            XmlAttribute finish = dom.CreateAttribute("Finish");
            XmlAttribute function = dom.CreateAttribute("Function");
            XmlAttribute type = dom.CreateAttribute("Type");
            XmlAttribute hardwareId = dom.CreateAttribute("HardwareID");
            XmlAttribute hardwarePrice = dom.CreateAttribute("HardwarePrice");
            XmlAttribute finishId = dom.CreateAttribute("FinishID");
            XmlAttribute finishPrice = dom.CreateAttribute("FinishPrice");
            XmlAttribute functionId = dom.CreateAttribute("FunctionID");
            XmlAttribute functionPrice = dom.CreateAttribute("FunctionPrice");
            XmlAttribute rosetteId = dom.CreateAttribute("RosetteID");
            XmlAttribute rosetteName = dom.CreateAttribute("RosetteName");
            XmlAttribute handingId = dom.CreateAttribute("HandingID");
            XmlAttribute addedAutomatically = dom.CreateAttribute("AddedAutomatically");

            if (hw != null)
            {
                hardwareId.Value = hw.HardwareID.ToString();
                name.Value = hw.Name;
                finish.Value = hw.Finish;
                function.Value = hw.Function;
                type.Value = hw.Type;
                finishId.Value = hw.FinishID.ToString();
                finishPrice.Value = hw.FinishPrice.ToString();
                hardwarePrice.Value = hw.HardwarePrice.ToString();
                functionId.Value = hw.FunctionID.ToString();
                rosetteId.Value = hw.RosetteID.ToString();
                rosetteName.Value = hw.Rosette;
                functionPrice.Value = hw.FunctionPrice.ToString();
                handingId.Value = hw.HandingID.ToString();
                addedAutomatically.Value = hw.AddedAutomatically.ToString();
                // Attributes are appended in a fixed order that sets their order in the output;
                // FromXml looks them up by name, so the order does not affect reading.
                hardwareElement.Attributes.Append(name);
                hardwareElement.Attributes.Append(type);
                hardwareElement.Attributes.Append(hardwareId);
                hardwareElement.Attributes.Append(hardwarePrice);
                hardwareElement.Attributes.Append(finish);
                hardwareElement.Attributes.Append(finishId);
                hardwareElement.Attributes.Append(finishPrice);
                hardwareElement.Attributes.Append(function);
                hardwareElement.Attributes.Append(functionId);
                hardwareElement.Attributes.Append(functionPrice);
                hardwareElement.Attributes.Append(rosetteId);
                hardwareElement.Attributes.Append(rosetteName);
                hardwareElement.Attributes.Append(handingId);
                hardwareElement.Attributes.Append(addedAutomatically);
            }

            return hardwareElement;
        }

        /// <summary>
        /// Writes a flag as an element whose Value is always "1" or "0", with a tab before it and a
        /// newline after it for readable output.
        /// </summary>
        void AddBoolNodeToDom(XmlDocument dom, XmlNode parentNode, string name, bool value)
        {
            string strValue = "0";
            if (value)
                strValue = "1";
            XmlElement tmpElement = dom.CreateElement(name);
            XmlAttribute newAttribute = dom.CreateAttribute("Value");
            XmlText xt = dom.CreateTextNode(strValue);
            newAttribute.AppendChild(xt);
            tmpElement.Attributes.Append(newAttribute);
            XmlWhitespace xws = dom.CreateWhitespace("\r\n");
            XmlWhitespace xws2 = dom.CreateWhitespace("\t");
            // AppendChild must come first: InsertAfter and InsertBefore require the element to
            // already be a child of parentNode, and together they give tab, element, newline.
            parentNode.AppendChild(tmpElement);
            parentNode.InsertAfter(xws, tmpElement);
            parentNode.InsertBefore(xws2, tmpElement);
        }

        /// <summary>
        /// Writes a string field the same way, but only when value is non-null; an empty string is
        /// still written as Value="". The text goes in as a text node inside the attribute, so
        /// characters such as &amp; or &lt; are escaped when OuterXml is produced.
        /// </summary>
        void AddNodeToDom(XmlDocument dom, XmlNode parentNode, string name, string value)
        {
            if (value != null)
            {
                XmlElement tmpElement = dom.CreateElement(name);
                XmlAttribute newAttribute = dom.CreateAttribute("Value");
                XmlText xt = dom.CreateTextNode(value);
                newAttribute.AppendChild(xt);
                tmpElement.Attributes.Append(newAttribute);
                XmlWhitespace xws = dom.CreateWhitespace("\r\n");
                XmlWhitespace xws2 = dom.CreateWhitespace("\t");
                parentNode.AppendChild(tmpElement);
                parentNode.InsertAfter(xws, tmpElement);
                parentNode.InsertBefore(xws2, tmpElement);
            }
        }
    }
}
