/*
 * Event-argument types and their delegates for delivering scan results, either as text with a type
 * label or as raw bytes with a type label and a length. Each constructor keeps the values exactly
 * as passed, and each property returns them unchanged, so the byte array handed in is the one
 * subscribers receive.
 */
using System;

namespace ImagerNet
{
    /// <summary>
    /// Delegate for events.
    /// </summary>
    public delegate void ImagerDataDelegate( object sender, ImagerDataArgs e );

    /// <summary>
    /// Delegate for events.
    /// </summary>
    public delegate void ImagerByteDataDelegate(object sender, ImagerByteDataArgs e);

    public class ImagerDataArgs : EventArgs
    {
        private string stScanData;
        private string stScanType;
        public ImagerDataArgs(string stScanData, string stScanType)
        {
            this.stScanData = stScanData;
            this.stScanType = stScanType;
        }
        public string ScanData
        {
            get { return stScanData; }
        }
        public string ScanType
        {
            get { return stScanType; }
        }
    }
    public class ImagerByteDataArgs : EventArgs
    {

        private byte[] m_btBarcodeData;
        private string m_szBarcodeType;
        /// <summary>
        /// Stored as passed rather than computed from the array, so it can differ from
        /// BarcodeByteData.Length.
        /// </summary>
        private int m_nBarcodeLength;

        public ImagerByteDataArgs(byte[] btBarData, string szBarcodeType, int nBarcodeLength)
        {
            m_btBarcodeData = btBarData;
            m_szBarcodeType = szBarcodeType;
            m_nBarcodeLength = nBarcodeLength;
        }
        public byte[] BarcodeByteData
        {
            get { return m_btBarcodeData; }
        }
        public string BarcodeType
        {
            get { return m_szBarcodeType; }
        }
        public int BarcodeLength 
        {
            get { return m_nBarcodeLength; }
        }
    }
}
