using System;
using Microsoft.WindowsCE.Forms;

namespace ImagerNet
{   
    /// <summary>
    /// The numeric values of these enums are fixed, and other code may depend on them, so members
    /// must not be renumbered.
    /// </summary>
    public enum CODE39_FORMAT
    {
        /// <summary>
        /// Set Code 39 code format Standard
        /// </summary>
        CODE39_STANDARD = 0,

        /// <summary>
        /// Set Code 39 code format Code32
        /// </summary>
        CODE39_CODE32 = 1,

        /// <summary>
        /// Set Code 39 code format Trioptic
        /// </summary>
        CODE39_TRIOPTIC = 2
    }

    /// <summary>
    /// Mode 0 turns OCR off. The other values select an OCR font or format.
    /// </summary>
    public enum OCR_MODE
    {
        /// <summary>
        /// Set OCR DISABLED mode
        /// </summary>
        MODE_OCR_DISABLED = 0,

        /// <summary>
        /// Set OCR A mode
        /// </summary>
        MODE_OCR_A = 1,

        /// <summary>
        /// Set OCR B mode
        /// </summary>
        MODE_OCR_B = 2,

        /// <summary>
        /// Set OCR Money mode
        /// </summary>
        MODE_OCR_MONEY = 3,

        /// <summary>
        /// Set OCR MICR_UNSUPPORTED mode
        /// </summary>
        MODE_OCR_MICR_UNSUPPORTED = 4
    }

    /// <summary>
    /// Decode strategy used by the imager; 0 is the standard mode.
    /// </summary>
    public enum DECODEMODE
    {
        /// <summary>
        /// Set decode mode STANDARD
        /// </summary>
        DECODE_STANDARD = 0,

        /// <summary>
        /// Set decode mode QUICK OMNI
        /// </summary>
        DECODE_QUICK_OMNI = 1,

        /// <summary>
        /// Set decode mode LINEAR PRIORITY
        /// </summary>
        DECODE_LINEAR_PRIORITY = 2
    }

    /// <summary>
    /// Image file format used by camera capture.
    /// </summary>
    public enum CAM_FORMAT
    {
        /// <summary>
        /// Set Jpeg format
        /// </summary>
        CAM_JPG = 0,

        /// <summary>
        /// Set Bitmap format
        /// </summary>
        CAM_BMP = 1
    }

    /// <summary>
    /// Snapshot resolutions.
    /// </summary>
    public enum CAM_RESOLUTION
    {
        /// <summary>
        /// Full Resolution
        /// </summary>
        CAM_FULL_RESOLUTION = 0,

        /// <summary>
        /// Half Resolution
        /// </summary>
        CAM_HALF_RESOLUTION = 1,

        /// <summary>
        /// Quarter Resolution
        /// </summary>
        CAM_QUARTER_RESOLUTION = 2
    }

    /// <summary>
    /// Image capture mode
    /// </summary>
    public enum IQ_TYPE
    {
        /// <summary>
        /// Aztec symbol IQ mode
        /// </summary>
        IQ_AZTEC = 0,

        /// <summary>
        /// Code 39 symbol IQ mode
        /// </summary>
        IQ_CODE39 = 1
    }

    /// <summary>
    /// The save image file mode.
    /// </summary>
    public enum SAVE_MODE
    {
        /// <summary>
        /// The file name includes the current timestamp
        /// </summary>
        SAVE_DATE = 0,

        /// <summary>
        /// The file name includes the custom user name equivalent to the number of characters contained in mUserName
        /// </summary>
        SAVE_CUSTOM_WITH_NUM = 1,

        /// <summary>
        /// The file name is equal to the custom user name
        /// </summary>
        SAVE_CUSTOM = 2
    }

    /// <summary>
    /// The imager module type
    /// </summary>
    public enum IMAGER_MODULE_TYPE
    {
        /// <summary>
        /// Imager engine fitted in the terminal. The number a caller uses must match this order.
        /// </summary>
        IMAGER_HHP_IT5X00 = 0,
        IMAGER_HHP_N560X = 1,
        IMAGER_SDL_SE4500 = 2
    }

    /// <summary>
    /// The result type of a scan
    /// </summary>
    public enum IMAGER_SCANDATA_RESULT
    {
        /// <summary>
        /// Success
        /// </summary>
        IMAGER_SCANDATA_RESULT_SUCCESS = 0,

        /// <summary>
        /// TimeOut
        /// </summary>
        IMAGER_SCANDATA_RESULT_TIMEOUT = 1,

        /// <summary>
        /// Error
        /// </summary>
        IMAGER_SCANDATA_RESULT_ERROR = 2
    }

    /// <summary>
    /// Terminal model the library is running on. The values run from 0 to 14 in order, and 15 is
    /// used when the model is unknown, so any new model must go before DEVICE_UNKNOWN or keep these
    /// numbers.
    /// </summary>
    public enum SCAN_DEVICE_TYPE
    {
        DEVICE_M3SKY = 0,

        DEVICE_M3SKYSAM = 1,

        DEVICE_MM3 = 2,

        DEVICE_M3ORANGE = 3,

        DEVICE_M3SMART_CE = 4,

        DEVICE_M3SMART_WM = 5,

        DEVICE_M3GREEN = 6,

        DEVICE_M3T = 7,

        DEVICE_M3POS = 8,

        DEVICE_M3ORANGEPLUS = 9,

        DEVICE_M3ORANGEPLUS_CE = 10,

        DEVICE_M3BLACK = 11,

        DEVICE_M3UL10_CE = 12,
        
        DEVICE_M3TPLUS_CE = 13,

        DEVICE_M3BLACK_CE = 14,

        /// <summary>
        /// Unknown
        /// </summary>
        DEVICE_UNKNOWN = 15
    }

    /// <summary>
    /// Imager scandata output type.
    /// </summary>
    public enum IMAGER_SCANDATA_TYPE
    {
        /// <summary>
        /// Imager scandata type : string
        /// </summary>
        IMAGER_SCANDATA_TYPE_STRING = 0,

        /// <summary>
        /// Imager scandata type : bytes
        /// </summary>
        IMAGER_SCANDATA_TYPE_BYTE = 1
    }

    /// <summary>
    /// Feedback sound played after a scan; SOUND_NONE turns the sound off.
    /// </summary>
    public enum SCAN_SOUND
    {
        /// <summary>
        /// Set bar code scan sound Default
        /// </summary>
        SOUND_DEFAULT = 0,

        /// <summary>
        /// Set bar code scan sound Beep
        /// </summary>
        SOUND_BEEP = 1,

        /// <summary>
        /// Set bar code scan sound None
        /// </summary>
        SOUND_NONE = 2
    }
}
