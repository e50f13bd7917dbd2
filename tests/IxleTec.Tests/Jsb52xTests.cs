/*
 * Points the JSB52X_COUNTS variable at a new temporary file for each test, writes counts into it,
 * and reads them through ClassJsb52x's static methods by the module's serial number. xUnit builds
 * a new instance per test, so the constructor and Dispose set and clear the variable around every
 * test.
 */
using System;
using System.IO;
using Jsb52xCL;
using Xunit;

namespace IxleTec.Tests
{
    /// <summary>
    /// ClassJsb52x against the module stand-in (stubs/jsb52x), whose counts come from the file named by
    /// JSB52X_COUNTS. The stand-in keeps its state for the whole run, so each test uses its own channels.
    /// </summary>
    public class Jsb52xTests : IDisposable
    {
        private readonly string m_strCountsFile = Path.GetTempFileName();

        public Jsb52xTests()
        {
            Environment.SetEnvironmentVariable("JSB52X_COUNTS", m_strCountsFile);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("JSB52X_COUNTS", null);
            File.Delete(m_strCountsFile);
        }

        [Fact]
        public void ReadsTheCountersOfTheModuleAndClearsOne()
        {
            // There is one count per channel, channels 1 to 6 in order.
            File.WriteAllText(m_strCountsFile, "100 200 300 400 500 600");

            Assert.Equal(1, ClassJsb52x.NumberOfModules());
            string strSerial = ClassJsb52x.SerialNumber(1);
            Assert.Equal(16, strSerial.Length);
            uint[] uiCounts = new uint[6];
            ClassJsb52x.ReadAllCounters(strSerial, uiCounts);
            Assert.Equal(new uint[] { 100, 200, 300, 400, 500, 600 }, uiCounts);

            ClassJsb52x.ClearCounter(strSerial, 5);
            Assert.Equal(0u, ClassJsb52x.ReadCounter(strSerial, 5));

            // Clearing channel 5 at 500 makes later reads relative: the file's 550 then reads 50,
            // while uncleared channel 1 reads its raw 150.
            File.WriteAllText(m_strCountsFile, "150 250 350 450 550 650");
            Assert.Equal(50u, ClassJsb52x.ReadCounter(strSerial, 5));
            Assert.Equal(150u, ClassJsb52x.ReadCounter(strSerial, 1));
        }

        [Fact]
        public void CountsAre24BitLittleEndianBesideTheStatusByteAndOutOfRangeChannelsRead0()
        {
            File.WriteAllText(m_strCountsFile, "1 2 3 4 5 11259375");   // channel 6: 0xABCDEF
            string strSerial = ClassJsb52x.SerialNumber(1);

            // Channel 6 gets mode 3 and both flags true, which CountMode, ClrOnIndex and
            // IndexPolarity read back.
            ClassJsb52x.SetConfiguration(strSerial, 6, 3, true, true);   // status byte 0x0F

            Assert.Equal(0xABCDEFu, ClassJsb52x.ReadCounter(strSerial, 6));
            Assert.Equal(3, ClassJsb52x.CountMode(strSerial, 6));
            Assert.True(ClassJsb52x.ClrOnIndex(strSerial, 6));
            Assert.True(ClassJsb52x.IndexPolarity(strSerial, 6));
            // Channels 0 and 7 lie outside 1 to 6, so they read a count of 0 and a mode of 0.
            Assert.Equal(0u, ClassJsb52x.ReadCounter(strSerial, 0));
            Assert.Equal(0u, ClassJsb52x.ReadCounter(strSerial, 7));
            Assert.Equal(0, ClassJsb52x.CountMode(strSerial, 7));
        }
    }
}
