/*
 * Stand-in for Imager.dll, the driver of the terminal's barcode imager, a device that is not on
 * this machine. What it "sees" is the file named by the environment variable IMAGER_SCANS (default
 * scans.txt in the current folder), read at IMAGER_Open: one barcode a line, the symbology's name,
 * one space, the data. IMAGER_Read takes the next one and posts WM_SCAN_DATA, through the coredll
 * stand-in, to the window given by IMAGER_SetHwnd. Options are kept and read back. A picture, of
 * the camera or of an image capture (IQ), is a blank 1x1 bitmap saved where the options say.
 * Each export has the form its declaration in src/Imager.cs marshals to: strings as UTF-8 char*,
 * Boolean as a 4-byte BOOL, enums as int, each option block at the size of its C# struct.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef int BOOL;
#define TRUE 1
#define FALSE 0

#define WM_SCAN_DATA 0x815E
#define WM_IQ_DATA 0x817C
#define DEVICE_UNKNOWN 15
#define IMAGER_SDL_SE4500 2
#define TYPE_MAX 64     /* type bytes the caller's buffer holds, the terminating zero included */
#define DATA_MAX 4096   /* data bytes the caller's buffer holds */
#define DECODER_FLAGS 47

extern BOOL PostMessageW(void *hWnd, unsigned int nMsg, uintptr_t wParam, intptr_t lParam);

typedef struct
{
    char szType[TYPE_MAX];
    char szData[DATA_MAX + 1];
    int nLength;
} BARCODE;

typedef struct
{
    BOOL bEnable;
    int nMode;
    char szTemplate[256];
    char szGroupG[256];
    char szGroupH[256];
    char szCheckChar[64];
} OCR_PARAMS;

typedef struct
{
    int nSaveMode;
    int nSaveFormat;
    int nJpegQuality;
    int nResolution;
    char szSaveFolder[256];
    char szFileName[256];
} CAM_PARAMS;

typedef struct
{
    int nSaveMode;
    int nIQType;
    char szSaveFolder[256];
    char szFileName[256];
} IQ_PARAMS;

static BOOL g_bOpen = FALSE;
static void *g_hWnd = NULL;
static BARCODE *g_rgScans = NULL;
static size_t g_nScans = 0;
static size_t g_nNextScan = 0;
static BARCODE g_lastScan;
static BOOL g_bHasScan = FALSE;
static int g_nScanDataType = 0;
static BOOL g_bPicklistMode = FALSE;
static unsigned short g_uAimOnRate = 0;
static unsigned short g_uAimOffRate = 0;
static BOOL g_bCamera = FALSE;
static BOOL g_bIQ = FALSE;
static BARCODE g_iqResult;
static BOOL g_bHasIQResult = FALSE;

/* The option blocks; the plain ones are counted in 4-byte fields (BOOL or int). */
static int32_t g_rgDecoderParams[8];
static int32_t g_rgDecOptionParams[6];
static int32_t g_rgCenteringWindow[4];
static BOOL g_rgbDecoder[DECODER_FLAGS];
static int32_t g_rgAztec[3], g_rgCodabar[6], g_rgCode11[4], g_rgCode128[3], g_rgCode39[7];
static int32_t g_rgCode49[3], g_rgCode93[3], g_rgComposite[4], g_rgDataMatrix[3], g_rgEan8[3];
static int32_t g_rgEan13[3], g_rgInt25[5], g_rgMaxiCode[3], g_rgMicroPdf[3], g_rgPdf417[3];
static int32_t g_rgPostNet[2], g_rgQr[3], g_rgRss[5], g_rgUpca[4], g_rgUpce[4], g_rgIata25[3];
static int32_t g_rgCodablock[3], g_rgPlanet[2], g_rgMsi[4], g_rgStrt25[3], g_rgMatrix25[3];
static int32_t g_rgPlessey[3], g_rgChinaPost[3], g_rgKoreaPost[3], g_rgTelepen[4];
static int32_t g_rgCode16k[3], g_rgPosiCode[5];
static OCR_PARAMS g_ocrParams;
static CAM_PARAMS g_camParams;
static IQ_PARAMS g_iqParams;

/* Reads the barcodes in front of the imager; a missing file means there are none. */
static void LoadScans(void)
{
    const char *pszPath = getenv("IMAGER_SCANS");
    FILE *pFile = fopen(pszPath != NULL ? pszPath : "scans.txt", "r");
    char *pszLine = NULL;
    size_t nLineSize = 0;
    ssize_t nRead;

    g_nScans = 0;
    g_nNextScan = 0;
    if (pFile == NULL)
    {
        return;
    }
    while ((nRead = getline(&pszLine, &nLineSize, pFile)) != -1)
    {
        char *pszData;
        BARCODE *pScan;
        BARCODE *rgGrown;

        pszLine[strcspn(pszLine, "\r\n")] = '\0';
        if (pszLine[0] == '\0')
        {
            continue;
        }
        rgGrown = realloc(g_rgScans, (g_nScans + 1) * sizeof(BARCODE));
        if (rgGrown == NULL)
        {
            break;
        }
        g_rgScans = rgGrown;
        pScan = &g_rgScans[g_nScans++];
        pszData = strchr(pszLine, ' ');
        if (pszData != NULL)
        {
            *pszData++ = '\0';
        }
        else
        {
            pszData = pszLine + strlen(pszLine);
        }
        snprintf(pScan->szType, sizeof pScan->szType, "%s", pszLine);
        snprintf(pScan->szData, sizeof pScan->szData, "%s", pszData);
        pScan->nLength = (int)strlen(pScan->szData);
    }
    free(pszLine);
    fclose(pFile);
}

/* Takes the next barcode in front of the imager; FALSE when none is left (a time-out). */
static BOOL TakeNextScan(BARCODE *pScan)
{
    if (g_nNextScan >= g_nScans)
    {
        return FALSE;
    }
    *pScan = g_rgScans[g_nNextScan++];
    return TRUE;
}

/* Copies an option block while the imager is open. */
static BOOL CopyBlock(void *pTo, const void *pFrom, size_t nSize)
{
    if (!g_bOpen)
    {
        return FALSE;
    }
    memcpy(pTo, pFrom, nSize);
    return TRUE;
}

/* Saves a blank 1x1 bitmap at szSaveFolder joined with szFileName. */
static BOOL SavePicture(const char *pszSaveFolder, const char *pszFileName)
{
    static const unsigned char rgbyBitmap[58] =
    {
        'B', 'M', 58, 0, 0, 0, 0, 0, 0, 0, 54, 0, 0, 0,
        40, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 24, 0, 0, 0, 0, 0, 4, 0, 0, 0,
        0x13, 0x0B, 0, 0, 0x13, 0x0B, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0,
        0xFF, 0xFF, 0xFF, 0
    };
    char szPath[2 * 256 + 2];
    FILE *pFile;
    BOOL bWritten;

    if (pszSaveFolder[0] != '\0')
    {
        snprintf(szPath, sizeof szPath, "%s/%s", pszSaveFolder, pszFileName);
    }
    else
    {
        snprintf(szPath, sizeof szPath, "%s", pszFileName);
    }
    pFile = fopen(szPath, "wb");
    if (pFile == NULL)
    {
        return FALSE;
    }
    bWritten = fwrite(rgbyBitmap, sizeof rgbyBitmap, 1, pFile) == 1;
    return fclose(pFile) == 0 && bWritten;
}

/* Keeps a value while the imager is open. */
static BOOL KeepValue(int *pnTo, int nValue)
{
    if (!g_bOpen)
    {
        return FALSE;
    }
    *pnTo = nValue;
    return TRUE;
}

#define OPTION_PAIR(SETTER, GETTER, BLOCK) \
    BOOL SETTER(const void *pBlock) { return CopyBlock(&BLOCK, pBlock, sizeof BLOCK); } \
    BOOL GETTER(void *pBlock) { return CopyBlock(pBlock, &BLOCK, sizeof BLOCK); }

BOOL IMAGER_Open(void)
{
    LoadScans();
    g_bOpen = TRUE;
    return TRUE;
}

BOOL IMAGER_Close(void)
{
    g_bOpen = FALSE;
    return TRUE;
}

/* Kept whether or not the imager is open: the window is handed on before Open. */
BOOL IMAGER_SetHwnd(void *hMainWnd)
{
    g_hWnd = hMainWnd;
    return TRUE;
}

BOOL IMAGER_Read(void)
{
    if (!g_bOpen)
    {
        return FALSE;
    }
    if (TakeNextScan(&g_lastScan))
    {
        g_bHasScan = TRUE;
        PostMessageW(g_hWnd, WM_SCAN_DATA, 0, 0);
    }
    return TRUE;
}

BOOL IMAGER_ReadCancel(void)
{
    return g_bOpen;
}

BOOL IMAGER_GetScanData(char *pszBarType, char *pszBarData)
{
    if (!g_bOpen || !g_bHasScan)
    {
        return FALSE;
    }
    strcpy(pszBarType, g_lastScan.szType);
    strcpy(pszBarData, g_lastScan.szData);
    return TRUE;
}

BOOL IMAGER_GetScanByteData(unsigned char *pbyBarType, unsigned char *pbyBarData, int *pnLength)
{
    if (!g_bOpen || !g_bHasScan)
    {
        return FALSE;
    }
    memcpy(pbyBarType, g_lastScan.szType, strlen(g_lastScan.szType) + 1);
    memcpy(pbyBarData, g_lastScan.szData, g_lastScan.nLength);
    *pnLength = g_lastScan.nLength;
    return TRUE;
}

BOOL IMAGER_GetVersionInfo(char *pszVersion)
{
    if (!g_bOpen)
    {
        return FALSE;
    }
    strcpy(pszVersion, "Imager driver stand-in 1.0");
    return TRUE;
}

int IMAGER_GetDeviceType(void)
{
    return DEVICE_UNKNOWN;
}

int IMAGER_GetImagerType(void)
{
    return IMAGER_SDL_SE4500;
}

BOOL IMAGER_SetImagerScanDataType(int nScanDataType)
{
    return KeepValue(&g_nScanDataType, nScanDataType);
}

int IMAGER_GetImagerScanDataType(void)
{
    return g_nScanDataType;
}

BOOL IMAGER_EnablePicklistMode(BOOL bIsEnabled)
{
    return KeepValue(&g_bPicklistMode, bIsEnabled);
}

BOOL IMAGER_IsPicklistModeEnabled(void)
{
    return g_bOpen && g_bPicklistMode;
}

BOOL IMAGER_SetAimBlinkingRate(unsigned short uOnRate, unsigned short uOffRate)
{
    if (!g_bOpen)
    {
        return FALSE;
    }
    g_uAimOnRate = uOnRate;
    g_uAimOffRate = uOffRate;
    return TRUE;
}

OPTION_PAIR(IMAGER_SetOption, IMAGER_GetOption, g_rgDecoderParams)
OPTION_PAIR(IMAGER_SetDecOption, IMAGER_GetDecOption, g_rgDecOptionParams)
OPTION_PAIR(IMAGER_SetCenteringWindow, IMAGER_GetCenteringWindow, g_rgCenteringWindow)
OPTION_PAIR(IMAGER_SetSymbology, IMAGER_GetSymbology, g_rgbDecoder)
OPTION_PAIR(IMAGER_SetAZTEC, IMAGER_GetAZTEC, g_rgAztec)
OPTION_PAIR(IMAGER_SetCODABAR, IMAGER_GetCODABAR, g_rgCodabar)
OPTION_PAIR(IMAGER_SetCODE11, IMAGER_GetCODE11, g_rgCode11)
OPTION_PAIR(IMAGER_SetCODE128, IMAGER_GetCODE128, g_rgCode128)
OPTION_PAIR(IMAGER_SetCODE39, IMAGER_GetCODE39, g_rgCode39)
OPTION_PAIR(IMAGER_SetCODE49, IMAGER_GetCODE49, g_rgCode49)
OPTION_PAIR(IMAGER_SetCODE93, IMAGER_GetCODE93, g_rgCode93)
OPTION_PAIR(IMAGER_SetCOMPOSITE, IMAGER_GetCOMPOSITE, g_rgComposite)
OPTION_PAIR(IMAGER_SetDATAMATRIX, IMAGER_GetDATAMATRIX, g_rgDataMatrix)
OPTION_PAIR(IMAGER_SetEAN8, IMAGER_GetEAN8, g_rgEan8)
OPTION_PAIR(IMAGER_SetEAN13, IMAGER_GetEAN13, g_rgEan13)
OPTION_PAIR(IMAGER_SetINT25, IMAGER_GetINT25, g_rgInt25)
OPTION_PAIR(IMAGER_SetMAXICODE, IMAGER_GetMAXICODE, g_rgMaxiCode)
OPTION_PAIR(IMAGER_SetMICROPDF, IMAGER_GetMICROPDF, g_rgMicroPdf)
OPTION_PAIR(IMAGER_SetOCR, IMAGER_GetOCR, g_ocrParams)
OPTION_PAIR(IMAGER_SetPDF417, IMAGER_GetPDF417, g_rgPdf417)
OPTION_PAIR(IMAGER_SetPOSTNET, IMAGER_GetPOSTNET, g_rgPostNet)
OPTION_PAIR(IMAGER_SetQR, IMAGER_GetQR, g_rgQr)
OPTION_PAIR(IMAGER_SetRSS, IMAGER_GetRSS, g_rgRss)
OPTION_PAIR(IMAGER_SetUPCA, IMAGER_GetUPCA, g_rgUpca)
OPTION_PAIR(IMAGER_SetUPCE, IMAGER_GetUPCE, g_rgUpce)
OPTION_PAIR(IMAGER_SetIATA25, IMAGER_GetIATA25, g_rgIata25)
OPTION_PAIR(IMAGER_SetCODABLOCK, IMAGER_GetCODABLOCK, g_rgCodablock)
OPTION_PAIR(IMAGER_SetPLANET, IMAGER_GetPLANET, g_rgPlanet)
OPTION_PAIR(IMAGER_SetMSI, IMAGER_GetMSI, g_rgMsi)
OPTION_PAIR(IMAGER_SetSTRT25, IMAGER_GetSTRT25, g_rgStrt25)
OPTION_PAIR(IMAGER_SetMATRIX25, IMAGER_GetMATRIX25, g_rgMatrix25)
OPTION_PAIR(IMAGER_SetPLESSEY, IMAGER_GetPLESSEY, g_rgPlessey)
OPTION_PAIR(IMAGER_SetCHINAPOST, IMAGER_GetCHINAPOST, g_rgChinaPost)
OPTION_PAIR(IMAGER_SetKOREAPOST, IMAGER_GetKOREAPOST, g_rgKoreaPost)
OPTION_PAIR(IMAGER_SetTELEPEN, IMAGER_GetTELEPEN, g_rgTelepen)
OPTION_PAIR(IMAGER_SetCODE16K, IMAGER_GetCODE16K, g_rgCode16k)
OPTION_PAIR(IMAGER_SetPOSICODE, IMAGER_GetPOSICODE, g_rgPosiCode)
OPTION_PAIR(IMAGER_CAMSetOption, IMAGER_CAMGetOption, g_camParams)
OPTION_PAIR(IMAGER_IQSetOption, IMAGER_IQGetOption, g_iqParams)

BOOL IMAGER_SetSymbologyAll(void)
{
    int i;
    if (!g_bOpen)
    {
        return FALSE;
    }
    for (i = 0; i < DECODER_FLAGS; i++)
    {
        g_rgbDecoder[i] = TRUE;
    }
    return TRUE;
}

/* A fresh stand-in has every DECODER flag off. */
BOOL IMAGER_SetSymbologyDefault(void)
{
    if (!g_bOpen)
    {
        return FALSE;
    }
    memset(g_rgbDecoder, 0, sizeof g_rgbDecoder);
    return TRUE;
}

BOOL IMAGER_CAMInit(void *hPictureWnd)
{
    return KeepValue(&g_bCamera, TRUE);
}

BOOL IMAGER_CAMUnInit(void)
{
    return KeepValue(&g_bCamera, FALSE);
}

BOOL IMAGER_CAMPreviewStart(void)
{
    return g_bOpen && g_bCamera;
}

BOOL IMAGER_CAMPreviewStop(void)
{
    return g_bOpen && g_bCamera;
}

BOOL IMAGER_CAMCapture(void)
{
    if (!g_bOpen || !g_bCamera)
    {
        return FALSE;
    }
    if (g_camParams.nSaveMode == 0)
    {
        return TRUE;
    }
    return SavePicture(g_camParams.szSaveFolder, g_camParams.szFileName);
}

BOOL IMAGER_IQInit(void *hPictureWnd)
{
    return KeepValue(&g_bIQ, TRUE);
}

BOOL IMAGER_IQUnInit(void)
{
    return KeepValue(&g_bIQ, FALSE);
}

/* Takes the next barcode as IMAGER_Read does; with none left nothing is captured. */
BOOL IMAGER_IQImagingStart(void)
{
    BOOL bSaved = TRUE;
    if (!g_bOpen || !g_bIQ)
    {
        return FALSE;
    }
    if (TakeNextScan(&g_iqResult))
    {
        g_bHasIQResult = TRUE;
        if (g_iqParams.nSaveMode != 0)
        {
            bSaved = SavePicture(g_iqParams.szSaveFolder, g_iqParams.szFileName);
        }
        PostMessageW(g_hWnd, WM_IQ_DATA, 0, 0);
    }
    return bSaved;
}

BOOL IMAGER_IQImagingStop(void)
{
    return g_bOpen && g_bIQ;
}

BOOL IMAGER_IQGetBarcodeData(char *pszBarData)
{
    if (!g_bOpen || !g_bHasIQResult)
    {
        return FALSE;
    }
    strcpy(pszBarData, g_iqResult.szData);
    return TRUE;
}

BOOL IMAGER_IQGetBarcodeByteData(unsigned char *pbyBarData)
{
    if (!g_bOpen || !g_bHasIQResult)
    {
        return FALSE;
    }
    memcpy(pbyBarData, g_iqResult.szData, g_iqResult.nLength);
    return TRUE;
}
