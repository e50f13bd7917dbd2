/*
 * Checks how a start prepares the tablet's home folder and what the shipped text lists hold. Each
 * test builds a fresh TestHome and starts the program in it. The first test starts twice, to show
 * which files the second start leaves alone. The second compares every list line with the way the
 * pages print numbers and with the model classes' own lists.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using IxleTec.Models;
using Xunit;

namespace IxleTec.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Reads a list file from the settings folder through the program's own reader. The tests
        /// pass names both with and without ".txt" and expect both to reach the same file.
        /// </summary>
        private static string[] ListFile(string name)
        {
            return Utilities.GetValuesFromTextFile(name).Cast<string>().ToArray();
        }

        [Fact]
        public void FirstStartMakesTheHomePadFolderAndALaterStartKeepsWhatIsThere()
        {
            using (TestHome home = new TestHome())
            {
                home.Start();

                foreach (string folder in new[] { "knockout", "beauty", "hardware_large", "hardware_small" })
                {
                    Assert.True(Directory.Exists(Path.Combine(home.HomePad, "images", folder)), folder);
                }
                Assert.Equal(File.ReadAllText(Path.Combine(Application.StartupPath, "settings.xml")), File.ReadAllText(Path.Combine(home.HomePad, "settings.xml")));
                // Sorting both name lists makes the comparison independent of the order in which
                // the directory lists its files.
                string[] shipped = Directory.GetFiles(Path.Combine(Application.StartupPath, "data", "text")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                Assert.Equal(12, shipped.Length);
                Assert.Equal(shipped, Directory.GetFiles(Path.Combine(home.HomePad, "settings")).Select(Path.GetFileName).OrderBy(n => n).ToArray());
                Assert.Equal(new[] { "Left", "Right" }, ListFile("swing.txt"));
                Assert.True(ConfigSettings.UseValidation);
                Assert.Equal(0, ConfigSettings.UserID);

                // Edits one list, deletes another and changes a setting before starting again.
                File.WriteAllText(Path.Combine(home.HomePad, "settings", "swing.txt"), "Right\n");
                File.Delete(Path.Combine(home.HomePad, "settings", "track.txt"));
                ConfigSettings.MeasurerName = "Pat Reyes";
                ConfigSettings.SaveConfig();
                home.Start();

                // The edited swing list keeps its single line, the deleted track list comes back
                // with the shipped line, and the saved name survives. So the second start neither
                // overwrites an existing list nor resets the saved settings.
                Assert.Equal(new[] { "Right" }, ListFile("swing"));
                Assert.Equal(new[] { "Standard Track" }, ListFile("track"));
                Assert.Equal("Pat Reyes", ConfigSettings.MeasurerName);
            }
        }

        /// <summary>
        /// The specify pages and the defaults dialog parse the chosen line as a number and later
        /// select the line again from the door's number, formatted their way; each line must come
        /// back as itself. Text lists hold the words the code compares with.
        /// </summary>
        [Fact]
        public void ListFileLinesReadBackAsThePagesFormatTheirValues()
        {
            using (TestHome home = new TestHome())
            {
                home.Start();

                // Only the lines between the leading "0" and the final "Minimum Possible" are
                // numbers that must round-trip.
                string[] floorReveals = ListFile("shortenlengths");
                Assert.Equal("0", floorReveals[0]);
                Assert.Equal("Minimum Possible", floorReveals.Last());
                foreach (string line in floorReveals.Skip(1).Take(floorReveals.Length - 2))
                {
                    // Take ".625": it parses to 0.625, ".###" prints ".625", and ToString() prints
                    // "0.625", which Trim('0') turns back into ".625". A line written "0.625"
                    // would fail the first check.
                    Assert.Equal(line, Convert.ToDouble(line).ToString(".###"));
                    Assert.Equal(line, Convert.ToDouble(line).ToString().Trim('0'));
                }
                foreach (string line in ListFile("hingesizes"))
                {
                    // Hinge sizes must be written exactly as ToString() prints them, so "3.5"
                    // passes and "3.50" fails.
                    Assert.Equal(line, Convert.ToDouble(line).ToString());
                }
                foreach (string line in ListFile("handlebacksets"))
                {
                    Assert.Equal(line, Convert.ToDouble(line).ToString(".###"));
                }
                foreach (string name in new[] { "numhinges", "bypassnumdoors", "bifoldnumdoors" })
                {
                    foreach (string line in ListFile(name))
                    {
                        // Counts may have no leading zeros, since "02" prints back as "2".
                        Assert.Equal(line, Convert.ToInt32(line).ToString());
                    }
                }
                Assert.Equal(HingeNumbers.List().Cast<string>(), ListFile("numhinges"));
                Assert.Equal(HingeSizesStandard.List().Cast<string>(), ListFile("hingesizes"));
                Assert.Equal(HandleBacksets.List().Cast<string>(), ListFile("handlebacksets"));
                // The floor reveal list is compared without its last, non-numeric line.
                Assert.Equal(FloorReveals.List().Cast<string>(), floorReveals.Take(floorReveals.Length - 1));
                Assert.Equal(RoomTypes.List().Cast<string>(), ListFile("roomlocation"));
                Assert.Equal(RevealTypes.List().Cast<string>(), ListFile("reveal"));
                Assert.Equal(new[] { LocksetBoring.NONE, LocksetBoring.STANDARD, LocksetBoring.DEADBOLT }, ListFile("handleoptions"));
                foreach (string system in ListFile("doorsystems"))
                {
                    // Every door system line must parse to a known type, except the one name
                    // allowed to stay unknown.
                    Assert.True(new DoorSystem(system).Type != DoorSystemType.Unknown || system == "Single Ext. Prehung", system);
                }
            }
        }
    }
}
