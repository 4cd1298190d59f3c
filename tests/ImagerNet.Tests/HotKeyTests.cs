/*
 * Drives the imager's hot-key handling by sending key presses and releases through coredll's
 * keybd_event. Every assertion follows a press at once, so the tests rely on the data event being
 * raised before keybd_event returns. The tests check what a press does in each state: a single
 * read in the default state, alternating read and cancel with an option block set, a capture in
 * camera mode, and an imaging start in IQ mode. The last test checks how RegHotKey and UnRegHotKey
 * keep m_bSyncMode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using ImagerNet;
using Xunit;

namespace ImagerNet.Tests
{
    /// <summary>
    /// The user presses and releases the terminal's scan key; each test has a key of its own.
    /// </summary>
    public class HotKeyTests
    {
        /// <summary>
        /// A flag of 0 sends a key-down; this flag sends the key-up.
        /// </summary>
        private const uint KEYEVENTF_KEYUP = 0x0002;

        [DllImport("coredll.dll", EntryPoint = "keybd_event")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        private static void Press(byte bVk)
        {
            keybd_event(bVk, 0, 0, UIntPtr.Zero);
        }

        private static void Release(byte bVk)
        {
            keybd_event(bVk, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
        }

        /// <summary>
        /// Switching to the string type makes reads arrive as ImagerDataEvent, which the returned
        /// list collects.
        /// </summary>
        private static List<ImagerDataArgs> OpenForText(out Imager imager, params string[] rgstrScans)
        {
            List<ImagerDataArgs> rgArgs = new List<ImagerDataArgs>();
            imager = Terminal.Open(rgstrScans);
            imager.ImagerDataEvent += (sender, e) => rgArgs.Add(e);
            Assert.True(imager.SetImagerScanDataType(IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_STRING));
            return rgArgs;
        }

        [Fact]
        public void ScanMode_EachPressReadsOnce()
        {
            List<ImagerDataArgs> rgArgs = OpenForText(out Imager imager, "EAN8 11111111", "EAN8 22222222", "EAN8 33333333");

            Assert.True(imager.RegHotKey(1, 0x71, false));
            Press(0x71);
            Assert.Single(rgArgs);
            // A second press with no release in between reads nothing.
            Press(0x71);
            Assert.Single(rgArgs);
            Release(0x71);
            // After the release a new press reads the second scan; the extra release then reads
            // nothing, so the third scan is never read.
            Press(0x71);
            Release(0x71);
            Release(0x71);
            Assert.True(imager.UnRegHotKey(1));
            imager.Close();

            Assert.Equal(new[] { "11111111", "22222222" }, rgArgs.ConvertAll(e => e.ScanData));
        }

        [Fact]
        public void ContinueMode_PressesAlternateReadAndCancel()
        {
            List<ImagerDataArgs> rgArgs = OpenForText(out Imager imager, "QR one", "QR two", "QR three");
            // With this block set, the first press and release starts a read and the next one
            // cancels it; the test expects one read per two presses.
            DECODER_PARAMS option = new DECODER_PARAMS(false, true, false, false, false, 1, 1000, 0);

            Assert.True(imager.SetOption(ref option));
            Assert.True(imager.RegHotKey(2, 0x72, false));
            Press(0x72);
            Release(0x72);
            Press(0x72);
            Release(0x72);
            Assert.Single(rgArgs);
            Press(0x72);
            Release(0x72);
            Assert.True(imager.UnRegHotKey(2));
            imager.Close();

            Assert.Equal(new[] { "one", "two" }, rgArgs.ConvertAll(e => e.ScanData));
        }

        [Fact]
        public void CameraModeCaptures_AndIQModeStartsImaging()
        {
            List<ImagerDataArgs> rgArgs = OpenForText(out Imager imager, "PDF417 imaged", "PDF417 again");
            // This class has no fixture, so the test makes and removes its own folder.
            string strFolder = Path.Combine(Path.GetTempPath(), "imagernet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            CAM_PARAMS camOption = new CAM_PARAMS(1, (int)CAM_FORMAT.CAM_BMP, 90, 0, strFolder, "key.bmp");

            Assert.True(imager.RegHotKey(3, 0x73, false));
            Assert.True(imager.CAMInit(IntPtr.Zero));
            Assert.True(imager.CAMSetOption(ref camOption));
            // In camera mode a press is expected to capture key.bmp into the folder.
            Press(0x73);
            Release(0x73);
            Assert.True(imager.CAMUnInit());
            // The result is taken before the folder is deleted, so the folder is removed even when
            // the later assertion fails.
            bool bCaptured = File.Exists(Path.Combine(strFolder, "key.bmp"));
            Directory.Delete(strFolder, true);
            Assert.True(imager.IQInit(IntPtr.Zero));
            // In IQ mode the first press reads "imaged" with an empty ScanType; the held second
            // press reads nothing, so "again" is never read.
            Press(0x73);
            Press(0x73);
            Release(0x73);
            Assert.True(imager.IQUnInit());
            Assert.True(imager.UnRegHotKey(3));
            imager.Close();

            Assert.True(bCaptured);
            ImagerDataArgs args = Assert.Single(rgArgs);
            Assert.Equal("imaged", args.ScanData);
            Assert.Equal("", args.ScanType);
        }

        [Fact]
        public void SyncMode_IsSetByRegHotKey_AndClearedOnlyByASuccessfulUnRegHotKey()
        {
            Imager imager = Terminal.Open();

            // Passing true sets m_bSyncMode; a second registration of the same id fails and leaves
            // it set.
            Assert.True(imager.RegHotKey(4, 0x74, true));
            Assert.True(imager.m_bSyncMode);
            Assert.False(imager.RegHotKey(4, 0x74, false));
            Assert.True(imager.m_bSyncMode);
            // Unregistering id 40, which was never registered, fails and leaves the flag set; only
            // the successful call for id 4 clears it.
            Assert.False(imager.UnRegHotKey(40));
            Assert.True(imager.m_bSyncMode);
            Assert.True(imager.UnRegHotKey(4));
            Assert.False(imager.m_bSyncMode);
            imager.Close();
        }
    }
}
