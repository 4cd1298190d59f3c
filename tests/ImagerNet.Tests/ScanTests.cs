/*
 * Exercises the Imager wrapper through its public calls, each test opening a fresh Imager on
 * barcodes given to Terminal.Open and closing it at the end. The tests check that reads fail once
 * the Imager is closed, that string mode raises one text event per barcode, and that byte mode
 * raises only the byte event, with a zero-padded type. They also check that version text ends with
 * a fixed NetDLL line and that device and module types match the expected values.
 */
using System.Collections.Generic;
using System.Text;
using ImagerNet;
using Xunit;

namespace ImagerNet.Tests
{
    public class ScanTests
    {
        [Fact]
        public void OpenAndClose_CallsWhileClosedFail()
        {
            // With no barcodes given, Read still returns true; only Close makes the later calls
            // return false.
            Imager imager = Terminal.Open();

            Assert.True(imager.Read());
            Assert.True(imager.Close());
            Assert.False(imager.Read());
            Assert.False(imager.GetScanData(new StringBuilder(256), new StringBuilder(8192)));
        }

        [Fact]
        public void Read_AsText_RaisesImagerDataEventOncePerBarcode()
        {
            // Each entry splits at its first space into type and data, so "QR hello world" yields
            // type "QR" and data "hello world".
            Imager imager = Terminal.Open("EAN13 4006381333931", "QR hello world");
            List<ImagerDataArgs> rgArgs = new List<ImagerDataArgs>();
            imager.ImagerDataEvent += (sender, e) => rgArgs.Add(e);
            StringBuilder szBarType = new StringBuilder(256);
            StringBuilder szBarData = new StringBuilder(8192);

            Assert.True(imager.SetImagerScanDataType(IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_STRING));
            Assert.True(imager.Read());
            Assert.True(imager.ReadCancel());
            // There are three Read calls but only two barcodes, and exactly two events are
            // expected, so no extra event may be raised.
            Assert.True(imager.Read());
            Assert.True(imager.Read());
            Assert.True(imager.GetScanData(szBarType, szBarData));
            imager.Close();

            Assert.Equal(2, rgArgs.Count);
            Assert.Equal("EAN13", rgArgs[0].ScanType);
            Assert.Equal("4006381333931", rgArgs[0].ScanData);
            Assert.Equal("QR", rgArgs[1].ScanType);
            Assert.Equal("hello world", rgArgs[1].ScanData);
            // GetScanData holds the most recent barcode, the QR one.
            Assert.Equal("QR", szBarType.ToString());
            Assert.Equal("hello world", szBarData.ToString());
        }

        [Fact]
        public void Read_AsBytes_RaisesImagerByteDataEventOnly()
        {
            // The é makes the UTF-8 data 7 bytes long for 6 characters, so the lengths are
            // compared against encoded bytes.
            Imager imager = Terminal.Open("CODE128 AB-12\u00e9");
            List<ImagerByteDataArgs> rgArgs = new List<ImagerByteDataArgs>();
            int nTextEvents = 0;
            imager.ImagerByteDataEvent += (sender, e) => rgArgs.Add(e);
            imager.ImagerDataEvent += (sender, e) => nTextEvents++;
            byte[] pbyBarType = new byte[64];
            byte[] pbyBarData = new byte[4096];
            int nLength = 0;

            Assert.True(imager.SetImagerScanDataType(IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_BYTE));
            Assert.Equal(IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_BYTE, imager.GetImagerScanDataType());
            Assert.True(imager.Read());
            Assert.True(imager.GetScanDataBytes(ref pbyBarType, ref pbyBarData, ref nLength));
            // Text mode is restored before closing because the tests share one process-wide state
            // and run one after another.
            imager.SetImagerScanDataType(IMAGER_SCANDATA_TYPE.IMAGER_SCANDATA_TYPE_STRING);
            imager.Close();

            byte[] rgbyExpected = Encoding.UTF8.GetBytes("AB-12\u00e9");
            Assert.Equal(0, nTextEvents);
            ImagerByteDataArgs args = Assert.Single(rgArgs);
            Assert.Equal(rgbyExpected.Length, args.BarcodeLength);
            Assert.Equal(rgbyExpected, args.BarcodeByteData[..args.BarcodeLength]);
            // BarcodeType decodes the whole 64-byte type buffer, so "CODE128" is 7 characters and
            // is followed by 57 NULs.
            Assert.Equal("CODE128" + new string('\0', 57), args.BarcodeType);
            Assert.Equal(rgbyExpected.Length, nLength);
            Assert.Equal(rgbyExpected, pbyBarData[..nLength]);
            // Only the name and its terminating NUL, 8 bytes, are checked.
            Assert.Equal("CODE128\0", Encoding.ASCII.GetString(pbyBarType, 0, 8));
        }

        [Fact]
        public void GetVersionInfo_AppendsNetDllLine()
        {
            const string strNetDll = "\r\nNetDLL : 1.1.9 (20150317)";
            Imager imager = Terminal.Open();

            string strVersion = imager.GetVersionInfo();
            imager.Close();
            string strClosedVersion = imager.GetVersionInfo();

            Assert.EndsWith(strNetDll, strVersion);
            Assert.True(strVersion.Length > strNetDll.Length);
            // Once closed, only the NetDLL line is returned, and m_strVersion keeps that last
            // result.
            Assert.Equal(strNetDll, strClosedVersion);
            Assert.Equal(strClosedVersion, imager.m_strVersion);
        }

        [Fact]
        public void DeviceAndImagerType_AreTheDriversAnswers()
        {
            Imager imager = Terminal.Open();

            Assert.Equal(SCAN_DEVICE_TYPE.DEVICE_UNKNOWN, imager.GetDeviceType());
            Assert.Equal(IMAGER_MODULE_TYPE.IMAGER_SDL_SE4500, imager.GetImagerType());
            imager.Close();
        }
    }
}
