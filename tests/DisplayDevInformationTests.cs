/*
 * Writes two EDID files and runs the driver setup program with them as the EDIDs of heads 0 and 1.
 * It then checks that DisplayDevInformation reports one monitor per head with the registry entries
 * that setup wrote, the descriptor texts from each EDID, and no EDID for the third head.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xunit;

namespace Tests
{
    public class DisplayDevInformationTests
    {
        /// <summary>
        /// A 128-byte EDID base block whose four display descriptors hold the given tag and text.
        /// </summary>
        private static string Edid(params (byte tag, string text)[] descriptors)
        {
            var edid = new byte[128];
            for (int i = 0; i < 4; i++)
            {
                // Descriptor i starts at byte 54 + 18 * i, so the four blocks sit at 54, 72, 90
                // and 108. Byte 3 of a block is its tag, and a block with no given descriptor gets
                // tag 0x10.
                var block = 54 + i * 18;
                edid[block + 3] = i < descriptors.Length ? descriptors[i].tag : (byte)0x10;
                if (i < descriptors.Length)
                {
                    // The text and a newline are padded with spaces to 13 bytes and written from
                    // byte 5 of the block; "Lobby" becomes "Lobby\n" plus seven spaces.
                    Encoding.ASCII.GetBytes((descriptors[i].text + "\n").PadRight(13)).CopyTo(edid, block + 5);
                }
            }
            string path = TestData.TempFile("edid.bin");
            File.WriteAllBytes(path, edid);
            return path;
        }

        [Fact]
        public void ListsEachMonitorWithItsEdidStrings()
        {
            string named = Edid((0xFF, "SN-4711"), (0xFC, "Wall Panel 55"));
            // The first block carries tag 0x10 with empty text; the two 0xFE texts are expected to
            // come back as model name and serial, in that order.
            string strange = Edid((0x10, ""), (0xFE, "Lobby"), (0xFE, "XK-22"));
            Assembly.Load("EldelinSetup").GetType("EldelinSetup.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new[] { named, strange } });

            var monitors = new DisplayDevInformation.DisplayDevInformation().AllMonitors;

            Assert.Equal(new[] { @"\\.\DISPLAY1\Monitor0", @"\\.\DISPLAY2\Monitor0", @"\\.\DISPLAY3\Monitor0" }, monitors.Select(m => m.Device_Name));
            Assert.Equal(@"{4d36e96e-e325-11ce-bfc1-08002be10318}\0001", monitors[1].Device_ID);
            Assert.Equal("XVF0000", monitors[0].Hardware_ID);
            Assert.EndsWith(@"\1&0&0&uid256", monitors[0].Registry_Key.ToLowerInvariant());
            Assert.Equal("Wall Panel 55", monitors[0].Monitor_Model_Name);
            Assert.Equal("SN-4711", monitors[0].Monitor_SerialNr);
            Assert.Equal("Lobby", monitors[1].Monitor_Model_Name);
            Assert.Equal("XK-22", monitors[1].Monitor_SerialNr);
            // No EDID argument reached the third head, so it has no EDID data and reports a fixed
            // model text.
            Assert.Equal("<Non-PnP>", monitors[2].Monitor_Model_Name);
            Assert.Null(monitors[2].Device_EDID_Data);
        }
    }
}
