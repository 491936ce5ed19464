/*
 * Gives managed code access to a native printer SDK: integer constants for result codes, modes,
 * fonts, barcodes, layout and status, plus P/Invoke declarations that route each call into
 * mPOSSDK.dll with the StdCall convention, along with four kernel32 loader functions. Callers pass
 * these constants as int arguments to the static extern methods and compare each int return with
 * the result codes, where 0 is success and every failure code is negative. Most calls take a byte
 * device id as their first argument. The constants fall into a receipt-side set and a
 * label-printer set with independent numbering, so a value from one set generally means something
 * else in the other. The class holds no state of its own; any required order of calls is left to
 * the native library.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace CShapSample_VS2015
{
    /// <summary>
    /// Only constants and static extern declarations live here, so members are reached through the
    /// type name and no instance is needed. Three declarations take delegate types declared on
    /// Form1. The native side receives only a function pointer, so the delegate object passed in
    /// must stay referenced from managed code for as long as the library may call it, or the
    /// garbage collector can reclaim it.
    /// </summary>
    public class BGateLib
    {
        #region mPOSSDK.dll
        /// <summary>
        /// Every SDK DllImport in this class names this constant, so changing it retargets all of
        /// them at once. As a bare file name it is found through the normal Windows DLL search
        /// order, starting with the application directory. The runtime loads it on the first call
        /// to any of these methods and throws DllNotFoundException at that call if it cannot be
        /// found. The string parameters set no CharSet, so they are marshalled as ANSI text in the
        /// system code page.
        /// </summary>
        private const string B_GATE_LIB_NAME = @"mPOSSDK.dll";
        #endregion

        #region BGateLib
        // Execute Result
        public const int MPOS_SUCCESS = 0;
        /// <summary>
        /// Every nonzero result is negative, so a caller can treat any value other than
        /// MPOS_SUCCESS as a failure and match the exact code to learn the reason. The codes run
        /// from -100 to -119 in steps of one, with the write and read failures set apart at -300
        /// and -301.
        /// </summary>
        public const int MPOS_CREATE_ERROR = -100;
        public const int MPOS_NOT_OPENED = -101;
        public const int MPOS_PORTNAME_ERROR = -102;
        public const int MPOS_NOT_SUPPORT = -103;
        /// <summary>
        /// The codes from -100 onward are consecutive, so a table indexed by -100 - code maps -100
        /// to index 0 and -119 to index 19.
        /// </summary>
        public const int MPOS_WRONG_PRINTERID = -104;
        public const int MPOS_NOT_CONNECTED = -105;
        public const int MPOS_BC_NOT_SUPPORT = -106;
        public const int MPOS_BC_DATA_ERROR = -107;
        public const int MPOS_BITMAPLOAD_ERROR = -108;
        public const int MPOS_NOT_PAGEMODE = -109;
        public const int MPOS_BAD_ARGUMENT = -110;
        public const int MPOS_STS_ASBMODE = -111;
        public const int MPOS_ASB_NODATA = -112;
        public const int MPOS_NOT_ASBMODE = -113;
        public const int MPOS_READ_THFAIL = -114;
        public const int MPOS_BAR_NODATA = -115;
        public const int MPOS_FAIL_MEMALLOC = -116;
        public const int MPOS_MSR_NODATA = -117;
        public const int MPOS_NV_WRONG = -118;
        public const int MPOS_NV_NOKEY = -119;
        /// <summary>
        /// Kept apart from the -1xx block, so a range test such as code &lt;= -300 picks out only
        /// these two write and read failures.
        /// </summary>
        public const int MPOS_WRITE_ERROR = -300;
        public const int MPOS_READ_ERROR = -301;

        // Command Mode
        public const int _MPOS_COMMAND_MODE_DEFAULT = 0;
        /// <summary>
        /// Only two command modes are defined, and 0 is the default one.
        /// </summary>
        public const int _MPOS_COMMAND_MODE_BYPASS = 1;

        // Port Name Attribute
        public const int MPOS_PORT_NOTSUPPORT = 0;
        /// <summary>
        /// Port kinds are numbered 0 to 3, with 0 standing for a port that is not supported, so a
        /// zero value can be tested directly without a separate flag.
        /// </summary>
        public const int MPOS_PORT_BLUETOOTH = 1;
        public const int MPOS_PORT_ETHERNET = 2;
        public const int MPOS_PORT_USB = 3;

        // Alignment
        public const int MPOS_ALIGNMENT_LEFT = 0;
        /// <summary>
        /// Receipt alignment runs left 0, center 1, right 2. The label text alignment constants
        /// further down put right at 1 and center at 2, so passing a constant from one set where
        /// the other is expected swaps center and right without any error.
        /// </summary>
        public const int MPOS_ALIGNMENT_CENTER = 1;
        public const int MPOS_ALIGNMENT_RIGHT = 2;

        // FontAttribute
        public const int MPOS_FONT_A = 0x0000;
        /// <summary>
        /// Font A is 0, so leaving both of the low bits clear selects it, while B and C take the
        /// values 1 and 2.
        /// </summary>
        public const int MPOS_FONT_B = 0x0001;
        public const int MPOS_FONT_C = 0x0002;
        /// <summary>
        /// The style attributes from 0x0004 up are single bits that can be OR-ed onto the font
        /// choice, e.g. MPOS_FONT_B | MPOS_FONT_BOLD | MPOS_FONT_UNDERLINE1 = 0x0001 + 0x0004 +
        /// 0x0008 = 0x000D.
        /// </summary>
        public const int MPOS_FONT_BOLD = 0x0004;
        public const int MPOS_FONT_UNDERLINE1 = 0x0008;
        public const int MPOS_FONT_UNDERLINE2 = 0x0010;
        /// <summary>
        /// Reverse is the highest attribute bit at 0x0020, so any combination of the defined font
        /// and style values fits within 0x003F.
        /// </summary>
        public const int MPOS_FONT_REVERSE = 0x0020;

        // Text_Size
        public const int MPOS_TS_0WIDTH = 0x0000;
        /// <summary>
        /// Widths step by 0x10 and stay in bits 4 to 6, while the heights below step by 1 in bits 0
        /// to 2. One width and one height can therefore be OR-ed into a single size value without
        /// overlap: MPOS_TS_2WIDTH | MPOS_TS_3HEIGHT = 0x0020 | 0x0003 = 0x0023. The 0 entries add
        /// nothing, so 0WIDTH | 0HEIGHT is 0.
        /// </summary>
        public const int MPOS_TS_1WIDTH = 0x0010;
        public const int MPOS_TS_2WIDTH = 0x0020;
        public const int MPOS_TS_3WIDTH = 0x0030;
        public const int MPOS_TS_4WIDTH = 0x0040;
        public const int MPOS_TS_5WIDTH = 0x0050;
        public const int MPOS_TS_6WIDTH = 0x0060;
        public const int MPOS_TS_7WIDTH = 0x0070;

        /// <summary>
        /// Heights 0 to 7 form the low nibble of the combined size. With 7 as the largest value, a
        /// height never spills into the width bits.
        /// </summary>
        public const int MPOS_TS_0HEIGHT = 0x0000;
        public const int MPOS_TS_1HEIGHT = 0x0001;
        public const int MPOS_TS_2HEIGHT = 0x0002;
        public const int MPOS_TS_3HEIGHT = 0x0003;
        public const int MPOS_TS_4HEIGHT = 0x0004;
        public const int MPOS_TS_5HEIGHT = 0x0005;
        public const int MPOS_TS_6HEIGHT = 0x0006;
        public const int MPOS_TS_7HEIGHT = 0x0007;

        // HRIType
        public const int MPOS_BC_TEXT_NONE = 0x00;
        /// <summary>
        /// These text placements are plain choices, not bit flags: none 0, above 1, below 2.
        /// </summary>
        public const int MPOS_BC_TEXT_ABOVE = 0x01;
        public const int MPOS_BC_TEXT_BELOW = 0x02;

        // Barcode Symbology
        public const int MPOS_BCS_UPCA = 0x0000 + 101;
        /// <summary>
        /// Linear symbologies are numbered from 101, running from UPC-A at 101 through CODE128 at
        /// 111. They differ from the label-printer 1D types further down, which put CODE39 at 0.
        /// </summary>
        public const int MPOS_BCS_UPCE = 0x0000 + 102;
        public const int MPOS_BCS_EAN8 = 0x0000 + 103;
        public const int MPOS_BCS_EAN13 = 0x0000 + 104;
        public const int MPOS_BCS_JAN8 = 0x0000 + 105;
        public const int MPOS_BCS_JAN13 = 0x0000 + 106;
        public const int MPOS_BCS_ITF = 0x0000 + 107;
        public const int MPOS_BCS_CODABAR = 0x0000 + 108;
        public const int MPOS_BCS_CODE39 = 0x0000 + 109;
        public const int MPOS_BCS_CODE93 = 0x0000 + 110;
        public const int MPOS_BCS_CODE128 = 0x0000 + 111;
        /// <summary>
        /// The QR entries use a separate base: 0x0030 + 1 = 49 for model 2 and 0x0030 + 2 = 50 for
        /// model 1, so model 2 carries the lower number. The label QR model constants instead use 1
        /// for model 1 and 2 for model 2.
        /// </summary>
        public const int MPOS_BCS_QRCODE_MODEL2 = 0x0030 + 1;
        public const int MPOS_BCS_QRCODE_MODEL1 = 0x0030 + 2;

        // PrintWidth
        public const int MPOS_WIDTH_FULL = 0;
        /// <summary>
        /// Full width is 0 and none is 1, so a zero value picks full width.
        /// </summary>
        public const int MPOS_WIDTH_NONE = 1;

        // 90degree Rotation
        public const int MPOS_PAGE_0_ROTATION = 0;
        /// <summary>
        /// Page-mode rotations count quarter turns from 0 to 3, so 2 means 180 degrees. The label
        /// rotation constants use the same 0 to 3 mapping.
        /// </summary>
        public const int MPOS_PAGE_90_ROTATION = 1;
        public const int MPOS_PAGE_180_ROTATION = 2;
        public const int MPOS_PAGE_270_ROTATION = 3;

        // RealTimeStatus
        public const int MPOS_STS_NORMAL = 0;
        /// <summary>
        /// Each status value is a single bit, and normal is 0, meaning no bit is set. One reading,
        /// such as the int written back through RealTimeStatus's ref parameter, can therefore
        /// report several conditions at once. Test each condition with a bitwise AND: a status of
        /// 0x0003 has both paper empty and cover open set, and comparing it with == against either
        /// constant alone would not match.
        /// </summary>
        public const int MPOS_STS_PAPEREMPTY = 0x0001;
        public const int MPOS_STS_COVEROPEN = 0x0002;
        public const int MPOS_STS_NEAREND = 0x0004;

        // PrinterInformation
        public const int MPOS_INFO_FIRMWARE = 0;
        /// <summary>
        /// Two information selectors, 0 for firmware and 1 for printer; like the other groups they
        /// are plain numbers, not flags.
        /// </summary>
        public const int MPOS_INFO_PRINTER = 1;
        #endregion

        #region B-500II, B-504II, B-508II
        // Font
        public const int _MPOS_LABEL_DEVICE_FONT_6PT = 48;
        /// <summary>
        /// The label device font codes are not contiguous across groups. Latin sizes take 48 to 57,
        /// Korean fonts take 97 to 102, and the Chinese and Japanese sets take 106, 109 and 110.
        /// </summary>
        public const int _MPOS_LABEL_DEVICE_FONT_8PT = 49;

        public const int _MPOS_LABEL_DEVICE_FONT_10PT = 50;
        public const int _MPOS_LABEL_DEVICE_FONT_12PT = 51;
        public const int _MPOS_LABEL_DEVICE_FONT_15PT = 52;
        public const int _MPOS_LABEL_DEVICE_FONT_20PT = 53;
        public const int _MPOS_LABEL_DEVICE_FONT_30PT = 54;

        /// <summary>
        /// These three extend the list after 30pt, so a larger code does not always mean a larger
        /// font: 55 (14pt) is smaller than 54 (30pt).
        /// </summary>
        public const int _MPOS_LABEL_DEVICE_FONT_14PT = 55;
        public const int _MPOS_LABEL_DEVICE_FONT_18PT = 56;
        public const int _MPOS_LABEL_DEVICE_FONT_24PT = 57;

        /// <summary>
        /// The Korean codes 97 to 102 carry their point size in the trailing comments. Code 102
        /// repeats the 24pt size of code 99 in a different type.
        /// </summary>
        public const int _MPOS_LABEL_DEVICE_FONT_KOREAN1 = 97; /* 12pt */
        public const int _MPOS_LABEL_DEVICE_FONT_KOREAN2 = 98; /* 16pt */
        public const int _MPOS_LABEL_DEVICE_FONT_KOREAN3 = 99; /* 24pt */
        public const int _MPOS_LABEL_DEVICE_FONT_KOREAN4 = 100; /* 32pt */
        public const int _MPOS_LABEL_DEVICE_FONT_KOREAN5 = 101; /* 48pt */
        public const int _MPOS_LABEL_DEVICE_FONT_KOREAN6 = 102; /* 24pt, Type1 */

        /// <summary>
        /// These codes are neither consecutive nor in name order: GB2312 at 109 and BIG5 at 110 sit
        /// above SHIFT_JIS at 106, and 103 to 105, 107 and 108 have no constant here.
        /// </summary>
        public const int _MPOS_LABEL_DEVICE_FONT_GB2312 = 109;
        public const int _MPOS_LABEL_DEVICE_FONT_BIG5 = 110;
        public const int _MPOS_LABEL_DEVICE_FONT_SHIFT_JIS = 106;

        /// <summary>
        /// Vector fonts use their own 0 to 6 numbering, unrelated to the device font codes above.
        /// Here 0 is the ASCII vector font, and these values must not be mixed with device font
        /// codes.
        /// </summary>
        public const int _MPOS_LABEL_VECTOR_FONT_ASCII = 0;
        public const int _MPOS_LABEL_VECTOR_FONT_KS5601 = 1;
        public const int _MPOS_LABEL_VECTOR_FONT_BIG5 = 2;
        public const int _MPOS_LABEL_VECTOR_FONT_GB2312 = 3;
        public const int _MPOS_LABEL_VECTOR_FONT_SHIFT_JIS = 4;
        public const int _MPOS_LABEL_VECTOR_FONT_OCR_A = 5;
        public const int _MPOS_LABEL_VECTOR_FONT_OCR_B = 6;

        /// <summary>
        /// Label drawing rotation counts quarter turns from 0 to 3, the same mapping as the
        /// page-mode rotations.
        /// </summary>
        public const int _MPOS_LABEL_ROTATION_DEGREES_0 = 0x00;
        public const int _MPOS_LABEL_ROTATION_DEGREES_90 = 0x01;
        public const int _MPOS_LABEL_ROTATION_DEGREES_180 = 0x02;
        public const int _MPOS_LABEL_ROTATION_DEGREES_270 = 0x03;

        /// <summary>
        /// Normal is 0 and reversed is 1. The style, direction and bold pairs below also use 0 for
        /// the plain case, so an argument left at zero gives the plain form.
        /// </summary>
        public const int _MPOS_LABEL_REVERSE_N = 0x00;
        public const int _MPOS_LABEL_REVERSE_R = 0x01;

        public const int _MPOS_LABEL_TEXT_STYLE_N = 0x00;
        public const int _MPOS_LABEL_TEXT_STYLE_I = 0x01;

        /// <summary>
        /// Direction and bold each use 0 for the plain form and 1 for the alternate, so they act as
        /// booleans passed as int.
        /// </summary>
        public const int _MPOS_LABEL_TEXT_DIRECTION_N = 0;
        public const int _MPOS_LABEL_TEXT_DIRECTION_R = 1;
        public const int _MPOS_LABEL_TEXT_BOLD_N = 0;
        public const int _MPOS_LABEL_TEXT_BOLD_B = 1;

        /// <summary>
        /// Label alignment puts right at 1 and center at 2, the reverse of MPOS_ALIGNMENT_RIGHT and
        /// MPOS_ALIGNMENT_CENTER above. Value 3 is a reverse option that the receipt alignment set
        /// has no counterpart for.
        /// </summary>
        public const int _MPOS_LABEL_TEXT_ALIGN_LEFT = 0;
        public const int _MPOS_LABEL_TEXT_ALIGN_RIGHT = 1;
        public const int _MPOS_LABEL_TEXT_ALIGN_CENTER = 2;
        public const int _MPOS_LABEL_TEXT_ALIGN_REVERSE = 3;

        /// <summary>
        /// Three media types, 0 to 2, named for the int media-type argument that
        /// SetLabelLengthAndGap takes beside label length and gap.
        /// </summary>
        public const int _MPOS_LABEL_MEDIA_TYPE_G = 0;
        public const int _MPOS_LABEL_MEDIA_TYPE_C = 1;
        public const int _MPOS_LABEL_MEDIA_TYPE_B = 2;

        /// <summary>
        /// Here enable is 0 and disable is 1, the opposite of the usual 1-for-true convention. A
        /// literal 1 passed as SetAutoCutter's int nEnable is therefore the disable value.
        /// </summary>
        public const int _MPOS_LABEL_AUTO_CUTTER_ENABLE = 0;
        public const int _MPOS_LABEL_AUTO_CUTTER_DISABLE = 1;

        // 1D Barcode
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_CODE39 = 0;
        /// <summary>
        /// Label 1D barcode types run contiguously from 0 to 16. CODE39 is 0 here while the
        /// receipt-side MPOS_BCS_CODE39 is 109, so the two sets cannot be swapped.
        /// </summary>
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_CODE128 = 1;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_I2Of5 = 2;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_CODABAR = 3;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_CODE93 = 4;

        public const int _MPOS_LABEL_1D_BARCODE_TYPE_UPC_A = 5;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_UPC_E = 6;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_EAN13 = 7;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_EAN8 = 8;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_EAN128 = 9;

        public const int _MPOS_LABEL_1D_BARCODE_TYPE_CODE11 = 10;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_PLANET = 11;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_INDUSTRIAL_2Of5 = 12;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_STANDARD_2Of5 = 13;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_LOGMARS = 14;
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_UPC_EAN_EXTENSIONS = 15; /* Supplemental barcode */
        public const int _MPOS_LABEL_1D_BARCODE_TYPE_POSTNET = 16;

        // Maxicode mode
        public const int _MPOS_LABEL_MEXICODE_MODE_0 = 0;
        /// <summary>
        /// The maxicode modes defined are 0, 2, 3 and 4; there is no constant for 1. This class
        /// passes whatever int it is given straight to the native call without checking it.
        /// </summary>
        public const int _MPOS_LABEL_MEXICODE_MODE_2 = 2;
        public const int _MPOS_LABEL_MEXICODE_MODE_3 = 3;
        public const int _MPOS_LABEL_MEXICODE_MODE_4 = 4;

        // 2D Barcode
        public const int _MPOS_LABEL_BARCODE_ORIGIN_POINT_CENTER = 0;
        /// <summary>
        /// Center is 0 and upper-left is 1, so an origin left at zero places the barcode by its
        /// center.
        /// </summary>
        public const int _MPOS_LABEL_BARCODE_ORIGIN_POINT_UPPERLEFT = 1;

        /// <summary>
        /// There are nine error-correction levels from 0 to 8, and each constant's value equals its
        /// level number.
        /// </summary>
        public const int _MPOS_LABEL_BARCODE_ERROR_CORRECTION_LEVEL0 = 0;
        public const int _MPOS_LABEL_BARCODE_ERROR_CORRECTION_LEVEL1 = 1;
        public const int _MPOS_LABEL_BARCODE_ERROR_CORRECTION_LEVEL2 = 2;
        public const int _MPOS_LABEL_BARCODE_ERROR_CORRECTION_LEVEL3 = 3;
        public const int _MPOS_LABEL_BARCODE_ERROR_CORRECTION_LEVEL4 = 4;
        public const int _MPOS_LABEL_BARCODE_ERROR_CORRECTION_LEVEL5 = 5;
        public const int _MPOS_LABEL_BARCODE_ERROR_CORRECTION_LEVEL6 = 6;
        public const int _MPOS_LABEL_BARCODE_ERROR_CORRECTION_LEVEL7 = 7;
        public const int _MPOS_LABEL_BARCODE_ERROR_CORRECTION_LEVEL8 = 8;

        /// <summary>
        /// Three data compression choices: text 0, numeric 1 and binary 2.
        /// </summary>
        public const int _MPOS_LABEL_BARCODE_DATA_COMPRESSION_METHOD_TEXT = 0;
        public const int _MPOS_LABEL_BARCODE_DATA_COMPRESSION_METHOD_NUMERIC = 1;
        public const int _MPOS_LABEL_BARCODE_DATA_COMPRESSION_METHOD_BINARY = 2;

        /// <summary>
        /// QR model numbers here equal the model itself, 1 and 2. The receipt-side
        /// MPOS_BCS_QRCODE_MODEL1 is 50 and MPOS_BCS_QRCODE_MODEL2 is 49, so the two sets cannot be
        /// swapped.
        /// </summary>
        public const int _MPOS_LABEL_BARCODE_QRCODE_MODEL_1 = 1;
        public const int _MPOS_LABEL_BARCODE_QRCODE_MODEL_2 = 2;

        /// <summary>
        /// The error-correction codes rise from ECC7 at 0 to ECC30 at 3, so a larger code selects
        /// the level with the larger number in its name.
        /// </summary>
        public const int _MPOS_LABEL_BARCODE_QRCODE_ECC7 = 0;
        public const int _MPOS_LABEL_BARCODE_QRCODE_ECC15 = 1;
        public const int _MPOS_LABEL_BARCODE_QRCODE_ECC25 = 2;
        public const int _MPOS_LABEL_BARCODE_QRCODE_ECC30 = 3;

        /// <summary>
        /// Starting modes run from 0 to 5 and then jump to 7 for automatic; no constant is defined
        /// for 6.
        /// </summary>
        public const int _MPOS_LABEL_BARCODE_STARTING_MODE_REGULAR_ALPHANUMERIC = 0;
        public const int _MPOS_LABEL_BARCODE_STARTING_MODE_MULTIPLE_READ_ALPHANUMERIC = 1;
        public const int _MPOS_LABEL_BARCODE_STARTING_MODE_REGULAR_NUMERIC = 2;
        public const int _MPOS_LABEL_BARCODE_STARTING_MODE_GROUP_ALPHANUMERIC = 3;
        public const int _MPOS_LABEL_BARCODE_STARTING_MODE_REGULAR_ALPHANUMRIC_SHIFT1 = 4;
        public const int _MPOS_LABEL_BARCODE_STARTING_MODE_REGULAR_ALPHANUMRIC_SHIFT2 = 5;
        public const int _MPOS_LABEL_BARCODE_STARTING_MODE_AUTOMATIC = 7;
        /// <summary>
        /// Codablock modes A, E and F map to 0, 1 and 2.
        /// </summary>
        public const int _MPOS_LABEL_BARCODE_CODEBLOCK_MODE_A = 0;
        public const int _MPOS_LABEL_BARCODE_CODEBLOCK_MODE_E = 1;
        public const int _MPOS_LABEL_BARCODE_CODEBLOCK_MODE_F = 2;

        /// <summary>
        /// Check-digit options run from 0 to 3, with 0 adding no check digit.
        /// </summary>
        public const int _MPOS_LABEL_BARCODE_CHECKDIGIT_NONE = 0;
        public const int _MPOS_LABEL_BARCODE_CHECKDIGIT_1MOD10 = 1;
        public const int _MPOS_LABEL_BARCODE_CHECKDIGIT_2MOD10 = 2;
        public const int _MPOS_LABEL_BARCODE_CHECKDIGIT_1MOD11_AND_1MOD_10 = 3;

        /// <summary>
        /// RSS types form one contiguous list from 0 to 11. The UPC and EAN entries here (6 to 9)
        /// are separate from the label 1D types, where UPC-A is 5.
        /// </summary>
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_RSS14 = 0;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_RSS14_TRUNCATED = 1;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_RSS14_STACKED = 2;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_RSS14_STACKED_OMNIDIRECTIONAL = 3;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_RSS_LIMITED = 4;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_RSS_EXPANDED = 5;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_UPC_A = 6;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_UPC_E = 7;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_EAN13 = 8;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_EAN8 = 9;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_UCC_EAN128_CC_A_B = 10;
        public const int _MPOS_LABEL_RSS_BARCODE_TYPE_UCC_EAN128_CC_C = 11;

        // 그리기 옵션
        public const int _MPOS_LABEL_DRAW_BLOCK_OPTION_LINE_OVERWRITING = 0;
        public const int _MPOS_LABEL_DRAW_BLOCK_OPTION_LINE_EXCLUSIVE_OR = 1;
        public const int _MPOS_LABEL_DRAW_BLOCK_OPTION_LINE_DELETE = 2;
        public const int _MPOS_LABEL_DRAW_BLOCK_OPTION_SLOPE = 3;
        public const int _MPOS_LABEL_DRAW_BLOCK_OPTION_BOX = 4;

        /// <summary>
        /// Circle sizes start at 1, not 0, so an int left at zero is not one of the defined sizes.
        /// The dimensions appear in each name, rising from 40x40 at 1 to 168x168 at 6.
        /// </summary>
        public const int _MPOS_LABEL_DRAW_CIRCLE_SIZE_40X40 = 1;
        public const int _MPOS_LABEL_DRAW_CIRCLE_SIZE_56X56 = 2;
        public const int _MPOS_LABEL_DRAW_CIRCLE_SIZE_72X72 = 3;
        public const int _MPOS_LABEL_DRAW_CIRCLE_SIZE_88X88 = 4;
        public const int _MPOS_LABEL_DRAW_CIRCLE_SIZE_104X104 = 5;
        public const int _MPOS_LABEL_DRAW_CIRCLE_SIZE_168X168 = 6;

        // 프린터 상태
        public const int _MPOS_LABEL_STATUS_PRINTER_PAPEREMPTY = 128;
        public const int _MPOS_LABEL_STATUS_PRINTER_COVEROPEN = 64;
        public const int _MPOS_LABEL_STATUS_PRINTER_CUTTER_JAMMED = 32;
        public const int _MPOS_LABEL_STATUS_PRINTER_TPH_OVERHEAT = 16;
        public const int _MPOS_LABEL_STATUS_PRINTER_GAP_ERROR = 8;
        public const int _MPOS_LABEL_STATUS_PRINTER_RIBBON_END = 4;
        #endregion


        #region mPOSSDK LoadLibrary
        /// <summary>
        /// LoadLibrary returns the module handle of the named DLL, loading it if it is not already
        /// loaded, or 0 on failure. After a 0 result, GetLastError supplies the Win32 error code.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern int LoadLibrary(string librayName);

        /// <summary>
        /// GetLastError reports the calling thread's last Win32 error. It has to be read right
        /// after the failing call, on the same thread, before another API call replaces the value.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern int GetLastError();

        /// <summary>
        /// CharSet.Ansi matters because kernel32 exports GetProcAddress only in an ANSI form, which
        /// takes the export name as a narrow string. The result is the function's address, or
        /// IntPtr.Zero when the module does not export that name.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
        static extern IntPtr GetProcAddress(int hModule, string procedureName);

        /// <summary>
        /// FreeLibrary drops one reference taken by LoadLibrary. The module unloads only when its
        /// count reaches zero, and any address obtained through GetProcAddress must not be used
        /// after that.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool FreeLibrary(int hModule);
        #endregion

        #region mPOSSDK.dll Interface
        /// Function declaration
        /// <summary>SelectCommandMode - Command Mode Setting</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SelectCommandMode(int nMode);

        /// <summary>Initializes the Bluetooth OPOS driver</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int BGateConnect(string strPortName, int lTimeout);

        /// <summary>Terminates the Bluetooth OPOS driver</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int BGateDisconnect();

        /// <summary>Search device information</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SearchDevice(byte[] byDeviceList, ref uint uDeviceCount);

        /// <summary>PNP Search for device information</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SearchDevicePNP(bool bEnable, Form1.fnCallbackFuncPNP fn);

        /// <summary>Set event Callback Function Pointer</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetNotificationFunc(byte byDeviceID, Form1.fnCallbackFunc fn);

        /// <summary>LineFeed</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int LineFeed(byte byDeviceId, int nFeed);

        /// <summary>Text printing function</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintText(byte byDeviceId, string strData, int alignment, int attribute, int size);

        /// <summary>Barcode printing function</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int Print1DBarcode(byte byDeviceId, string pData, int barcodeSystem, int alignment, int width, int height, int charPosition);

        /// <summary>PDF 417 output function</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintPDF417(byte byDeviceId, string pData, long alignment, long width, long height);

        /// <summary>QRCode Print function</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintQRCode(byte byDeviceId, string pData, long alignment, long model, long size);

        /// <summary>Bitmap Print function</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintBitmap(byte byDeviceId, string pathName, int alignment, int width, int level);

        /// <summary>Get Status</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int RealTimeStatus(byte byDeviceId, ref int plStatus);

        /// <summary>Set Automatic Status Back Callback function</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int AutomateStatusBack(byte byDeviceId, bool enable, Form1.fnCallbackStatusFunc fn);

        /// <summary>Paper cutter</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int CutPaper(byte byDeviceId);

        /// <summary>Form feed</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int FormFeed(byte byDeviceId);

        /// <summary>Switches to page mode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetPageMode(byte byDeviceId);

        /// <summary>Sets the print area in page mode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetPrintArea(byte byDeviceId, long x, long y, long width, long height);

        /// <summary>Sets the print direction in page mode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetPrintDirection(byte byDeviceId, long direction);

        /// <summary>Sets the horizontal print position</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetHorizontalPrintPosition(byte byDeviceId, long position);

        /// <summary>Sets the vertical print position</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetVerticalPrintPosition(byte byDeviceId, long position);

        /// <summary>Switches back to standard mode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetStandardMode(byte byDeviceId);

        /// <summary>Display Text</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DisplayText(byte byDeviceId, string strData);

        /// <summary>Store Image</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int StoreImage(byte byDeviceId, long lImageCode, long lXSize, long lYSize, string strImagePath);

        /// <summary>Display Image</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DisplayImage(byte byDeviceId, long lXPos, long lYPos, long lImageCode);

        /// <summary>Clear Image</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int ClearImage(byte byDeviceId, long lClearType, long lImageCode);

        /// <summary>Clear Screen</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int ClearScreen(byte byDeviceId);

        /// <summary>Kick out cash drawer</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int KickOutDrawer(byte byDeviceId);

        /// <summary>Defines an NV image from the specified BMP file</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DefineNvImage(byte byDeviceId, string imagePath, long width, long level, long keyCode);

        /// <summary>Retrieves a key code list of defined NV images from a printer</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetDefinedNvImageKeyCodes(byte byDeviceId, byte[] keyCodeList, ref int pdwLen);

        /// <summary>Prints an NV image pre-defined by a DefineNvImage function by means of specifying its key code</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintNvImage(byte byDeviceId, long keyCode);

        /// <summary>Removes all the defined NV image data from a printer</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int RemoveAllNvImage(byte byDeviceId);

        /// <summary>Removes a specified NV image from a printer</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int RemoveNvImage(byte byDeviceId, long keyCode);

        /// <summary>ExecuteDirectIO function</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int ExecuteDirectIO(byte byDeviceId, byte[] pbyTxBuf, long lTxSize, bool bResponse, byte[] pbyRxBuf, ref long plRxSize);
        #endregion

        #region B-500II, B-504II, B-508II
        /// <summary>Queries printer information</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrinterInformation(byte byDevId);

        /// <summary>Initializes a printer by restoring printable status from an error situation</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int InitializePrinter(byte byDevId);

        /// <summary>Draws text with device font of a printer</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawTextDeviceFont(byte byDevId, int nXpos, int nYpos, int nFontType, int nXexpansion, int nYexpansion, int nRightSpace, int nRotation, int nTextReverse, int nBold, int nTextAlign, string strData);

        /// <summary>Draws text with Vector Font of the printer, This function doesn’t support Title Code Page</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawTextVectorFont(byte byDevId, int nXpos, int nYpos, int nFontType, int nFontWidth, int nFontHeight, int nRightSpace, int nBold, int nTextReverse, int nTextStyle, int nRotation, int nTextAlign, int nPrintDirection, string strData);

        /// <summary>Prints one-dimensional barcode - except Maxicode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeType1D(byte byDevId, int nXpos, int nYpos, int nBarcodeType, int nNarrowBar, int nWideBar, int nBarcodeHeight, int nRotation, int nHRI, int nQuietZone, string strData);

        /// <summary>Prints Maxicode barcodes</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeMaxiCode(byte byDevId, int nXpos, int nYpos, int nMode, string strData);

        /// <summary>Prints PDF417 barcode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodePDF417(byte byDevId, int nXpos, int nYpos, int nHorizontalCount, int nVerticalCount, int nErrorLevel, int nDataComp, int nHRI, int nStartPosition, int nModuleWidth, int nBarcodeHeight, int nRotation, string strData);

        /// <summary>Prints QR Code barcode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeQRCode(byte byDevId, int nXpos, int nYpos, int nMode, int nECC, int nBarcodeSize, int nRotation, string strData);

        /// <summary>Set Data Matrix barcode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeDataMatrix(byte byDevId, int nXpos, int nYpos, int nBarcodeSize, int nBarcodeReverse, int nRotation, string strData);

        /// <summary>Set the Aztex barcode of the bar code for image</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeAztec(byte byDevId, int nXpos, int nYpos, int nBarcodeSize, int nInterpretation, int nErrorNSymbolSize, int nMenuSymbol, int nNumberOfSymbols, int nOptionalID, int nRotation, string strData);

        /// <summary>Prints CODE 49 barcodes</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeCode49(byte byDevId, int nXpos, int nYpos, int nNarrowBar, int nWideBar, int nBarcodeHeight, int nHRI, int nStartingMode, int nRotation, string strData);

        /// <summary>Prints CODABLOCK barcodes</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeCodaBlock(byte byDevId, int nXpos, int nYpos, int nNarrowBar, int nWideBar, int nBarcodeHeight, int nSecurityLevel, int nDataColumns, int nMode, int nEncode, int nRotation, string strData);

        /// <summary>Prints Micro PDF417 barcode , This barcode is 1D barcode, not 2D barcode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeMicroPDF(byte byDevId, int nXpos, int nYpos, int nModuleWidth, int nBarcodeHeight, int nMode, int nRotation, string strData);

        /// <summary>Draws IMB code (User Definded Barcode) (NW-7) barcode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeIMB(byte byDevId, int nXpos, int nYpos, int nRotation, int nHRI, string strData);

        /// <summary>Prints MSI barcodes</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeMSI(byte byDevId, int nXpos, int nYpos, int nNarrowBar, int nWideBar, int nBarcodeHeight, int nCheckDigit, int nDigitToHRI, int nRotation, int nHRI, string strData);

        /// <summary>Prints PLESSEY barcodes</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodePlessey(byte byDevId, int nXpos, int nYpos, int nNarrowBar, int nWideBar, int nBarcodeHeight, int nDigitToHRI, int nRotation, int nHRI, string strData);

        /// <summary>Prints barcode including TCIF-39 - Truncated code 39</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeTLC39(byte byDevId, int nXpos, int nYpos, int nNarrowBarOfCode39, int nWideBarOfCode39, int nBarcodeHeightOfCode39, int nHeigthOfWidth, int nNarrowBarOfMicro, int nRotation, string strData);

        /// <summary>Draws RSS 1D barcode</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBarcodeRSS(byte byDevId, int nXpos, int nYpos, int nRssType, int nExpansion, int nSeparatorHeigth, int nBarcodeHeight, int nSegmentWidth, int nRotation, string strData);

        /// <summary>Draws box for image</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawBlock(byte byDevId, int nXStartPos, int nYStartPos, int nXEndPos, int nYEndPos, int nOption, int nThickness);

        /// <summary>Draws circle image</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawCircle(byte byDevId, int nXStartPos, int nYStartPos, int nCircleSize, int nExpansion);

        /// <summary>Prints the label setting</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int PrintBuffer(byte byDevId, int nLabelSet, int nCopies);

        /// <summary>Sets Printing type</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetPrintingType(byte byDevId, int nType);

        /// <summary>Sets margin the leading edge of the label</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetMarginValue(byte byDevId, int nXMargin, int nYMargin);

        /// <summary>Sets backfeed option, [190] command - line printing only</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetBackFeedOption(byte byDevId, int nEnable, int nStepCount);

        /// <summary>Sets label length and gap</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetLabelLengthAndGap(byte byDevId, int nLabelLength, int nGapLength, int nMediaType, int nOffset);

        /// <summary>Sets label width</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetLabelWidth(byte byDevId, int nWidth);

        /// <summary>Set the printing mode printer</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetBufferMode(byte byDevId, int nMode);

        /// <summary>Clears the print buffer</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int BufferClear(byte byDevId);

        /// <summary>Sets the speed at which a printhead to move when printing</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetSpeed(byte byDevId, int nSpeed);

        /// <summary>Sets printing density</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetDensity(byte byDevId, int nDensity);

        /// <summary>Sets orientation of image output</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetOrientation(byte byDevId, int nOrientation);

        /// <summary>Sets offset between black mark and index mark</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetOffsetBetweenBlackMark(byte byDevId, int nOffset);

        /// <summary>Sets position location cutter</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetCutterPosition(byte byDevId, int nPosition);

        /// <summary>Draws the image</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int DrawCompressionImage(byte byDevId, int nXpos, int nYpos, int nDither, string strFileName);

        /// <summary>Sets automatic cutter - operated Width value</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int SetAutoCutter(byte byDevId, int nEnable, int nCuttingCycle);

        /// <summary>Retrieves printer status</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int CheckPrinterStatus(byte byDevId, byte[] pbyRxBuffer, ref uint pdwRxSize);


        /// <summary>Retrieves printer model name</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetModelName(byte byDevId, byte[] pbyRxBuffer, ref uint pdwRxSize);

        /// <summary>Retrieves printer firmware version</summary>
        [DllImport(B_GATE_LIB_NAME, CallingConvention = CallingConvention.StdCall)]
        public static extern int GetFirmwareVersion(byte byDevId, byte[] pbyRxBuffer, ref uint pdwRxSize);
        #endregion
    }
}
