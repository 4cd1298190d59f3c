/*
 * Exposes a native barcode imager library as instance methods on one class, mostly by passing each
 * call and its struct straight to a matching Imager.dll entry point and returning its bool result.
 * The constructor creates a message window tied to this instance and hands that window's handle to
 * the native library; hot keys registered through coredll.dll use the same handle. A small amount
 * of managed state shadows the native side: an imager mode chosen by the camera and IQ init calls,
 * and continue and sync flags set from decoder options and hot-key registration. OnScanDataMsg and
 * OnScanByteDataMsg use the mode to pick which native read to call, wrap the result in argument
 * objects and raise the matching event.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace ImagerNet
{
    /// <summary>
    /// Every native entry point below is static, so all instances reach the same native library
    /// state; each constructed instance calls IMAGER_SetHwnd again with the handle of its own
    /// message window.
    /// </summary>
    public class Imager
    {
        /// <summary>
        /// Unless noted, these imports return a bool, which the default P/Invoke rules marshal as a
        /// 4-byte Win32 BOOL, so any nonzero native value becomes true.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_Open")]
        private static extern bool IMAGER_Open();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_Close")]
        private static extern bool IMAGER_Close();

        /// <summary>
        /// Called only from the constructor, with the handle of the message window created there.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetHwnd")]
        private static extern bool IMAGER_SetHwnd(IntPtr hMainWnd);

        /// <summary>
        /// Starts a read on the native side; the result is fetched separately with
        /// IMAGER_GetScanData or IMAGER_GetScanByteData.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_Read")]
        private static extern bool IMAGER_Read();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_ReadCancel")]
        private static extern bool IMAGER_ReadCancel();

        /// <summary>
        /// Each StringBuilder is marshalled as a writable character buffer sized by the builder's
        /// capacity, so callers must allocate enough capacity before the call.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetScanData")]
        private static extern bool IMAGER_GetScanData(StringBuilder pszBarType, StringBuilder pszBarData);

        /// <summary>
        /// The arrays are pinned and passed as pointers to their first elements, and the length is
        /// passed by pointer, so the native side can report how many data bytes it wrote.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetScanByteData")]
        private static extern bool IMAGER_GetScanByteData(byte[] pbyBarType, byte[] pbyBarData, ref int pnLength);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetVersionInfo")]
        private static extern bool IMAGER_GetVersionInfo(StringBuilder pszVersion);

        /// <summary>
        /// The enum is returned by value, so its underlying type must match the native return type.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetDeviceType")]
        private static extern SCAN_DEVICE_TYPE IMAGER_GetDeviceType();

        /// <summary>
        /// Get and Set pairs from here to the end of the symbology list share one pattern: Set
        /// passes the caller's struct by reference, and Get fills an uninitialised struct through
        /// an out pointer.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetOption")]
        private static extern bool IMAGER_SetOption(ref DECODER_PARAMS pOption);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetOption")]
        private static extern bool IMAGER_GetOption(out DECODER_PARAMS pOption);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetDecOption")]
        private static extern bool IMAGER_SetDecOption(ref DECOPTION_PARAMS pDecOption);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetDecOption")]
        private static extern bool IMAGER_GetDecOption(out DECOPTION_PARAMS pDecOption);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCenteringWindow")]
        private static extern bool IMAGER_SetCenteringWindow(ref RECT_PARAM pRect);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCenteringWindow")]
        private static extern bool IMAGER_GetCenteringWindow(out RECT_PARAM pRect);

        /// <summary>
        /// These two take no arguments and change all symbology settings in one native call, rather
        /// than one struct at a time.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetSymbologyAll")]
        private static extern bool IMAGER_SetSymbologyAll();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetSymbologyDefault")]
        private static extern bool IMAGER_SetSymbologyDefault();

        /// <summary>
        /// DECODER is the combined symbology struct; the per-symbology imports that follow each
        /// carry one symbology's parameters.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetSymbology")]
        private static extern bool IMAGER_SetSymbology(ref DECODER pSymbology);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetSymbology")]
        private static extern bool IMAGER_GetSymbology(out DECODER pSymbology);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetAZTEC")]
        private static extern bool IMAGER_SetAZTEC(ref AZTEC_PARAMS pAztec);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetAZTEC")]
        private static extern bool IMAGER_GetAZTEC(out AZTEC_PARAMS pAztec);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCODABAR")]
        private static extern bool IMAGER_SetCODABAR(ref CODABAR_PARAMS pCodabar);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCODABAR")]
        private static extern bool IMAGER_GetCODABAR(out CODABAR_PARAMS pCodabar);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCODE11")]
        private static extern bool IMAGER_SetCODE11(ref CODE11_PARAMS pCode11);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCODE11")]
        private static extern bool IMAGER_GetCODE11(out CODE11_PARAMS pCode11);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCODE128")]
        private static extern bool IMAGER_SetCODE128(ref CODE128_PARAMS pCode128);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCODE128")]
        private static extern bool IMAGER_GetCODE128(out CODE128_PARAMS pCode128);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCODE39")]
        private static extern bool IMAGER_SetCODE39(ref CODE39_PARAMS pCode39);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCODE39")]
        private static extern bool IMAGER_GetCODE39(out CODE39_PARAMS pCode39);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCODE49")]
        private static extern bool IMAGER_SetCODE49(ref CODE49_PARAMS pCode49);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCODE49")]
        private static extern bool IMAGER_GetCODE49(out CODE49_PARAMS pCode49);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCODE93")]
        private static extern bool IMAGER_SetCODE93(ref CODE93_PARAMS pCode93);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCODE93")]
        private static extern bool IMAGER_GetCODE93(out CODE93_PARAMS pCode93);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCOMPOSITE")]
        private static extern bool IMAGER_SetCOMPOSITE(ref COMPOSITE_PARAMS pComposite);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCOMPOSITE")]
        private static extern bool IMAGER_GetCOMPOSITE(out COMPOSITE_PARAMS pComposite);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetDATAMATRIX")]
        private static extern bool IMAGER_SetDATAMATRIX(ref DATAMATRIX_PARAMS pDataMatrix);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetDATAMATRIX")]
        private static extern bool IMAGER_GetDATAMATRIX(out DATAMATRIX_PARAMS pDataMatirx);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetEAN8")]
        private static extern bool IMAGER_SetEAN8(ref EAN8_PARAMS pEan8);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetEAN8")]
        private static extern bool IMAGER_GetEAN8(out EAN8_PARAMS pEan8);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetEAN13")]
        private static extern bool IMAGER_SetEAN13(ref EAN13_PARAMS pEan13);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetEAN13")]
        private static extern bool IMAGER_GetEAN13(out EAN13_PARAMS pEan13);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetINT25")]
        private static extern bool IMAGER_SetINT25(ref INT25_PARAMS pInt25);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetINT25")]
        private static extern bool IMAGER_GetINT25(out INT25_PARAMS pInt25);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetMAXICODE")]
        private static extern bool IMAGER_SetMAXICODE(ref MAXICODE_PARAMS pMaxiCode);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetMAXICODE")]
        private static extern bool IMAGER_GetMAXICODE(out MAXICODE_PARAMS pMaxiCode);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetMICROPDF")]
        private static extern bool IMAGER_SetMICROPDF(ref MICROPDF_PARAMS pMicroPdf);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetMICROPDF")]
        private static extern bool IMAGER_GetMICROPDF(out MICROPDF_PARAMS pMicroPdf);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetOCR")]
        private static extern bool IMAGER_SetOCR(ref OCR_PARAMS pOcr);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetOCR")]
        private static extern bool IMAGER_GetOCR(out OCR_PARAMS pOcr);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetPDF417")]
        private static extern bool IMAGER_SetPDF417(ref PDF417_PARAMS pPdf417);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetPDF417")]
        private static extern bool IMAGER_GetPDF417(out PDF417_PARAMS pPdf417);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetPOSTNET")]
        private static extern bool IMAGER_SetPOSTNET(ref POSTNET_PARAMS pPostNet);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetPOSTNET")]
        private static extern bool IMAGER_GetPOSTNET(out POSTNET_PARAMS pPostNet);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetQR")]
        private static extern bool IMAGER_SetQR(ref QR_PARAMS pQr);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetQR")]
        private static extern bool IMAGER_GetQR(out QR_PARAMS pQr);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetRSS")]
        private static extern bool IMAGER_SetRSS(ref RSS_PARAMS pRss);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetRSS")]
        private static extern bool IMAGER_GetRSS(out RSS_PARAMS pRss);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetUPCA")]
        private static extern bool IMAGER_SetUPCA(ref UPCA_PARAMS pUpca);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetUPCA")]
        private static extern bool IMAGER_GetUPCA(out UPCA_PARAMS pUpca);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetUPCE")]
        private static extern bool IMAGER_SetUPCE(ref UPCE_PARAMS pUpce);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetUPCE")]
        private static extern bool IMAGER_GetUPCE(out UPCE_PARAMS pUpce);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetIATA25")]
        private static extern bool IMAGER_SetIATA25(ref IATA25_PARAMS pIata25);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetIATA25")]
        private static extern bool IMAGER_GetIATA25(out IATA25_PARAMS pIata25);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCODABLOCK")]
        private static extern bool IMAGER_SetCODABLOCK(ref CODABLOCK_PARAMS pCodablock);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCODABLOCK")]
        private static extern bool IMAGER_GetCODABLOCK(out CODABLOCK_PARAMS pCodablock);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetPLANET")]
        private static extern bool IMAGER_SetPLANET(ref PLANET_PARAMS pPlanet);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetPLANET")]
        private static extern bool IMAGER_GetPLANET(out PLANET_PARAMS pPlanet);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetMSI")]
        private static extern bool IMAGER_SetMSI(ref MSI_PARAMS pMsi);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetMSI")]
        private static extern bool IMAGER_GetMSI(out MSI_PARAMS pMsi);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetSTRT25")]
        private static extern bool IMAGER_SetSTRT25(ref STRT25_PARAMS pStrt25);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetSTRT25")]
        private static extern bool IMAGER_GetSTRT25(out STRT25_PARAMS pStrt25);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetMATRIX25")]
        private static extern bool IMAGER_SetMATRIX25(ref MATRIX25_PARAMS pMatrix25);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetMATRIX25")]
        private static extern bool IMAGER_GetMATRIX25(out MATRIX25_PARAMS pMatrix25);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetPLESSEY")]
        private static extern bool IMAGER_SetPLESSEY(ref PLESSEY_PARAMS pPlessey);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetPLESSEY")]
        private static extern bool IMAGER_GetPLESSEY(out PLESSEY_PARAMS pPlessey);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCHINAPOST")]
        private static extern bool IMAGER_SetCHINAPOST(ref CHINAPOST_PARAMS pChinaPost);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCHINAPOST")]
        private static extern bool IMAGER_GetCHINAPOST(out CHINAPOST_PARAMS pChinaPost);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetKOREAPOST")]
        private static extern bool IMAGER_SetKOREAPOST(ref KOREAPOST_PARAMS pKoreaPost);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetKOREAPOST")]
        private static extern bool IMAGER_GetKOREAPOST(out KOREAPOST_PARAMS pKoreaPost);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetTELEPEN")]
        private static extern bool IMAGER_SetTELEPEN(ref TELEPEN_PARAMS pTelepen);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetTELEPEN")]
        private static extern bool IMAGER_GetTELEPEN(out TELEPEN_PARAMS pTelepen);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetCODE16K")]
        private static extern bool IMAGER_SetCODE16K(ref CODE16K_PARAMS pCode16k);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetCODE16K")]
        private static extern bool IMAGER_GetCODE16K(out CODE16K_PARAMS pCode16k);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetPOSICODE")]
        private static extern bool IMAGER_SetPOSICODE(ref POSICODE_PARAMS pPosiCode);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetPOSICODE")]
        private static extern bool IMAGER_GetPOSICODE(out POSICODE_PARAMS pPosiCode);

        /// <summary>
        /// The CAM imports form the camera group; init receives a window handle for the picture,
        /// and the wrappers below record mode 1 in m_nImagerMode.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_CAMInit")]
        private static extern bool IMAGER_CAMInit(IntPtr hPictureWnd);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_CAMUnInit")]
        private static extern bool IMAGER_CAMUnInit();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_CAMPreviewStart")]
        private static extern bool IMAGER_CAMPreviewStart();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_CAMPreviewStop")]
        private static extern bool IMAGER_CAMPreviewStop();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_CAMCapture")]
        private static extern bool IMAGER_CAMCapture();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_CAMSetOption")]
        private static extern bool IMAGER_CAMSetOption(ref CAM_PARAMS pCamOption);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_CAMGetOption")]
        private static extern bool IMAGER_CAMGetOption(out CAM_PARAMS pCamOption);

        /// <summary>
        /// The IQ imports form a separate imaging group; their wrappers record mode 2, which
        /// switches the scan message handlers to the IQ read calls.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_IQInit")]
        private static extern bool IMAGER_IQInit(IntPtr hPictureWnd);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_IQUnInit")]
        private static extern bool IMAGER_IQUnInit();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_IQImagingStart")]
        private static extern bool IMAGER_IQImagingStart();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_IQImagingStop")]
        private static extern bool IMAGER_IQImagingStop();

        /// <summary>
        /// Unlike IMAGER_GetScanData, this fills only the data buffer and returns no barcode type.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_IQGetBarcodeData")]
        private static extern bool IMAGER_IQGetBarcodeData(StringBuilder pszBarData);

        /// <summary>
        /// No length parameter exists here, so the byte-data handler cannot learn the data length
        /// from this call.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_IQGetBarcodeByteData")]
        private static extern bool IMAGER_IQGetBarcodeByteData(byte[] pbyBarData);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_IQSetOption")]
        private static extern bool IMAGER_IQSetOption(ref IQ_PARAMS pIQOption);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_IQGetOption")]
        private static extern bool IMAGER_IQGetOption(out IQ_PARAMS pIQOption);

        /// <summary>
        /// These come from coredll.dll rather than Imager.dll and return a nonzero value on
        /// success, which RegHotKey and UnRegHotKey test against 0.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "RegisterHotKey")]
        private static extern uint RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("coredll.dll", EntryPoint = "UnregisterHotKey")]
        private static extern uint UnregisterHotKey(IntPtr hWnd, int id);

        /// <summary>
        /// The managed bool argument is marshalled by default as a 4-byte BOOL, matching the bool
        /// return convention used above.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_EnablePicklistMode")]
        private static extern bool IMAGER_EnablePicklistMode(bool bIsEnabled);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_IsPicklistModeEnabled")]
        private static extern bool IMAGER_IsPicklistModeEnabled();

        /// <summary>
        /// The on and off rates are passed as 16-bit unsigned values, so each is limited to the
        /// range 0 to 65535.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetAimBlinkingRate")]
        private static extern bool IMAGER_SetAimBlinkingRate(ushort uOnRate, ushort uOffRate);

        /// <summary>
        /// The scan data type is passed and returned as an enum, so its underlying type must match
        /// what the native side expects.
        /// </summary>
        [DllImport("Imager.dll", EntryPoint = "IMAGER_SetImagerScanDataType")]
        private static extern bool IMAGER_SetImagerScanDataType(IMAGER_SCANDATA_TYPE nScanDataType);

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetImagerScanDataType")]
        private static extern IMAGER_SCANDATA_TYPE IMAGER_GetImagerScanDataType();

        [DllImport("Imager.dll", EntryPoint = "IMAGER_GetImagerType")]
        private static extern IMAGER_MODULE_TYPE IMAGER_GetImagerType();

        /// <summary>
        /// Backing delegate for ImagerDataEvent; it is null until the first handler is added and
        /// again after the last one is removed.
        /// </summary>
        private ImagerDataDelegate imagerDataHandler;

        /// <summary>
        /// Backing delegate for ImagerByteDataEvent, with the same null-when-empty behaviour.
        /// </summary>
        private ImagerByteDataDelegate imagerByteDataHandler;

        /// <summary>
        /// Appended to the native version text by GetVersionInfo; the leading carriage return and
        /// line feed place it on its own line.
        /// </summary>
        private const string IMAGERNET_VERSION = "\r\nNetDLL : 1.1.9 (20150317)";

        /// <summary>
        /// Created in the constructor and never replaced, so RegHotKey and UnRegHotKey can read its
        /// Hwnd without a null check once construction finishes.
        /// </summary>
        private ImagerMessageWindow msgWinCall = null;

        /// <summary>
        /// Holds 0 after construction or any uninit call, 1 after CAMInit or CAMPreviewStart, and 2
        /// after IQInit; only the value 2 changes behaviour here, in the scan message handlers.
        /// </summary>
        public int m_nImagerMode = 0;

        /// <summary>
        /// Set to true when continue mode is seen in SetOption or GetOption, set to the caller's
        /// value by a successful RegHotKey, and cleared by a successful UnRegHotKey.
        /// </summary>
        public bool m_bSyncMode = false;

        /// <summary>
        /// Mirrors the bContinueMode field of the last DECODER_PARAMS passed to SetOption or
        /// successfully read by GetOption.
        /// </summary>
        public bool m_bContinueMode = false;

        /// <summary>
        /// Holds the last string built by GetVersionInfo, and stays empty until that method runs.
        /// </summary>
        public string m_strVersion = "";

        /// <summary>
        /// Uses custom accessors so the backing field can be read directly when the scan message
        /// handlers raise the event.
        /// </summary>
        public event ImagerDataDelegate ImagerDataEvent
        {
            // On an instance method, Synchronized locks the instance itself, so adds and removes
            // on both events are serialised against each other and against any other lock taken on
            // this object.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine returns the new handler alone when the field is null, so the
                // first subscription needs no special case.
                this.imagerDataHandler = (ImagerDataDelegate)Delegate.Combine(this.imagerDataHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove returns null when the last handler is removed, and returns the
                // list unchanged if the handler was never added.
                this.imagerDataHandler = (ImagerDataDelegate)Delegate.Remove(this.imagerDataHandler, value);
            }
        }

        public event ImagerByteDataDelegate ImagerByteDataEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Same combine pattern as the string event, applied to the byte-data handler list.
                this.imagerByteDataHandler = (ImagerByteDataDelegate)Delegate.Combine(this.imagerByteDataHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.imagerByteDataHandler = (ImagerByteDataDelegate)Delegate.Remove(this.imagerByteDataHandler, value);
            }
        }

        /// <summary>
        /// The constructor does not call this, so the native handle setup happens before the device
        /// is opened.
        /// </summary>
        public bool Open()
        {
            return IMAGER_Open();
        }

        public bool Close()
        {
            return IMAGER_Close();
        }

        /// <summary>
        /// Selects the native scan data type; whether the string or byte handler suits a given type
        /// is up to the caller.
        /// </summary>
        public bool SetImagerScanDataType(IMAGER_SCANDATA_TYPE nScanDataType)
        {
            return IMAGER_SetImagerScanDataType(nScanDataType);
        }

        public IMAGER_SCANDATA_TYPE GetImagerScanDataType()
        {
            return IMAGER_GetImagerScanDataType();
        }

        /// <summary>
        /// Returns as soon as the native call returns; results are read later through GetScanData,
        /// GetScanDataBytes or the scan message handlers.
        /// </summary>
        public bool Read()
        {
            return IMAGER_Read();
        }

        public bool ReadCancel()
        {
            return IMAGER_ReadCancel();
        }

        /// <summary>
        /// Both builders must already have enough capacity, because the marshalled buffer size
        /// comes from their capacity and not from their current length.
        /// </summary>
        public bool GetScanData(StringBuilder szBarType, StringBuilder szBarData)
        {
            return IMAGER_GetScanData(szBarType, szBarData);
        }

        /// <summary>
        /// Passing the arrays by ref does not let the native side replace them; it only writes into
        /// the caller's existing arrays, which must already be allocated. The length is read back
        /// through pnLength.
        /// </summary>
        public bool GetScanDataBytes(ref byte[] pbyBarType, ref byte[] pbyBarData, ref int pnLength)
        {
            return IMAGER_GetScanByteData(pbyBarType, pbyBarData, ref pnLength);
        }

        /// <summary>
        /// Builds the version string from the native text plus the managed suffix, and caches the
        /// result in m_strVersion as well as returning it.
        /// </summary>
        public string GetVersionInfo()
        {
            // The builder's capacity of 2711 characters is the buffer size the native call can
            // write into.
            StringBuilder pszVersion = new StringBuilder(2711);
            // The bool result is not used, so the suffix is appended whatever this call returns.
            IMAGER_GetVersionInfo(pszVersion);
            this.m_strVersion = pszVersion.ToString() + IMAGERNET_VERSION;
            return this.m_strVersion;
        }

        public SCAN_DEVICE_TYPE GetDeviceType()
        {
            return IMAGER_GetDeviceType();
        }

        public IMAGER_MODULE_TYPE GetImagerType()
        {
            return IMAGER_GetImagerType();
        }

        /// <summary>
        /// Updates the managed flags before calling the native side, so they change even if the
        /// native call returns false.
        /// </summary>
        public bool SetOption(ref DECODER_PARAMS pOption)
        {
            this.m_bContinueMode = pOption.bContinueMode;
            // Continue mode forces sync mode on, but clearing continue mode does not clear sync
            // mode: passing true then false leaves m_bContinueMode false and m_bSyncMode still
            // true.
            if (this.m_bContinueMode)
            {
                this.m_bSyncMode = true;
            }
            return IMAGER_SetOption(ref pOption);
        }

        /// <summary>
        /// Unlike SetOption, this updates m_bContinueMode only when the native call succeeds.
        /// </summary>
        public bool GetOption(out DECODER_PARAMS pOption)
        {
            bool ret = IMAGER_GetOption(out pOption);
            if (ret)
            {
                this.m_bContinueMode = pOption.bContinueMode;
            }
            // This check runs even when the native call failed, so a true value left from an
            // earlier call sets m_bSyncMode to true again.
            if (this.m_bContinueMode)
            {
                this.m_bSyncMode = true;
            }
            return ret;
        }

        /// <summary>
        /// Changes only native state; picklist mode is not tracked in any managed field.
        /// </summary>
        public bool EnablePicklistMode(bool bEnable)
        {
            return IMAGER_EnablePicklistMode(bEnable);
        }

        public bool IsPicklistModeEnabled()
        {
            return IMAGER_IsPicklistModeEnabled();
        }

        public bool SetAimBlinkingRate(ushort uOnRate, ushort uOffRate)
        {
            return IMAGER_SetAimBlinkingRate(uOnRate, uOffRate);
        }

        /// <summary>
        /// Decoder options are a separate struct from DECODER_PARAMS and do not touch the continue
        /// or sync flags.
        /// </summary>
        public bool SetDecOption(ref DECOPTION_PARAMS pDecOption)
        {
            return IMAGER_SetDecOption(ref pDecOption);
        }

        public bool GetDecOption(out DECOPTION_PARAMS pDecOption)
        {
            return IMAGER_GetDecOption(out pDecOption);
        }

        /// <summary>
        /// The rectangle is passed by reference, so the native side sees the caller's own struct
        /// instead of a separate one.
        /// </summary>
        public bool SetCenteringWindow(ref RECT_PARAM pRect)
        {
            return IMAGER_SetCenteringWindow(ref pRect);
        }

        public bool GetCenteringWindow(out RECT_PARAM pRect)
        {
            return IMAGER_GetCenteringWindow(out pRect);
        }

        /// <summary>
        /// Both symbology reset calls return the native result directly and leave the managed mode
        /// and flags unchanged.
        /// </summary>
        public bool SetSymbologyAll()
        {
            return IMAGER_SetSymbologyAll();
        }

        public bool SetSymbologyDefault()
        {
            return IMAGER_SetSymbologyDefault();
        }

        public bool SetSymbology(ref DECODER pSymbology)
        {
            return IMAGER_SetSymbology(ref pSymbology);
        }

        public bool GetSymbology(out DECODER pSymbology)
        {
            return IMAGER_GetSymbology(out pSymbology);
        }

        /// <summary>
        /// This method and every symbology Set and Get below it pass the struct straight to the
        /// matching native entry point and return its result without touching managed state.
        /// </summary>
        public bool SetAZTEC(ref AZTEC_PARAMS pAztec)
        {
            return IMAGER_SetAZTEC(ref pAztec);
        }

        public bool GetAZTEC(out AZTEC_PARAMS pAztec)
        {
            return IMAGER_GetAZTEC(out pAztec);
        }

        public bool SetCODABAR(ref CODABAR_PARAMS pCodabar)
        {
            return IMAGER_SetCODABAR(ref pCodabar);
        }

        public bool GetCODABAR(out CODABAR_PARAMS pCodabar)
        {
            return IMAGER_GetCODABAR(out pCodabar);
        }

        public bool SetCODE11(ref CODE11_PARAMS pCode11)
        {
            return IMAGER_SetCODE11(ref pCode11);
        }

        public bool GetCODE11(out CODE11_PARAMS pCode11)
        {
            return IMAGER_GetCODE11(out pCode11);
        }

        public bool SetCODE128(ref CODE128_PARAMS pCode128)
        {
            return IMAGER_SetCODE128(ref pCode128);
        }

        public bool GetCODE128(out CODE128_PARAMS pCode128)
        {
            return IMAGER_GetCODE128(out pCode128);
        }

        public bool SetCODE39(ref CODE39_PARAMS pCode39)
        {
            return IMAGER_SetCODE39(ref pCode39);
        }

        public bool GetCODE39(out CODE39_PARAMS pCode39)
        {
            return IMAGER_GetCODE39(out pCode39);
        }

        public bool SetCODE49(ref CODE49_PARAMS pCode49)
        {
            return IMAGER_SetCODE49(ref pCode49);
        }

        public bool GetCODE49(out CODE49_PARAMS pCode49)
        {
            return IMAGER_GetCODE49(out pCode49);
        }

        public bool SetCODE93(ref CODE93_PARAMS pCode93)
        {
            return IMAGER_SetCODE93(ref pCode93);
        }

        public bool GetCODE93(out CODE93_PARAMS pCode93)
        {
            return IMAGER_GetCODE93(out pCode93);
        }

        public bool SetCOMPOSITE(ref COMPOSITE_PARAMS pComposite)
        {
            return IMAGER_SetCOMPOSITE(ref pComposite);
        }

        public bool GetCOMPOSITE(out COMPOSITE_PARAMS pComposite)
        {
            return IMAGER_GetCOMPOSITE(out pComposite);
        }

        public bool SetDATAMATRIX(ref DATAMATRIX_PARAMS pDataMatrix)
        {
            return IMAGER_SetDATAMATRIX(ref pDataMatrix);
        }

        public bool GetDATAMATRIX(out DATAMATRIX_PARAMS pDataMatirx)
        {
            return IMAGER_GetDATAMATRIX(out pDataMatirx);
        }

        public bool SetEAN8(ref EAN8_PARAMS pEan8)
        {
            return IMAGER_SetEAN8(ref pEan8);
        }

        public bool GetEAN8(out EAN8_PARAMS pEan8)
        {
            return IMAGER_GetEAN8(out pEan8);
        }

        public bool SetEAN13(ref EAN13_PARAMS pEan13)
        {
            return IMAGER_SetEAN13(ref pEan13);
        }

        public bool GetEAN13(out EAN13_PARAMS pEan13)
        {
            return IMAGER_GetEAN13(out pEan13);
        }

        public bool SetINT25(ref INT25_PARAMS pInt25)
        {
            return IMAGER_SetINT25(ref pInt25);
        }

        public bool GetINT25(out INT25_PARAMS pInt25)
        {
            return IMAGER_GetINT25(out pInt25);
        }

        public bool SetMAXICODE(ref MAXICODE_PARAMS pMaxiCode)
        {
            return IMAGER_SetMAXICODE(ref pMaxiCode);
        }

        public bool GetMAXICODE(out MAXICODE_PARAMS pMaxiCode)
        {
            return IMAGER_GetMAXICODE(out pMaxiCode);
        }

        public bool SetMICROPDF(ref MICROPDF_PARAMS pMicroPdf)
        {
            return IMAGER_SetMICROPDF(ref pMicroPdf);
        }

        public bool GetMICROPDF(out MICROPDF_PARAMS pMicroPdf)
        {
            return IMAGER_GetMICROPDF(out pMicroPdf);
        }

        public bool SetOCR(ref OCR_PARAMS pOcr)
        {
            return IMAGER_SetOCR(ref pOcr);
        }

        public bool GetOCR(out OCR_PARAMS pOcr)
        {
            return IMAGER_GetOCR(out pOcr);
        }

        public bool SetPDF417(ref PDF417_PARAMS pPdf417)
        {
            return IMAGER_SetPDF417(ref pPdf417);
        }

        public bool GetPDF417(out PDF417_PARAMS pPdf417)
        {
            return IMAGER_GetPDF417(out pPdf417);
        }

        public bool SetPOSTNET(ref POSTNET_PARAMS pPostNet)
        {
            return IMAGER_SetPOSTNET(ref pPostNet);
        }

        public bool GetPOSTNET(out POSTNET_PARAMS pPostNet)
        {
            return IMAGER_GetPOSTNET(out pPostNet);
        }

        public bool SetQR(ref QR_PARAMS pQr)
        {
            return IMAGER_SetQR(ref pQr);
        }

        public bool GetQR(out QR_PARAMS pQr)
        {
            return IMAGER_GetQR(out pQr);
        }

        public bool SetRSS(ref RSS_PARAMS pRss)
        {
            return IMAGER_SetRSS(ref pRss);
        }

        public bool GetRSS(out RSS_PARAMS pRss)
        {
            return IMAGER_GetRSS(out pRss);
        }

        public bool SetUPCA(ref UPCA_PARAMS pUpca)
        {
            return IMAGER_SetUPCA(ref pUpca);
        }

        public bool GetUPCA(out UPCA_PARAMS pUpca)
        {
            return IMAGER_GetUPCA(out pUpca);
        }

        public bool SetUPCE(ref UPCE_PARAMS pUpce)
        {
            return IMAGER_SetUPCE(ref pUpce);
        }

        public bool GetUPCE(out UPCE_PARAMS pUpce)
        {
            return IMAGER_GetUPCE(out pUpce);
        }

        public bool SetIATA25(ref IATA25_PARAMS pIata25)
        {
            return IMAGER_SetIATA25(ref pIata25);
        }

        public bool GetIATA25(out IATA25_PARAMS pIata25)
        {
            return IMAGER_GetIATA25(out pIata25);
        }

        public bool SetCODABLOCK(ref CODABLOCK_PARAMS pCodablock)
        {
            return IMAGER_SetCODABLOCK(ref pCodablock);
        }

        public bool GetCODABLOCK(out CODABLOCK_PARAMS pCodablock)
        {
            return IMAGER_GetCODABLOCK(out pCodablock);
        }

        public bool SetPLANET(ref PLANET_PARAMS pPlanet)
        {
            return IMAGER_SetPLANET(ref pPlanet);
        }

        public bool GetPLANET(out PLANET_PARAMS pPlanet)
        {
            return IMAGER_GetPLANET(out pPlanet);
        }

        public bool SetMSI(ref MSI_PARAMS pMsi)
        {
            return IMAGER_SetMSI(ref pMsi);
        }

        public bool GetMSI(out MSI_PARAMS pMsi)
        {
            return IMAGER_GetMSI(out pMsi);
        }

        public bool SetSTRT25(ref STRT25_PARAMS pStrt25)
        {
            return IMAGER_SetSTRT25(ref pStrt25);
        }

        public bool GetSTRT25(out STRT25_PARAMS pStrt25)
        {
            return IMAGER_GetSTRT25(out pStrt25);
        }

        public bool SetMATRIX25(ref MATRIX25_PARAMS pMatrix25)
        {
            return IMAGER_SetMATRIX25(ref pMatrix25);
        }

        public bool GetMATRIX25(out MATRIX25_PARAMS pMatrix25)
        {
            return IMAGER_GetMATRIX25(out pMatrix25);
        }

        public bool SetPLESSEY(ref PLESSEY_PARAMS pPlessey)
        {
            return IMAGER_SetPLESSEY(ref pPlessey);
        }

        public bool GetPLESSEY(out PLESSEY_PARAMS pPlessey)
        {
            return IMAGER_GetPLESSEY(out pPlessey);
        }

        public bool SetCHINAPOST(ref CHINAPOST_PARAMS pChinaPost)
        {
            return IMAGER_SetCHINAPOST(ref pChinaPost);
        }

        public bool GetCHINAPOST(out CHINAPOST_PARAMS pChinaPost)
        {
            return IMAGER_GetCHINAPOST(out pChinaPost);
        }

        public bool SetKOREAPOST(ref KOREAPOST_PARAMS pKoreaPost)
        {
            return IMAGER_SetKOREAPOST(ref pKoreaPost);
        }

        public bool GetKOREAPOST(out KOREAPOST_PARAMS pKoreaPost)
        {
            return IMAGER_GetKOREAPOST(out pKoreaPost);
        }

        public bool SetTELEPEN(ref TELEPEN_PARAMS pTelepen)
        {
            return IMAGER_SetTELEPEN(ref pTelepen);
        }

        public bool GetTELEPEN(out TELEPEN_PARAMS pTelepen)
        {
            return IMAGER_GetTELEPEN(out pTelepen);
        }

        public bool SetCODE16K(ref CODE16K_PARAMS pCode16k)
        {
            return IMAGER_SetCODE16K(ref pCode16k);
        }

        public bool GetCODE16K(out CODE16K_PARAMS pCode16k)
        {
            return IMAGER_GetCODE16K(out pCode16k);
        }

        public bool SetPOSICODE(ref POSICODE_PARAMS pPosiCode)
        {
            return IMAGER_SetPOSICODE(ref pPosiCode);
        }

        public bool GetPOSICODE(out POSICODE_PARAMS pPosiCode)
        {
            return IMAGER_GetPOSICODE(out pPosiCode);
        }

        /// <summary>
        /// Sets mode 1 before the native call, so the mode changes even if camera init fails.
        /// </summary>
        public bool CAMInit(IntPtr hPictureWnd)
        {
            this.m_nImagerMode = 1;
            return IMAGER_CAMInit(hPictureWnd);
        }

        /// <summary>
        /// Resets the mode to 0 whatever mode was set before, including mode 2 from IQInit.
        /// </summary>
        public bool CAMUnInit()
        {
            this.m_nImagerMode = 0;
            return IMAGER_CAMUnInit();
        }

        /// <summary>
        /// Also sets mode 1, so starting a preview switches the scan message handlers back to the
        /// regular read calls.
        /// </summary>
        public bool CAMPreviewStart()
        {
            this.m_nImagerMode = 1;
            return IMAGER_CAMPreviewStart();
        }

        /// <summary>
        /// Leaves the mode at 1; only the uninit calls return it to 0.
        /// </summary>
        public bool CAMPreviewStop()
        {
            return IMAGER_CAMPreviewStop();
        }

        public bool CAMCapture()
        {
            return IMAGER_CAMCapture();
        }

        public bool CAMSetOption(ref CAM_PARAMS pCamOption)
        {
            return IMAGER_CAMSetOption(ref pCamOption);
        }

        public bool CAMGetOption(out CAM_PARAMS pCamOption)
        {
            return IMAGER_CAMGetOption(out pCamOption);
        }

        /// <summary>
        /// Sets mode 2 before the native call; from then on both scan message handlers read through
        /// the IQ entry points.
        /// </summary>
        public bool IQInit(IntPtr hPictureWnd)
        {
            this.m_nImagerMode = 2;
            return IMAGER_IQInit(hPictureWnd);
        }

        /// <summary>
        /// Resets the mode to 0 whatever mode was set before, including mode 1 from the camera
        /// calls.
        /// </summary>
        public bool IQUnInit()
        {
            this.m_nImagerMode = 0;
            return IMAGER_IQUnInit();
        }

        /// <summary>
        /// Start and stop leave m_nImagerMode unchanged; only init and uninit change it.
        /// </summary>
        public bool IQImagingStart()
        {
            return IMAGER_IQImagingStart();
        }

        public bool IQImagingStop()
        {
            return IMAGER_IQImagingStop();
        }

        /// <summary>
        /// Fills only the data buffer; the builder's capacity sets how much text the native side
        /// can write.
        /// </summary>
        public bool IQGetBarcodeData(StringBuilder szBarData)
        {
            return IMAGER_IQGetBarcodeData(szBarData);
        }

        public bool IQSetOption(ref IQ_PARAMS pIQOption)
        {
            return IMAGER_IQSetOption(ref pIQOption);
        }

        public bool IQGetOption(out IQ_PARAMS pIQOption)
        {
            return IMAGER_IQGetOption(out pIQOption);
        }

        /// <summary>
        /// Returns the cached managed mode and does not ask the native library.
        /// </summary>
        public int GetImagerMode()
        {
            return this.m_nImagerMode;
        }

        /// <summary>
        /// Reads the current scan result as bytes, choosing the native call by m_nImagerMode, and
        /// raises ImagerByteDataEvent once with the result.
        /// </summary>
        public void OnScanByteDataMsg()
        {
            // Neither native call receives a buffer size, so these allocations of 4096 data bytes
            // and 64 type bytes bound what the native side may write.
            byte[] pbyBarData = new byte[4096];
            byte[] pbyBarType = new byte[64];
            int pnLength = 0;
            // In mode 2 only the data array is filled, so pnLength stays 0 and the type array
            // keeps its zero bytes; in any other mode both arrays and the length come from the
            // regular read.
            if (this.m_nImagerMode == 2)
            {
                // Return values are not checked on either path; the event is raised with whatever
                // the buffers hold.
                IMAGER_IQGetBarcodeByteData(pbyBarData);
            }
            else
            {
                IMAGER_GetScanByteData(pbyBarType, pbyBarData, ref pnLength);
            }
            // Decodes all 64 bytes with the system default code page rather than stopping at a
            // terminator, so any zero bytes after the type name become NUL characters in the
            // string.
            string strBarType = Encoding.Default.GetString(pbyBarType, 0, 64);
            // The full 4096-byte array is handed on together with pnLength, so handlers must use
            // the length and not the array size to find the end of the data.
            ImagerByteDataArgs args = new ImagerByteDataArgs(pbyBarData, strBarType, pnLength);
            // The field is read once, so a handler removed on another thread after the read can
            // still be invoked, but the call never meets a null. The add and remove accessors lock
            // only their own update.
            ImagerByteDataDelegate handler = this.imagerByteDataHandler;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Reads the current scan result as text, choosing the native call by m_nImagerMode, and
        /// raises ImagerDataEvent once with the result.
        /// </summary>
        public void OnScanDataMsg()
        {
            // The data builder has a capacity of 8192 characters and the type builder 256, and
            // these capacities are the buffer sizes the native side writes into.
            StringBuilder pszBarData = new StringBuilder(8192);
            StringBuilder pszBarType = new StringBuilder(256);
            // After IQInit the mode is 2, so only the data text is fetched and the type builder
            // stays empty, which gives handlers an empty type string.
            if (this.m_nImagerMode == 2)
            {
                IMAGER_IQGetBarcodeData(pszBarData);
            }
            else
            {
                IMAGER_GetScanData(pszBarType, pszBarData);
            }
            // ToString copies each builder's current contents, so the argument object holds plain
            // strings that do not depend on the builders.
            ImagerDataArgs args = new ImagerDataArgs(pszBarData.ToString(), pszBarType.ToString());
            // Reading the field once into a local means a removal on another thread between the
            // null check and the call cannot turn the invocation into a null call.
            ImagerDataDelegate handler = this.imagerDataHandler;
            if (handler != null)
            {
                handler(this, args);
            }
        }

        /// <summary>
        /// Registers the hot key against the message window created in the constructor, and records
        /// SyncMode only when registration succeeds.
        /// </summary>
        public bool RegHotKey(int id, uint vk, bool SyncMode)
        {
            // The modifier argument is fixed at 4096 for every registration, so callers choose
            // only the id and the virtual key.
            if (RegisterHotKey(this.msgWinCall.Hwnd, id, 4096u, vk) != 0u)
            {
                // On failure m_bSyncMode keeps its earlier value.
                this.m_bSyncMode = SyncMode;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unregisters the id from the same message window used by RegHotKey.
        /// </summary>
        public bool UnRegHotKey(int id)
        {
            if (UnregisterHotKey(this.msgWinCall.Hwnd, id) != 0u)
            {
                // Sync mode is cleared on every successful unregistration, even if other hot keys
                // registered with sync mode are still active.
                this.m_bSyncMode = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the message window first, because its handle must exist before it can be passed
        /// to the native library.
        /// </summary>
        public Imager()
        {
            // The window receives this instance, so the window and the wrapper hold references to
            // each other.
            this.msgWinCall = new ImagerMessageWindow(this);
            // The bool result is not checked, so construction finishes whether or not the native
            // side accepts the handle.
            IMAGER_SetHwnd(this.msgWinCall.Hwnd);
        }
    }
}
