/*
 * Chooses the single-swing door layout that matches a door's swing, lockset boring and hinge
 * count, then parses the Leica CSV text and hands the result to that layout. Dispatch runs in
 * three levels: Create tests Swing, the Left and Right branches test LocksetBoring, and the
 * strike-count methods test HingesPerDoor. Every leaf method parses the csv through
 * CreateLeicaMeasure and wraps it in one of twenty-four door classes. Any value not listed at a
 * level makes the whole call return null, and in that case the csv is never parsed.
 */
using System;
using IxleTec.Models.LeicaDisto.CsvSingleSwing;

namespace IxleTec.Models.LeicaDisto.Csv
{
    class CsvSingleSwingFactory
    {
        /// <summary>
        /// The private constructor leaves only the static methods usable.
        /// </summary>
        private CsvSingleSwingFactory(){}

        /// <summary>
        /// String cases compare exactly and case-sensitively, so "left" or a null Swing falls to
        /// default and yields null. Example: Swing "Right", LocksetBoring "Deadbolt" and
        /// HingesPerDoor 3 go through CreateRightSwing, CreateRightSwing2Strike and
        /// CreateRightSwing2Strike3Hinge, returning an RSwing3Hinge2Strike.
        /// </summary>
        public static LeicaCsvDoor Create(Door door, string csv)
        {
            String swing = door.Swing;
            switch (swing)
            {
                case "Left":
                    return CreateLeftSwing(door, csv);
                case "Right":
                    return CreateRightSwing(door, csv);                
                default:
                    return null;
            }
        }

        private static LeicaCsvDoor CreateRightSwing(Door door, string csv)
        {
            // Maps the boring type to a strike count: Deadbolt gives two strikes, Standard one and
            // None none; any other text returns null.
            String lockset = door.LocksetBoring;            
            switch (lockset)
            {
                case "Deadbolt":
                    return CreateRightSwing2Strike(door, csv);
                case "None":
                    return CreateRightSwing0Strike(door, csv);
                case "Standard":
                    return CreateRightSwing1Strike(door, csv);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reached for a Standard boring on a right-hand door; the hinge count alone picks the
        /// concrete class.
        /// </summary>
        private static LeicaCsvDoor CreateRightSwing1Strike(Door door, string csv)
        {
            // Only two to five hinges are handled; any other count, including zero, returns null
            // before the csv is read.
            int hingePerDoor = door.HingesPerDoor;
            switch (hingePerDoor)
            {
                case 2:
                    return CreateRightSwing1Strike2Hinge(csv);
                case 3:
                    return CreateRightSwing1Strike3Hinge(csv);
                case 4:
                    return CreateRightSwing1Strike4Hinge(csv);
                case 5:
                    return CreateRightSwing1Strike5Hinge(csv);
                default:
                    return null;
            }
        }

        private static LeicaCsvDoor CreateRightSwing1Strike5Hinge(string csv)
        {
            // Each leaf method passes only the csv on, since the door's other details are already
            // fixed by the chosen class.
            return new RSwing5Hinge1Strike(CreateLeicaMeasure(csv)); 
        }

        private static LeicaCsvDoor CreateRightSwing1Strike4Hinge(string csv)
        {
            return new RSwing4Hinge1Strike(CreateLeicaMeasure(csv)); 
        }

        private static LeicaCsvDoor CreateRightSwing1Strike3Hinge(string csv)
        {
            return new RSwing3Hinge1Strike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateRightSwing1Strike2Hinge(string csv)
        {
            return new RSwing2Hinge1Strike(CreateLeicaMeasure(csv));
        }

        /// <summary>
        /// Same hinge dispatch as the one-strike branch, but each case builds a NoStrike class.
        /// </summary>
        private static LeicaCsvDoor CreateRightSwing0Strike(Door door, string csv)
        {
            int hingePerDoor = door.HingesPerDoor;
            switch (hingePerDoor)
            {
                case 2:
                    return CreateRightSwing0Strike2Hinge(csv);
                case 3:
                    return CreateRightSwing0Strike3Hinge(csv);
                case 4:
                    return CreateRightSwing0Strike4Hinge(csv);
                case 5:
                    return CreateRightSwing0Strike5Hinge(csv);
                default:
                    return null;
            }
        }

        private static LeicaCsvDoor CreateRightSwing0Strike5Hinge(string csv)
        {
            return new RSwing5HingeNoStrike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateRightSwing0Strike4Hinge(string csv)
        {
            return new RSwing4HingeNoStrike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateRightSwing0Strike3Hinge(string csv)
        {
            return new RSwing3HingeNoStrike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateRightSwing0Strike2Hinge(string csv)
        {
            return new RSwing2HingeNoStrike(CreateLeicaMeasure(csv));
        }

        /// <summary>
        /// Deadbolt branch: the same two-to-five hinge dispatch, leading to the 2Strike classes.
        /// </summary>
        private static LeicaCsvDoor CreateRightSwing2Strike(Door door, string csv)
        {
            int hingePerDoor = door.HingesPerDoor;
            switch (hingePerDoor)
            {
                case 2:
                    return CreateRightSwing2Strike2Hinge(csv);
                case 3:
                    return CreateRightSwing2Strike3Hinge(csv);
                case 4:
                    return CreateRightSwing2Strike4Hinge(csv);
                case 5:
                    return CreateRightSwing2Strike5Hinge(csv);
                default:
                    return null;
            }
        }

        /// <summary>
        /// The class name carries the full combination (RSwing, hinge count, then strike count),
        /// matching the path that led here.
        /// </summary>
        private static LeicaCsvDoor CreateRightSwing2Strike5Hinge(string csv)
        {
            return new RSwing5Hinge2Strike(CreateLeicaMeasure(csv)); 
        }

        private static LeicaCsvDoor CreateRightSwing2Strike4Hinge(string csv)
        {
            return new RSwing4Hinge2Strike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateRightSwing2Strike3Hinge(string csv)
        {
            return new RSwing3Hinge2Strike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateRightSwing2Strike2Hinge(string csv)
        {
            return new RSwing2Hinge2Strike(CreateLeicaMeasure(csv));
        }

        /// <summary>
        /// Left-hand entry point, reached only when Swing is exactly Left.
        /// </summary>
        private static LeicaCsvDoor CreateLeftSwing(Door door, string csv)
        {
            // Mirrors CreateRightSwing for left-hand doors, with the same three lockset strings
            // and the same null result for anything else.
            String lockset = door.LocksetBoring;
            switch (lockset)
            {
                case "Deadbolt":
                    return CreateLeftSwing2Strike(door, csv);
                case "None":
                    return CreateLeftSwing0Strike(door, csv);
                case "Standard":
                    return CreateLeftSwing1Strike(door, csv);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Reached for a Standard boring on a left-hand door.
        /// </summary>
        private static LeicaCsvDoor CreateLeftSwing1Strike(Door door, string csv)
        {
            // Hinge count 2, 3, 4 or 5 selects LSwing2Hinge1Strike through LSwing5Hinge1Strike;
            // other counts return null.
            int hingePerDoor = door.HingesPerDoor;
            switch (hingePerDoor)
            {
                case 2:
                    return CreateLeftSwing1Strike2Hinge(csv);
                case 3:
                    return CreateLeftSwing1Strike3Hinge(csv);
                case 4:
                    return CreateLeftSwing1Strike4Hinge(csv);
                case 5:
                    return CreateLeftSwing1Strike5Hinge(csv);
                default:
                    return null;
            }
        }

        private static LeicaCsvDoor CreateLeftSwing1Strike5Hinge(string csv)
        {
            return new LSwing5Hinge1Strike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateLeftSwing1Strike4Hinge(string csv)
        {
            return new LSwing4Hinge1Strike(CreateLeicaMeasure(csv)); 
        }

        private static LeicaCsvDoor CreateLeftSwing1Strike3Hinge(string csv)
        {
            return new LSwing3Hinge1Strike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateLeftSwing1Strike2Hinge(string csv)
        {
            return new LSwing2Hinge1Strike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateLeftSwing0Strike(Door door, string csv)
        {
            // Left-hand no-strike branch: hinge counts two to five pick LSwing2HingeNoStrike
            // through LSwing5HingeNoStrike.
            int hingePerDoor = door.HingesPerDoor;
            switch (hingePerDoor)
            {
                case 2:
                    return CreateLeftSwing0Strike2Hinge(csv);
                case 3:
                    return CreateLeftSwing0Strike3Hinge(csv);
                case 4:
                    return CreateLeftSwing0Strike4Hinge(csv);
                case 5:
                    return CreateLeftSwing0Strike5Hinge(csv);
                default:
                    return null;
            }
        }

        private static LeicaCsvDoor CreateLeftSwing0Strike5Hinge(string csv)
        {
            return new LSwing5HingeNoStrike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateLeftSwing0Strike4Hinge(string csv)
        {
            return new LSwing4HingeNoStrike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateLeftSwing0Strike3Hinge(string csv)
        {
            return new LSwing3HingeNoStrike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateLeftSwing0Strike2Hinge(string csv)
        {
            return new LSwing2HingeNoStrike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateLeftSwing2Strike(Door door, string csv)
        {
            // Left-hand deadbolt branch: hinge counts two to five pick LSwing2Hinge2Strike through
            // LSwing5Hinge2Strike, otherwise null.
            int hingePerDoor = door.HingesPerDoor;
            switch (hingePerDoor)
            {
                case 2:
                    return CreateLeftSwing2Strike2Hinge(csv);
                case 3:
                    return CreateLeftSwing2Strike3Hinge(csv);
                case 4:
                    return CreateLeftSwing2Strike4Hinge(csv);
                case 5:
                    return CreateLeftSwing2Strike5Hinge(csv);
                default:
                    return null;
            }
        }

        private static LeicaCsvDoor CreateLeftSwing2Strike5Hinge(string csv)
        {
            return new LSwing5Hinge2Strike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateLeftSwing2Strike4Hinge(string csv)
        {
            return new LSwing4Hinge2Strike(CreateLeicaMeasure(csv));
        }

        private static LeicaCsvDoor CreateLeftSwing2Strike3Hinge(string csv)
        {
            return new LSwing3Hinge2Strike(CreateLeicaMeasure(csv)); 
        }

        private static LeicaCsvDoor CreateLeftSwing2Strike2Hinge(string csv)
        {
            return new LSwing2Hinge2Strike(CreateLeicaMeasure(csv));
        }

        /// <summary>
        /// Gets a parser for the csv from LeicaCsvParserFactory and builds a LeicaCsvMeasure from
        /// it; each call parses the text afresh, and no exception from parsing is caught here, so
        /// it leaves Create.
        /// </summary>
        private static LeicaCsvMeasure CreateLeicaMeasure(string csv)
        {
            return LeicaCsvParserFactory.Create(csv).CreateMeasure();
        }
    }
}
