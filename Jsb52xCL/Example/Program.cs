/*
 * Runs the counter library against the first module found: it prints every module's serial, then
 * sends that one serial to each later ClassJsb52x call, so all reads and writes target one device.
 * Counters are read before and after the clear, preset, configuration and I/O steps. Exit code 1
 * means no module was found.
 */
using System;
using Jsb52xCL;

namespace Jsb52xExample
{
    /// <summary>
    /// Lists the JSB52x modules, then on the first one reads all counters, clears one channel
    /// (argument 1, default 3), sets presets and configuration on channel 2 and reads the inputs.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // byte.Parse throws on text that is not a whole number from 0 to 255. A channel of 0
            // or above 6 is still passed to ClearCounter, but ReadCounter returns 0 for it.
            byte ucClearChannel = args.Length > 0 ? byte.Parse(args[0]) : (byte)3;

            short sModules = ClassJsb52x.NumberOfModules();
            Console.WriteLine("Modules: " + sModules);
            for (int i = 1; i <= sModules; i++)
            {
                Console.WriteLine("Module " + i + " serial: " + ClassJsb52x.SerialNumber(i));
            }
            if (sModules == 0)
            {
                return 1;
            }

            string strSerial = ClassJsb52x.SerialNumber(1);
            Console.WriteLine("Class library: " + ClassJsb52x.ClassLibraryVersion());
            Console.WriteLine("Driver: " + ClassJsb52x.DriverVersion(strSerial));
            Console.WriteLine("Firmware: " + ClassJsb52x.FirmwareVersion(strSerial));
            Console.WriteLine("Channels: " + ClassJsb52x.NumberOfChannels(strSerial));

            // Six entries hold one count per channel; ReadAllCounters fills only as many entries
            // as the array has, up to six.
            uint[] uiCounts = new uint[6];
            ClassJsb52x.ReadAllCounters(strSerial, uiCounts);
            Console.WriteLine("Counts: " + string.Join(" ", uiCounts));

            ClassJsb52x.ClearCounter(strSerial, ucClearChannel);
            Console.WriteLine("Channel " + ucClearChannel + " after clear: " + ClassJsb52x.ReadCounter(strSerial, ucClearChannel));

            // SetPresets splits each 24-bit value: 70000 (0x011170) is sent as value 0x1170 with
            // index 0x0102, where bits 16-23 go in the high byte and channel 2 in the low byte;
            // 140000 (0x0222E0) is sent as 0x22E0 with index 0x0202.
            ClassJsb52x.SetPresets(strSerial, 70000, 140000, 2);
            Console.WriteLine("Channel 2 after presets 70000..140000: " + ClassJsb52x.ReadCounter(strSerial, 2));

            // Count mode 1 with clear on index packs into config byte 5 (1 + 4). Each of the three
            // reads below fetches the 24-byte block again and tests bits 0-1, 2 and 3 of channel
            // 2's status byte.
            ClassJsb52x.SetConfiguration(strSerial, 2, 1, true, false);
            Console.WriteLine("Channel 2 configuration: count mode " + ClassJsb52x.CountMode(strSerial, 2)
                              + ", clear on index " + ClassJsb52x.ClrOnIndex(strSerial, 2)
                              + ", index polarity high " + ClassJsb52x.IndexPolarity(strSerial, 2));

            ClassJsb52x.IoDirValue(strSerial, 0x0F);
            ClassJsb52x.OutValue(strSerial, 0x05);
            Console.WriteLine("Inputs (pins 0-3 output 0101): 0x" + ClassJsb52x.Inputs(strSerial).ToString("X2"));

            ClassJsb52x.ReadAllCounters(strSerial, uiCounts);
            Console.WriteLine("Counts: " + string.Join(" ", uiCounts));
            return 0;
        }
    }
}
