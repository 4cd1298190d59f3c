/*
 * Runs the imager's camera and image-capture modes against a temporary folder. xUnit builds a new
 * instance for each test, so each test gets a folder of its own, created in the constructor and
 * removed in Dispose. The tests step through init, option, start, stop and uninit, checking the
 * mode that GetImagerMode reports along the way. At the end they check the picture files written
 * and the data events raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ImagerNet;
using Xunit;

namespace ImagerNet.Tests
{
    public class CameraTests : IDisposable
    {
        private readonly string m_strFolder;

        public CameraTests()
        {
            // The "N" format gives 32 hex digits without hyphens, so each test's folder name is
            // unique.
            this.m_strFolder = Path.Combine(Path.GetTempPath(), "imagernet-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(this.m_strFolder);
        }

        public void Dispose()
        {
            // The recursive flag removes the pictures the test wrote; without it the delete would
            // throw on a non-empty folder.
            Directory.Delete(this.m_strFolder, true);
        }

        [Fact]
        public void Camera_CapturesAPictureWhereCamParamsSay()
        {
            Imager imager = Terminal.Open();
            // Only the folder and file name are checked here: the capture is expected to write
            // picture.bmp into the test's folder, as asserted at the end.
            CAM_PARAMS option = new CAM_PARAMS(1, (int)CAM_FORMAT.CAM_BMP, 90, 0, this.m_strFolder, "picture.bmp");

            // A capture before CAMInit is expected to fail.
            Assert.False(imager.CAMCapture());
            Assert.True(imager.CAMInit(IntPtr.Zero));
            // CAMInit puts the imager in mode 1; CAMUnInit below returns it to 0.
            Assert.Equal(1, imager.GetImagerMode());
            Assert.True(imager.CAMSetOption(ref option));
            Assert.True(imager.CAMPreviewStart());
            Assert.True(imager.CAMCapture());
            Assert.True(imager.CAMPreviewStop());
            Assert.True(imager.CAMUnInit());
            Assert.Equal(0, imager.GetImagerMode());
            imager.Close();

            Assert.True(File.Exists(Path.Combine(this.m_strFolder, "picture.bmp")));
        }

        [Fact]
        public void ImageCapture_DeliversTheBarcodeWithoutItsType_AndSavesThePicture()
        {
            // Each string is one scan, read in order; the test expects only the text after the
            // first word as data, so "first" and then "second".
            Imager imager = Terminal.Open("DATAMATRIX first", "AZTEC second");
            List<ImagerDataArgs> rgTextArgs = new List<ImagerDataArgs>();
            List<ImagerByteDataArgs> rgByteArgs = new List<ImagerByteDataArgs>();
            imager.ImagerDataEvent += (sender, e) => rgTextArgs.Add(e);
            imager.ImagerByteDataEvent += (sender, e) => rgByteArgs.Add(e);
            IQ_PARAMS option = new IQ_PARAMS(1, 0, this.m_strFolder, "iq.bmp");
            StringBuilder szBarData = new StringBuilder(8192);

            Assert.True(imager.IQInit(IntPtr.Zero));
            Assert.Equal(2, imager.GetImagerMode());
            Assert.True(imager.IQSetOption(ref option));
            Assert.True(imager.SetImagerScanDataType(IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_STRING));
            Assert.True(imager.IQImagingStart());
            // In string mode this start raises one ImagerDataEvent with "first", and
            // IQGetBarcodeData copies the same text into szBarData.
            Assert.True(imager.IQImagingStop());
            Assert.True(imager.IQGetBarcodeData(szBarData));
            // With the byte type, the second start raises ImagerByteDataEvent instead of the text
            // event.
            Assert.True(imager.SetImagerScanDataType(IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_BYTE));
            Assert.True(imager.IQImagingStart());
            imager.SetImagerScanDataType(IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_STRING);
            Assert.True(imager.IQUnInit());
            Assert.Equal(0, imager.GetImagerMode());
            // After IQInit, a preview start is expected to leave the imager in camera mode 1 and
            // raise no further text event.
            imager.IQInit(IntPtr.Zero);
            imager.CAMPreviewStart();
            Assert.Equal(1, imager.GetImagerMode());
            imager.IQUnInit();
            imager.Close();

            // Assert.Single proves that exactly one text event came from both starts and the
            // preview together.
            ImagerDataArgs textArgs = Assert.Single(rgTextArgs);
            Assert.Equal("first", textArgs.ScanData);
            Assert.Equal("", textArgs.ScanType);
            Assert.Equal("first", szBarData.ToString());
            ImagerByteDataArgs byteArgs = Assert.Single(rgByteArgs);
            // The range takes the first six bytes, the UTF-8 of "second"; the length field stays 0
            // and the type is 64 NUL characters.
            Assert.Equal(Encoding.UTF8.GetBytes("second"), byteArgs.BarcodeByteData[..6]);
            Assert.Equal(0, byteArgs.BarcodeLength);
            Assert.Equal(new string('\0', 64), byteArgs.BarcodeType);
            Assert.True(File.Exists(Path.Combine(this.m_strFolder, "iq.bmp")));
        }
    }
}
