/*
 * Turns a Leica CSV string into the double-swing door layout that matches the door's hinge count.
 * Create first parses the CSV through LeicaCsvParserFactory, then picks one of four layouts for 2
 * to 5 hinges per door.
 */
using System;
using IxleTec.Models.LeicaDisto.CsvDoubleSwing;

namespace IxleTec.Models.LeicaDisto.Csv {

    /// <summary>
    /// Represents a factory for LeicaCsvDoor instances, which determines the correct
    /// double swing format to be imported.
    /// </summary>
    internal class CsvDoubleSwingFactory 
    {
        private CsvDoubleSwingFactory()
        {
        }

        public static LeicaCsvDoor Create(Door door, String csv) {
            // The CSV is parsed before the hinge count is checked, so a parser error surfaces
            // ahead of a hinge-count error.
            LeicaCsvMeasure measure = CreateLeicaMeasure(csv);

            if (door.HingesPerDoor == 2)
            {
                return new DoubleSwing2Hinge(measure);
            }
            else if (door.HingesPerDoor == 3)
            {
                return new DoubleSwing3Hinge(measure);
            }
            else if (door.HingesPerDoor == 4)
            {
                return new DoubleSwing4Hinge(measure);
            }
            else if (door.HingesPerDoor == 5)
            {
                return new DoubleSwing5Hinge(measure);
            }
            
            // Any hinge count other than 2, 3, 4 or 5 ends here, so Create never returns null.
            throw new Exception("Invalid number of hinges.");
        }

        private static LeicaCsvMeasure CreateLeicaMeasure(String csv)
        {
            ILeicaCsvParser parser = LeicaCsvParserFactory.Create(csv);

            LeicaCsvMeasure measure = parser.CreateMeasure();
            return measure;
        }
    }
}
