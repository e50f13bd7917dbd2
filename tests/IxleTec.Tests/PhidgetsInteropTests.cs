using System;
using System.IO;
using Xunit;

namespace IxleTec.Tests
{
    public class PhidgetsInteropTests : IDisposable
    {
        /// <summary>
        /// Leaves the arm at rest, where the program's own arm expects to find its index.
        /// </summary>
        public void Dispose()
        {
            Arm.Rest();
        }

        /// <summary>
        /// The worked example of devices.md A1: indexed at yaw 1000 and pitch 8192 counts, then
        /// the cord pulled out 30 inches.
        /// </summary>
        [Fact]
        public void TheArmTurnsCountsIntoInches()
        {
            Arm.Setup();
            Arm.Write(8192, 1000, 0);
            PhidgetsInterop device = new PhidgetsInterop();

            device.UpdateLocation();
            Assert.True(device.IndexesFound);
            device.UpdateLocation();
            Assert.Equal(11.0, device.Yaw);
            Assert.Equal(90.0002, device.Pitch);
            Assert.Equal(590.1872, device.KValue);
            Assert.Equal(8609, device.LengthCounts);
            Assert.Equal(3.5001, device.Length);

            Arm.Write(8192, 1000, 2291 * 30);
            device.UpdateLocation();
            Assert.Equal(33.5001, device.Length);
            Assert.Equal(6.3921, device.X);
            Assert.Equal(32.8846, device.Y);
            Assert.Equal(-0.0001, device.Z);
        }

        /// <summary>
        /// The three-line coefficient layout and the pitch correction k·Yaw² counts: with k 0.5
        /// and Yaw 11, 8192 − 60.5 rounds to 8132 counts.
        /// </summary>
        [Fact]
        public void TabSeparatedCoefficientsAndPitchCorrectionAreRead()
        {
            Arm.Setup();
            File.WriteAllText(Path.Combine(Arm.HomePadFolder, "coeffs.txt"), "0\t0\t0.011\t0\n0\t0\t0.010986355\t0\n0\t0.00043649\t0\n");
            File.WriteAllText(Path.Combine(Arm.HomePadFolder, "pitch_corr_coeff.txt"), "0.5\n");
            Arm.Write(8192, 1000, 0);
            try
            {
                PhidgetsInterop device = new PhidgetsInterop();
                device.UpdateLocation();
                device.UpdateLocation();

                Assert.Equal(11.0, device.Yaw);
                Assert.Equal(8132, device.PitchCounts);
                Assert.Equal(89.341, device.Pitch);

                // Counts frozen by a lost index are corrected once, not again at every update.
                for (int i = 0; i < 7; i++)
                {
                    Arm.Write(8192, 1000, i < 3 ? 0 : -200);
                    device.UpdateLocation();
                }
                Assert.True(device.indexInvalid);
                Assert.Equal(8132, device.PitchCounts);
            }
            finally
            {
                File.Delete(Path.Combine(Arm.HomePadFolder, "pitch_corr_coeff.txt"));
                File.WriteAllText(Path.Combine(Arm.HomePadFolder, "coeffs.txt"), Arm.Coefficients);
            }
        }

        /// <summary>
        /// Once the cord reads more than 0.06 inches below the length it settled at after
        /// indexing, the index is taken as lost and the counts stay frozen.
        /// </summary>
        [Fact]
        public void ACordShorterThanAtIndexingFreezesTheCounts()
        {
            Arm.Setup();
            PhidgetsInterop device = new PhidgetsInterop();
            for (int i = 0; i < 5; i++)
            {
                device.UpdateLocation();
            }
            Assert.Equal(3.5001, device.Length);

            Arm.Write(8192, 0, -200);
            device.UpdateLocation();
            device.UpdateLocation();
            Assert.True(device.indexInvalid);

            Arm.Write(8192, 0, 2291 * 30);
            device.UpdateLocation();
            Assert.Equal(8609 - 200, device.LengthCounts);
        }
    }
}
