using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ImagerNet
{
    /// <summary>
    /// There is one Boolean per symbology, in a fixed order. Because structs default to sequential
    /// layout, that order is the layout seen by native code, so new flags belong at the end and no
    /// field should be reordered or removed.
    /// </summary>
    public struct DECODER             // Decoder Structure
    {
        public Boolean    bAZTEC;      // AZTEC decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bCODABAR;    // CODABAR decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bCODE11;     // CODE 11 decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bCODE128;    // CODE128 decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bCODE39;     // CODE39 decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bCODE49;     // CODE49 decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bCODE93;     // CODE93 decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bCOMPOSITE;  // COMPOSITE decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bDATAMATRIX; // DATAMTRIX decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bEAN8;       // EAN8 decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bEAN13;      // EAN13 decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bINT25;      // INT25 decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bMAXICODE;   // MAXICODE decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bMICROPDF;   // MICROPDF decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bOCR;        // OCR decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bPDF417;     // PDF417 decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bPOSTNET;    // POSTNET decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bQR;         // QR decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bRSS;        // RSS decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bUPCA;       // UPCA decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bUPCE;       // UPCE decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bISBT;       // ISBT decoding selection(TRUE = enable, FALSE = disable): ISBT128
        public Boolean    bBPO;		   // BPO decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bCANPOST;    // CANPOST decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bAUSPOST;    // AUSPOST decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bIATA25;     // IAT2OF5(also know as IATA25) decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bCODABLOCK;  // CODABLOCK decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bJAPOST;     // JAPOST decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bPLANET;     // PLANET decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bDUTCHPOST;  // DUTCHPOST decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bMSI;        // MSI decoding selection(TRUE = enable, FALSE = disable)
        public Boolean    bTLCODE39;   // TLCODE39 decoding selection(TRUE = enable, FALSE = disable)
		/// <summary>
		/// This and the following flags keep the same enable/disable meaning as the flags above
		/// them.
		/// </summary>
		public Boolean    bSTRT25;		// STRT25, STANDARD (non-interleaved) 2 of 5
		public Boolean    bMATRIX25;	// MATRIX25
		public Boolean    bPLESSEY;	// Plessey is also known as UK/Plessey
		public Boolean    bCHINAPOST;	// Hong Kong 2 of 5 is used by Hong Kong Post
		public Boolean    bKOREAPOST;	// Korean Post
		public Boolean    bTELEPEN;		// Telepen
		public Boolean    bCODE16K;		// Code 16K
		public Boolean    bPOSICODE;	// Posicode
        public Boolean    bCOUPONCODE;  // Coupon Code, RSS
        public Boolean    bUSPS4CB;     // USPS 4-State
        public Boolean    bIDTAG;       // IDTAG
        public Boolean    bLABEL;       // LABEL
        public Boolean    bGS1_128;     // GS1_128
        public Boolean    bHANXIN;      // HANXIN
        public Boolean    bGRIDMATRIX; // GRIDMATRIX

        /// <summary>
        /// The parameters come in the same order as the fields, and the compiler does not flag two
        /// swapped Booleans. Callers passing these positionally must match the order exactly, or
        /// one symbology gets another's setting.
        /// </summary>
        public DECODER(
            Boolean bAZTEC,      // AZTEC decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCODABAR,    // CODABAR decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCODE11,     // CODE 11 decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCODE128,    // CODE128 decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCODE39,     // CODE39 decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCODE49,     // CODE49 decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCODE93,     // CODE93 decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCOMPOSITE,  // COMPOSITE decoding selection(TRUE = enable, FALSE = disable)
            Boolean bDATAMATRIX, // DATAMTRIX decoding selection(TRUE = enable, FALSE = disable)
            Boolean bEAN8,       // EAN8 decoding selection(TRUE = enable, FALSE = disable)
            Boolean bEAN13,      // EAN13 decoding selection(TRUE = enable, FALSE = disable)
            Boolean bINT25,      // INT25 decoding selection(TRUE = enable, FALSE = disable)
            Boolean bMAXICODE,   // MAXICODE decoding selection(TRUE = enable, FALSE = disable)
            Boolean bMICROPDF,   // MICROPDF decoding selection(TRUE = enable, FALSE = disable)
            Boolean bOCR,        // OCR decoding selection(TRUE = enable, FALSE = disable)
            Boolean bPDF417,     // PDF417 decoding selection(TRUE = enable, FALSE = disable)
            Boolean bPOSTNET,    // POSTNET decoding selection(TRUE = enable, FALSE = disable)
            Boolean bQR,         // QR decoding selection(TRUE = enable, FALSE = disable)
            Boolean bRSS,        // RSS decoding selection(TRUE = enable, FALSE = disable)
            Boolean bUPCA,       // UPCA decoding selection(TRUE = enable, FALSE = disable)
            Boolean bUPCE,       // UPCE decoding selection(TRUE = enable, FALSE = disable)
            Boolean bISBT,       // ISBT decoding selection(TRUE = enable, FALSE = disable): ISBT128
            Boolean bBPO,		 // BPO decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCANPOST,    // CANPOST decoding selection(TRUE = enable, FALSE = disable)
            Boolean bAUSPOST,    // AUSPOST decoding selection(TRUE = enable, FALSE = disable)
            Boolean bIATA25,     // IAT2OF5(also know as IATA25) decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCODABLOCK,  // CODABLOCK decoding selection(TRUE = enable, FALSE = disable)
            Boolean bJAPOST,     // JAPOST decoding selection(TRUE = enable, FALSE = disable)
            Boolean bPLANET,     // PLANET decoding selection(TRUE = enable, FALSE = disable)
            Boolean bDUTCHPOST,  // DUTCHPOST decoding selection(TRUE = enable, FALSE = disable)
            Boolean bMSI,        // MSI decoding selection(TRUE = enable, FALSE = disable)
            Boolean bTLCODE39,   // TLCODE39 decoding selection(TRUE = enable, FALSE = disable)
		    Boolean bSTRT25,		// STRT25, STANDARD (non-interleaved) 2 of 5
		    Boolean bMATRIX25,	// MATRIX25
		    Boolean bPLESSEY,	// Plessey is also known as UK/Plessey
		    Boolean bCHINAPOST,	// Hong Kong 2 of 5 is used by Hong Kong Post
		    Boolean bKOREAPOST,	// Korean Post
		    Boolean bTELEPEN,		// Telepen
		    Boolean bCODE16K,		// Code 16K
		    Boolean bPOSICODE,	// Posicode
            Boolean bCOUPONCODE, // Coupon Code, RSS
            Boolean bUSPS4CB,     // USPS 4-State
            Boolean bIDTAG,       // IDTAG
            Boolean bLABEL,       // LABEL
            Boolean bGS1_128,     // GS1_128
            Boolean bHANXIN,      // HANXIN
            Boolean bGRIDMATRIX)  // GRIDMATRIX
        {
           this.bAZTEC = bAZTEC ; 
           this.bCODABAR = bCODABAR   ; 
           this.bCODE11 = bCODE11    ;  
           this.bCODE128 = bCODE128   ; 
           this.bCODE39 = bCODE39    ;  
           this.bCODE49 = bCODE49    ;  
           this.bCODE93 = bCODE93    ;  
           this.bCOMPOSITE = bCOMPOSITE ; 
           this.bDATAMATRIX = bDATAMATRIX; 
           this.bEAN8 = bEAN8   ;      
           this.bEAN13 = bEAN13 ;      
           this.bINT25 = bINT25  ;     
           this.bMAXICODE = bMAXICODE;  
           this.bMICROPDF = bMICROPDF;  
           this.bOCR = bOCR ;       
           this.bPDF417 = bPDF417;    
           this.bPOSTNET = bPOSTNET ;   
           this.bQR = bQR          ;
           this.bRSS = bRSS       ;  
           this.bUPCA = bUPCA    ;   
           this.bUPCE = bUPCE  ; 
           this.bISBT = bISBT         ;
           this.bBPO = bBPO ; 
           this.bCANPOST = bCANPOST ;
           this.bAUSPOST = bAUSPOST;
           this.bIATA25 = bIATA25   ;
           this.bCODABLOCK = bCODABLOCK;
           this.bJAPOST = bJAPOST    ;
           this.bPLANET = bPLANET   ;
           this.bDUTCHPOST = bDUTCHPOST;
           this.bMSI = bMSI   ;  
           this.bTLCODE39 = bTLCODE39; 
		   this.bSTRT25 = bSTRT25	;
		   this.bMATRIX25 = bMATRIX25	;
		   this.bPLESSEY = bPLESSEY	;
		   this.bCHINAPOST = bCHINAPOST;
		   this.bKOREAPOST = bKOREAPOST;
		   this.bTELEPEN = bTELEPEN  ;
		   this.bCODE16K = bCODE16K  ;
		   this.bPOSICODE = bPOSICODE ;
           this.bCOUPONCODE = bCOUPONCODE;
           this.bUSPS4CB = bUSPS4CB;
           this.bIDTAG = bIDTAG;
           this.bLABEL = bLABEL;
           this.bGS1_128 = bGS1_128;
           this.bHANXIN = bHANXIN;
           this.bGRIDMATRIX = bGRIDMATRIX;
        }
    }

    /// <summary>
    /// Fields are laid out in the order written, and C# structs default to sequential layout, so
    /// native code reading this struct depends on that order. Moving or inserting a field shifts
    /// every later offset.
    /// </summary>
    public struct DECODER_PARAMS          // Decode Parameter Structure
    {
        public Boolean bCentering     ;      // Center mode(TRUE = on, FALSE = off)
        public Boolean bContinueMode  ;      // Continue mode(TRUE = on, FALSE = off)
        public Boolean bXmitAimID     ;      // AIM ID output(TRUE = on, FALSE = off)
        public Boolean bHexMode       ;      // Hex mode(TRUE = on, FALSE = off)
        public Boolean bVibrate       ;      // Vibrato mode(TRUE = on, FALSE = off)
        /// <summary>
        /// 0 mutes the beep. The only other values described are 1 to 3.
        /// </summary>
        public int   nSound           ;      // Sound mode (0 = mute, 1~3 = beep tone)
        /// <summary>
        /// The value is in milliseconds, so 1000 means one second of idle time in continue mode.
        /// </summary>
        public int   nTimeOut         ;      // Setup an idle time for the Continue mode(unit: ms)
        public int   nLightMode       ;      // light mode

        /// <summary>
        /// Every field must be given. A struct made with default(DECODER_PARAMS) instead has all
        /// flags false and all codes 0.
        /// </summary>
        public DECODER_PARAMS(
            Boolean bCentering     ,      // Center mode(TRUE = on, FALSE = off)
            Boolean bContinueMode  ,      // Continue mode(TRUE = on, FALSE = off)
            Boolean bXmitAimID     ,      // AIM ID output(TRUE = on, FALSE = off)
            Boolean bHexMode       ,      // Hex mode(TRUE = on, FALSE = off)
            Boolean bVibrate       ,      // Vibrato mode(TRUE = on, FALSE = off)
            int nSound           ,      // Sound mode (0 = mute, 1~3 = beep tone)
            int nTimeOut         ,      // Setup an idle time for the Continue mode(unit: ms)
            int nLightMode )       // light mode
        {
            this.bCentering = bCentering;
            this.bContinueMode = bContinueMode;
            this.bXmitAimID = bXmitAimID;
            this.bHexMode = bHexMode;
            this.bVibrate = bVibrate;
            this.nSound = nSound;
            this.nTimeOut = nTimeOut;
            this.nLightMode = nLightMode;
        }
    }

    public struct DECOPTION_PARAMS         // Decoder Optional Parameter Structure
    {
        public int nDecodeMode;      // decoder mode(0 = standard, 1 = special, 2 = advanced)
        public int nLinearRange;     // decoding range for linear code(0 = normal, 1 = narrow, 2 = wide)
        /// <summary>
        /// 0 is standard, 1 is bad paper, and 2 is a low-resolution printer. Other values are not
        /// described.
        /// </summary>
        public int nPrintWeight;     // printing quality(0 = standard, 1 = bad paper, 2 = low res. printer)
        /// <summary>
        /// This is a count limit, not a length.
        /// </summary>
        public int nMaxDecode;       // decoding count limit for a single barcode
        public int nMaxSearch;       // I-Beam search limit for the 1D barcode
        public Boolean bVideoReverse;  // reverse mode(TRUE = on, FALSE = off)

        public DECOPTION_PARAMS(
            int nDecodeMode,       // decoder mode(0 = standard, 1 = special, 2 = advanced)
            int nLinearRange,      // decoding range for linear code(0 = normal, 1 = narrow, 2 = wide)
            int nPrintWeight,      // printing quality(0 = standard, 1 = bad paper, 2 = low res. printer)
            int nMaxDecode,        // decoding count limit for a single barcode
            int nMaxSearch,        // I-Beam search limit for the 1D barcode
            Boolean bVideoReverse ) // reverse mode(TRUE = on, FALSE = off)
        {
            this.nDecodeMode = nDecodeMode;
            this.nLinearRange = nLinearRange;
            this.nPrintWeight = nPrintWeight;
            this.nMaxDecode = nMaxDecode;
            this.nMaxSearch = nMaxSearch;
            this.bVideoReverse = bVideoReverse;
        }
    }

    public struct CAM_PARAMS              // Camera Parameter Structure
    {
        /// <summary>
        /// The three save modes are 0, 1 and 2. With 0, the folder and file name fields are still
        /// marshalled but carry no described meaning.
        /// </summary>
        public int nSaveMode;        // 0=disable saving, 1=save image after trigger, 2=save image on callback function
        public int nSaveFormat;      // 0=BMP, 1=Jpeg
        /// <summary>
        /// The quality range is 0 to 100. It is read together with nSaveFormat, where 1 selects
        /// JPEG.
        /// </summary>
        public int nJpegQuality;     // 0~100
        public int nResolution;
        /// <summary>
        /// ByValTStr inlines a fixed 256-character buffer into the struct, so the struct size stays
        /// fixed whatever the string holds. That space includes the terminator, so a path of 256
        /// characters or more is cut short when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szSaveFolder;   // save path
        /// <summary>
        /// This is a second fixed 256-character buffer with the same cut-off. Folder and file name
        /// are separate fields, so a full path can be longer than either one alone.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szFileName;     // file name
        
        /// <summary>
        /// Strings passed here are stored as given. Only when marshalled are they cut to the fixed
        /// buffer size.
        /// </summary>
        public CAM_PARAMS (
            int nSaveMode,        // 0=disable saving, 1=save image after trigger, 2=save image on callback function
            int nSaveFormat,      // 0=BMP, 1=Jpeg
            int nJpegQuality,     // 0~100
            int nResolution,
            string szSaveFolder,   // save path
            string szFileName ) // file name
        {
            this.nSaveMode = nSaveMode;
            this.nSaveFormat = nSaveFormat;
            this.nJpegQuality = nJpegQuality;
            this.nResolution = nResolution;
            this.szSaveFolder = szSaveFolder;
            this.szFileName = szFileName;
        }
    }

    public struct IQ_PARAMS              // IQ Structure
    {
        public int nSaveMode;        // 0=disable saving, 1=save image after trigger, 2=save image on callback function
        /// <summary>
        /// 0 is minimum, 1 is maximum, and 2 is average.
        /// </summary>
        public int nIQType;          // IQ result type (0 = MIN, 1 = MAX, 2 = AVERAGE)
        /// <summary>
        /// This is a fixed inline buffer of 256 characters, terminator included, so longer folder
        /// names are cut short.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szSaveFolder;   // save path
        /// <summary>
        /// This is a fixed inline buffer of 256 characters, terminator included, so longer file
        /// names are cut short.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szFileName;     // file name
        
        public IQ_PARAMS (
            int nSaveMode,        // 0=disable saving, 1=save image after trigger, 2=save image on callback function
            int nIQType,          // IQ result type (0 = MIN, 1 = MAX, 2 = AVERAGE)
            string szSaveFolder,   // save path
            string szFileName ) // file name
        {
            this.nSaveMode = nSaveMode;
            this.nIQType = nIQType;
            this.szSaveFolder = szSaveFolder;
            this.szFileName = szFileName;
        }
    }

    public struct AZTEC_PARAMS      // AZTEC Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        /// <summary>
        /// This minimum length and the maximum below are passed through unchecked. Nothing here
        /// enforces that the minimum does not exceed the maximum.
        /// </summary>
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public AZTEC_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
           this.bEnable = bEnable;
           this.nMinLen = nMinLen;
           this.nMaxLen = nMaxLen;
        }
    }

    public struct CODABAR_PARAMS    // CODABAR Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        /// <summary>
        /// bCDV controls check-digit handling, and bXCD and bXSS carry the same comment about
        /// start/stop characters. Keep the fields in this order to match the layout native code
        /// expects.
        /// </summary>
        public Boolean bCDV;          // check digit(TRUE = transmit check char checking, FALSE = no transmission)
        public Boolean bXCD;          // start/stop character selection(TRUE = transmit, FALSE = remove)
        public Boolean bXSS;          // start/stop character selection(TRUE = transmit, FALSE = remove)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public CODABAR_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCDV,          // check digit(TRUE = transmit check char checking, FALSE = no transmission)
            Boolean bXCD,          // start/stop character selection(TRUE = transmit, FALSE = remove)
            Boolean bXSS,          // start/stop character selection(TRUE = transmit, FALSE = remove)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.bCDV = bCDV;
            this.bXCD = bXCD;
            this.bXSS = bXSS;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct CODE11_PARAMS     // CODE11 Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public Boolean bCDV;          // check digit(TRUE = transmit check char checking, FALSE = no transmission)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public CODE11_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCDV,          // check digit(TRUE = transmit check char checking, FALSE = no transmission)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.bCDV = bCDV;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct CODE128_PARAMS    // CODE128 Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public CODE128_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct CODE39_PARAMS     // CODE39 Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        /// <summary>
        /// nFormat is an int code from 0 to 2 placed between two Booleans. Its position in the
        /// field order is part of the layout.
        /// </summary>
        public int nFormat;           // 0=truncated format, 1=normal format, 2=Check digit verification
        public Boolean bCDV;          // check digit(TRUE = transmit check char checking, FALSE = no transmission)
        public Boolean bXCD;          // start/stop character selection(TRUE = transmit, FALSE = remove)
        public Boolean bFullASCII;    // Full ASCII(TRUE = use all ASCII characters, FALSE = no)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public CODE39_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nFormat,         // 0=truncated format, 1=normal format, 2=Check digit verification
            Boolean bCDV,          // check digit(TRUE = transmit check char checking, FALSE = no transmission)
            Boolean bXCD,          // start/stop character selection(TRUE = transmit, FALSE = remove)
            Boolean bFullASCII,    // Full ASCII(TRUE = use all ASCII characters, FALSE = no)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.nFormat = nFormat;
            this.bCDV = bCDV;
            this.bXCD = bXCD;
            this.bFullASCII = bFullASCII;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }
        
    public struct CODE49_PARAMS     // CODE49 Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public CODE49_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct CODE93_PARAMS     // CODE93 Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public CODE93_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct COMPOSITE_PARAMS  // COMPOSITE Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        /// <summary>
        /// TRUE selects non-CC-A/B/C only, and FALSE selects all of them.
        /// </summary>
        public Boolean bComposite_Upc;// Work with UPCA/UPCE(TRUE = Non-CC-A/B/C, FALSE = ALL)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public COMPOSITE_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bComposite_Upc,// Work with UPCA/UPCE(TRUE = Non-CC-A/B/C, FALSE = ALL)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.bComposite_Upc = bComposite_Upc;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }
     
    public struct DATAMATRIX_PARAMS // DATAMATRIX Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public DATAMATRIX_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct EAN8_PARAMS       // EAN8 Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        /// <summary>
        /// For EAN and UPC structs, bXCD is described as country-code transmission rather than
        /// check-digit transmission.
        /// </summary>
        public Boolean bXCD;          // country code selection(TRUE = transmit, FALSE = remove)
        public Boolean bAddOn;        // addon 2/5 digit decoding selection(TRUE = enable, FALSE = disable)

        public EAN8_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bXCD,          // country code selection(TRUE = transmit, FALSE = remove)
            Boolean bAddOn )        // addon 2/5 digit decoding selection(TRUE = enable, FALSE = disable)
        {
            this.bEnable = bEnable;
            this.bXCD = bXCD;
            this.bAddOn = bAddOn;
        }
    }

    public struct EAN13_PARAMS      // EAN13 Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public Boolean bXCD;          // country code selection(TRUE = transmit, FALSE = remove)
        public Boolean bAddOn;        // addon 2/5 digit decoding selection(TRUE = enable, FALSE = disable)

        public EAN13_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bXCD,          // country code selection(TRUE = transmit, FALSE = remove)
            Boolean bAddOn )        // addon 2/5 digit decoding selection(TRUE = enable, FALSE = disable)
        {
            this.bEnable = bEnable;
            this.bXCD = bXCD;
            this.bAddOn = bAddOn;
        }
    }

    public struct INT25_PARAMS      // INT25 Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public Boolean bCDV;          // check digit(TRUE = transmit check char checking, FALSE = no transmission)
        public Boolean bXCD;          // start/stop character selection(TRUE = transmit, FALSE = remove)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public INT25_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bCDV,          // check digit(TRUE = transmit check char checking, FALSE = no transmission)
            Boolean bXCD,          // start/stop character selection(TRUE = transmit, FALSE = remove)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.bCDV = bCDV;
            this.bXCD = bXCD;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct MAXICODE_PARAMS    // MAXICODE Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public MAXICODE_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct MICROPDF_PARAMS    // MICROPDF Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public MICROPDF_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct OCR_PARAMS    // OCR Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        /// <summary>
        /// 1 selects OCR-B and 2 selects OCR-A. szGroupG applies to OCR-B and szGroupH to OCR-A.
        /// </summary>
        public int nMode;            // OCR B=1, OCR A = 2
        /// <summary>
        /// The four strings in this struct are inline buffers, not pointers. This struct is
        /// therefore about 832 characters larger than its int and Boolean fields alone, since 256 ×
        /// 3 + 64 = 832.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szTemplate;	// template string
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szGroupG;		// userdefined group for OCRB
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string szGroupH;		// userdefined group for OCRA
        /// <summary>
        /// This buffer is 64 characters, not 256. A check-character string of 64 or more characters
        /// loses its tail when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szCheckChar;	// check math char

        public OCR_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMode,           // OCR B=1, OCR A = 2
            string szTemplate,      // template string
            string szGroupG,        // userdefined group for OCRB
            string szGroupH,        // userdefined group for OCRA
            string szCheckChar )    // check math char
        {
            this.bEnable = bEnable;
            this.nMode = nMode;
            this.szTemplate = szTemplate;
            this.szGroupG = szGroupG;
            this.szGroupH = szGroupH;
            this.szCheckChar = szCheckChar;
        }
    }

    public struct PDF417_PARAMS     // PDF417 Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public PDF417_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct POSTNET_PARAMS    // POSTNET Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public Boolean bXCD;          // country code selection(TRUE = transmit, FALSE = remove)

        public POSTNET_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bXCD )        // country code selection(TRUE = transmit, FALSE = remove)
        {
            this.bEnable = bEnable;
            this.bXCD = bXCD;
        }
    }

    public struct QR_PARAMS         // QR Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public QR_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct RSS_PARAMS        // RSS Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        /// <summary>
        /// The limited and expanded flags are separate from bEnable and are passed independently of
        /// it.
        /// </summary>
        public Boolean bRssLim;       // limited coding(TRUE = enable, FALSE = disable)
        public Boolean bRssExp;       // expanded coding(TRUE = enable, FALSE = disable)
        public int nMinLen;          // minimum length
        public int nMaxLen;          // maximum length

        public RSS_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bRssLim,       // limited coding(TRUE = enable, FALSE = disable)
            Boolean bRssExp,       // expanded coding(TRUE = enable, FALSE = disable)
            int nMinLen,         // minimum length
            int nMaxLen )        // maximum length
        {
            this.bEnable = bEnable;
            this.bRssLim = bRssLim;
            this.bRssExp = bRssExp;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct UPCA_PARAMS    // UPCA Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public Boolean bXCD;          // country code selection(TRUE = transmit, FALSE = remove)
        /// <summary>
        /// bXNum controls number-system transmission and is independent of bXCD.
        /// </summary>
        public Boolean bXNum;         // number system selection(TRUE = transmit, FALSE = remove)
        public Boolean bAddOn;        // addon 2/5 digit decoding selection(TRUE = enable, FALSE = disable)

        public UPCA_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bXCD,          // country code selection(TRUE = transmit, FALSE = remove)
            Boolean bXNum,         // number system selection(TRUE = transmit, FALSE = remove)
            Boolean bAddOn )       // addon 2/5 digit decoding selection(TRUE = enable, FALSE = disable)
        {
            this.bEnable = bEnable;
            this.bXCD = bXCD;
            this.bXNum = bXNum;
            this.bAddOn = bAddOn;
        }
    }

    public struct UPCE_PARAMS   // UPCE Option Structure
    {
        public Boolean bEnable;       // decoding selection(TRUE = enable, FALSE = disable)
        public Boolean bXCD;          // country code selection(TRUE = transmit, FALSE = remove)
        public Boolean bXNum;         // number system selection(TRUE = transmit, FALSE = remove)
        public Boolean bAddOn;        // addon 2/5 digit decoding selection(TRUE = enable, FALSE = disable)

        public UPCE_PARAMS(
            Boolean bEnable,       // decoding selection(TRUE = enable, FALSE = disable)
            Boolean bXCD,          // country code selection(TRUE = transmit, FALSE = remove)
            Boolean bXNum,         // number system selection(TRUE = transmit, FALSE = remove)
            Boolean bAddOn )       // addon 2/5 digit decoding selection(TRUE = enable, FALSE = disable)
        {
            this.bEnable = bEnable;
            this.bXCD = bXCD;
            this.bXNum = bXNum;
            this.bAddOn = bAddOn;
        }
    }
    
    public struct IATA25_PARAMS     // IATA25 Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public IATA25_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct CODABLOCK_PARAMS  // CODABLOCK Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public CODABLOCK_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct PLANET_PARAMS     // PLANET Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        /// <summary>
        /// Here bXCD is described as check-digit transmission, unlike the country-code meaning in
        /// the UPC and EAN structs.
        /// </summary>
        public Boolean bXCD;          // Check Digit Transmission Enable/Disable

        public PLANET_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            Boolean bXCD )        // Check Digit Transmission Enable/Disable
        {
            this.bEnable = bEnable;
            this.bXCD = bXCD;
        }
    }

    public struct MSI_PARAMS        // MSI Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        public Boolean bXCD;          // Check Digit Transmission Enable/Disable
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public MSI_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            Boolean bXCD,          // Check Digit Transmission Enable/Disable
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.bXCD = bXCD;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct STRT25_PARAMS     // STRT25 Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public STRT25_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct MATRIX25_PARAMS   // MATRIX25 Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public MATRIX25_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct PLESSEY_PARAMS     // PLESSEY Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public PLESSEY_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct CHINAPOST_PARAMS  // CHINAPOST Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public CHINAPOST_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct KOREAPOST_PARAMS  // KOREAPOST Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public KOREAPOST_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct TELEPEN_PARAMS    // TELEPEN Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        /// <summary>
        /// This applies only in the mode named in the comment.
        /// </summary>
        public Boolean bNumeric;      // Numeric only if Processing DBC mode
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public TELEPEN_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            Boolean bNumeric,      // Numeric only if Processing DBC mode
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.bNumeric = bNumeric;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct CODE16K_PARAMS    // CODE16K Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public CODE16K_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    public struct POSICODE_PARAMS   // POSICODE Option Structure
    {
        public Boolean bEnable;       // Decoding Enable/Disable
        /// <summary>
        /// The two limit flags are separate Booleans, and nothing here prevents both being set at
        /// once.
        /// </summary>
        public Boolean bPosi_Lim1;    // Limit1 Enable/Disable : ASCII set like CODE 39
        public Boolean bPosi_Lim2;    // Limit2 Enable/Disable : ASCII set like CODE 32
        public int nMinLen;          // Min .barcode data Length
        public int nMaxLen;          // Max .barcode data Length

        public POSICODE_PARAMS(
            Boolean bEnable,       // Decoding Enable/Disable
            Boolean bPosi_Lim1,    // Limit1 Enable/Disable : ASCII set like CODE 39
            Boolean bPosi_Lim2,    // Limit2 Enable/Disable : ASCII set like CODE 32
            int nMinLen,         // Min .barcode data Length
            int nMaxLen )        // Max .barcode data Length
        {
            this.bEnable = bEnable;
            this.bPosi_Lim1 = bPosi_Lim1;
            this.bPosi_Lim2 = bPosi_Lim2;
            this.nMinLen = nMinLen;
            this.nMaxLen = nMaxLen;
        }
    }

    /// <summary>
    /// Four ints in left, top, right, bottom order match the common Win32 RECT layout. Nothing
    /// checks that left is not greater than right or top not greater than bottom.
    /// </summary>
    public struct RECT_PARAM
    {
        public int left ;    
        public int top ;     
        public int right ;    
        public int bottom ;   

        /// <summary>
        /// The values are stored as given, with no normalising, so a rectangle can be passed with
        /// right less than left.
        /// </summary>
        public RECT_PARAM(
            int left  ,    
            int top ,     
            int right  ,    
            int bottom )
        {
            this.left = left;    
            this.top = top ;     
            this.right = right;    
            this.bottom = bottom;   
        }
    }

    /// <summary>
    /// Sequential layout puts the length first and then the result field. Native callback data read
    /// through this struct depends on that order.
    /// </summary>
    public struct IMAGER_CALLBACK_DATA
    {
        public int m_nLength; 
        public IMAGER_SCANDATA_RESULT m_nResult; 

        /// <summary>
        /// The constructor is private, so code outside the struct can only make this struct through
        /// default initialisation or marshalling, which starts m_nLength at 0.
        /// </summary>
        private IMAGER_CALLBACK_DATA (int nLength,
            IMAGER_SCANDATA_RESULT nResult )
        {
            m_nLength = nLength;
            m_nResult = nResult;
        }
    }
}
