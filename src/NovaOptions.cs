/*
 * Declares named constants in three classes that have no methods or instance state. NovaOptions
 * holds option key strings and small integer codes for option values. NovaMessages holds message
 * name strings and error-message numbers. NovaErrors holds numeric error codes. Every member is a
 * public static field, not const or readonly, so it is set once when its class is first touched
 * and any code in the process can reassign it, changing what every later reader sees.
 */
using System;
using System.Collections.Generic;

namespace ZenveTia
{
    /// <summary>
    /// Option key strings come first, grouped by blank lines, then integer value codes. The string
    /// value, not the field name, is the key, so editing a literal changes the key while leaving
    /// every reference compiling. Key strings mix spaced phrases and joined capitalized words, so
    /// each must be copied exactly as written.
    /// </summary>
    public class NovaOptions
    {
        /// <summary>
        /// Profile-level keys. These use joined capitalized words with no spaces, unlike most
        /// groups below.
        /// </summary>
        static public String NOVAPDF_CURRENT_PROFILE = "ActiveProfile";
        static public String NOVAPDF_ASK_SAVE_PROFILE = "AskSaveProfile";
        static public String NOVAPDF_PAPER_OVERRIDE = "OverridePaper";
        static public String NOVAPDF_SILENT_PRINT = "SilentPrint";
        static public String NOVAPDF_PROFILE_ALLOWCHANGE = "AllowChangeProfile";
        static public String NOVAPDF_PUBLIC_PROFILE = "PublicProfile";

        /// <summary>
        /// Compression keys come in threes, a use flag, a method and a level, for each of text,
        /// image and monochrome images, plus one image optimization key.
        /// </summary>
        static public String NOVAPDF_USE_TEXT_COMPRESSION = "Use Text Compression";
        static public String NOVAPDF_USE_IMAGE_COMPRESSION = "Use Image Compression";
        static public String NOVAPDF_USE_MONOCHROME_COMPRESSION = "Use Monochrome Image Compression";
        /// <summary>
        /// Nothing in the code links this key to the COMPRESS_METHOD_ codes further down. Any
        /// pairing of keys with value codes rests on names only.
        /// </summary>
        static public String NOVAPDF_TEXT_COMPRESSION_METHOD = "Text Compression Method";
        static public String NOVAPDF_TEXT_COMPRESSION_LEVEL = "Text Compression Level";
        static public String NOVAPDF_IMAGE_COMPRESSION_METHOD = "Image Compression Method";
        static public String NOVAPDF_IMAGE_COMPRESSION_LEVEL = "Image Compression Level";
        static public String NOVAPDF_MONOCHROME_COMPRESSION_METHOD = "Monochrome Compression Method";
        static public String NOVAPDF_MONOCHROME_COMPRESSION_LEVEL = "Monochrome Compression Level";
        static public String NOVAPDF_IMAGE_OPTIMIZATION = "Image Optimization";

        /// <summary>
        /// Document information keys. The creation and modification times are each split into six
        /// separate keys, day, year, month, hour, minute and second, declared in that order rather
        /// than year first.
        /// </summary>
        static public String NOVAPDF_INFO_AUTHOR = "Document Author";
        static public String NOVAPDF_INFO_CREATOR = "Document Creator";
        static public String NOVAPDF_INFO_KEYWORDS = "Document Keywords";
        static public String NOVAPDF_INFO_SUBJECT = "Document Subject";
        static public String NOVAPDF_INFO_TITLE = "Document Title";
        static public String NOVAPDF_INFO_PAGE_LAYOUT = "Document Page Layout";
        static public String NOVAPDF_INFO_PAGE_MODE = "Document Page Mode";
        static public String NOVAPDF_INFO_PAGE_NUMBER = "Document Page Number";
        static public String NOVAPDF_INFO_PAGE_MAGN_TYPE = "Document Page Magnification";
        /// <summary>
        /// The magnification percent and magnification type are two separate keys. The PAGE_MAGN_
        /// integer codes below are declared independently of either key.
        /// </summary>
        static public String NOVAPDF_INFO_PAGE_MAGN_PERCENT = "Document Magnification Percent";
        static public String NOVAPDF_INFO_CREATION_DAY = "Document Creation Day";
        static public String NOVAPDF_INFO_CREATION_YEAR = "Document Creation Year";
        static public String NOVAPDF_INFO_CREATION_MONTH = "Document Creation Month";
        static public String NOVAPDF_INFO_CREATION_HOUR = "Document Creation Hour";
        static public String NOVAPDF_INFO_CREATION_MINUTE = "Document Creation Minute";
        static public String NOVAPDF_INFO_CREATION_SECOND = "Document Creation Second";
        static public String NOVAPDF_INFO_MODIFY_DAY = "Document Modify Day";
        static public String NOVAPDF_INFO_MODIFY_YEAR = "Document Modify Year";
        static public String NOVAPDF_INFO_MODIFY_MONTH = "Document Modify Month";
        static public String NOVAPDF_INFO_MODIFY_HOUR = "Document Modify Hour";
        static public String NOVAPDF_INFO_MODIFY_MINUTE = "Document Modify Minute";
        static public String NOVAPDF_INFO_MODIFY_SECOND = "Document Modify Second";

        /// <summary>
        /// Security keys. The first eight are permission names in joined words, four of them with a
        /// Rev3 suffix. The two password keys and the level key use spaced words or a single word.
        /// </summary>
        static public String NOVAPDF_SEC_PRINT = "AllowPrint";
        static public String NOVAPDF_SEC_MODIFY = "AllowModify";
        static public String NOVAPDF_SEC_COPYEX = "AllowCopyExtract";
        static public String NOVAPDF_SEC_ANNOTF = "AllowAnnotForms";
        static public String NOVAPDF_SEC_FILLF3 = "AllowFillFormsRev3";
        static public String NOVAPDF_SEC_EXTR3 = "AllowExtractRev3";
        static public String NOVAPDF_SEC_MODIFY3 = "AllowModPagesRev3";
        static public String NOVAPDF_SEC_PRINT3 = "AllowPrintRev3";
        static public String NOVAPDF_SEC_USER = "User Password";
        static public String NOVAPDF_SEC_OWNER = "Owner Password";
        /// <summary>
        /// The key string here is just "Level", with no prefix, so it is shorter than its field
        /// name suggests. Searching for the literal alone may turn up unrelated text.
        /// </summary>
        static public String NOVAPDF_SEC_LEVEL = "Level";

        /// <summary>
        /// Font embedding keys: two embed flags, then two use flags that sit alongside the two list
        /// keys they name.
        /// </summary>
        static public String NOVAPDF_EMBED_ALL_FONTS = "Embed All Fonts";
        static public String NOVAPDF_EMBED_FONT_SUBSET = "Embed Font Subset";
        static public String NOVAPDF_USE_ALWAYS_EMBED_FONTS_LIST = "Use Embed Fonts List";
        static public String NOVAPDF_USE_NEVER_EMBED_FONTS_LIST = "Use Never Embed Fonts List";
        static public String NOVAPDF_ALWAYS_EMBED_FONTS_LIST = "Always Embed Fonts List";
        static public String NOVAPDF_NEVER_EMBED_FONTS_LIST = "Never Embed Fonts List";

        static public String NOVAPDF_SAVE_PROMPT = "Prompt Save Dialog";
        static public String NOVAPDF_SAVE_FOLDER = "Save Folder";
        static public String NOVAPDF_SAVE_FILE = "Save File";
        /// <summary>
        /// The file conflict key's integer codes are the FILE_CONFLICT_STRATEGY_ fields declared
        /// further down.
        /// </summary>
        static public String NOVAPDF_SAVE_CONFLICT_STRATEGY = "File Conflict Strategy";

        /// <summary>
        /// The field name and its string differ ("Save Local"), and both are kept as they stand.
        /// Code that looks keys up by string must use the literal, not the field name.
        /// </summary>
        static public String NOVAPDF_SAVE_DESTINATION = "Save Local";
        static public String NOVAPDF_ACTION_OPEN_DOCUMENT = "Post Save Open";
        static public String NOVAPDF_ACTION_USE_DEFAULT_VIEWER = "Use Default Viewer";
        static public String NOVAPDF_ACTION_APPLICATION = "Action Application";
        static public String NOVAPDF_ACTION_ARGUMENTS = "Action Arguments";

        /// <summary>
        /// Page keys cover form, the four margins, origin, alignment, centering, size, orientation,
        /// resolution, scale, zoom and units, plus custom forms, form visibility flags and crop
        /// box.
        /// </summary>
        static public String NOVAPDF_PAGE_FORM = "Page Form";
        static public String NOVAPDF_PAGE_MARGIN_LEFT = "Margin Left";
        static public String NOVAPDF_PAGE_MARGIN_RIGHT = "Margin Right";
        static public String NOVAPDF_PAGE_MARGIN_TOP = "Margin Top";
        static public String NOVAPDF_PAGE_MARGIN_BOTTOM = "Margin Bottom";
        static public String NOVAPDF_PAGE_ORIGIN_TOP = "Origin Top";
        static public String NOVAPDF_PAGE_ORIGIN_LEFT = "Origin Left";
        static public String NOVAPDF_PAGE_ALIGN_RIGHT = "Align Right Margin";
        static public String NOVAPDF_PAGE_ALIGN_BOTTOM = "Align Bottom Margin";
        static public String NOVAPDF_PAGE_CENTER_HORZ = "Center Horizontally";
        static public String NOVAPDF_PAGE_CENTER_VERT = "Center Vertically";
        static public String NOVAPDF_PAGE_FIT_MARGINS = "Fit Zoom to Margins";
        static public String NOVAPDF_PAGE_WIDTH = "Page Width";
        static public String NOVAPDF_PAGE_HEIGHT = "Page Height";
        static public String NOVAPDF_PAGE_ORIENTATION = "Page Orientation";
        static public String NOVAPDF_PAGE_RESOLUTION = "Page Resolution";
        static public String NOVAPDF_PAGE_SCALE = "Page Scale";
        static public String NOVAPDF_PAGE_ZOOM = "Page Zoom";
        static public String NOVAPDF_PAGE_UNITS = "Page Units";
        static public String NOVAPDF_PAGE_SIZE = "Page Size";
        static public String NOVAPDF_PAGE_CUSTOM_FORMS = "Custom Forms";
        static public String NOVAPDF_PAGE_FORMS_VISIBILITY = "Standard Forms Visibility Flags";
        static public String NOVAPDF_PAGE_CROPBOX = "Calculate CropBox";

        /// <summary>
        /// Link handling keys, in joined capitalized words. The field name ANALIZE differs in
        /// spelling from its string "AnalyzeUrl".
        /// </summary>
        static public String NOVAPDF_URL_ANALIZE = "AnalyzeUrl";
        static public String NOVAPDF_URL_DETECT_FILES = "DetectFiles";
        static public String NOVAPDF_URL_BORDER_TYPE = "BorderType";
        static public String NOVAPDF_URL_BORDER_STYLE = "BorderStyle";
        static public String NOVAPDF_URL_BORDER_WIDTH = "BorderWidth";
        static public String NOVAPDF_URL_BORDER_COLOR = "BorderColor";
        static public String NOVAPDF_URL_COLOR_LINK = "UseLinkColor";
        static public String NOVAPDF_URL_CHECK_FILE_EXISTS = "CheckFileExists";

        /// <summary>
        /// Email keys, covering recipients, message text and SMTP connection settings.
        /// </summary>
        static public String NOVAPDF_EMAIL_SEND = "Send Email";
        static public String NOVAPDF_EMAIL_TYPE = "Email Type";
        static public String NOVAPDF_EMAIL_COMPRESS = "Email Compress PDF";
        static public String NOVAPDF_EMAIL_TOADDRESS = "Email To Address";
        static public String NOVAPDF_EMAIL_CCADDRESS = "Email CC Address";
        static public String NOVAPDF_EMAIL_BCCADDRESS = "Email BCC Address";
        static public String NOVAPDF_EMAIL_SUBJECT = "Email Subject";
        static public String NOVAPDF_EMAIL_BODY = "Email Body";
        static public String NOVAPDF_EMAIL_FROMADDRESS = "Email From Address";
        static public String NOVAPDF_EMAIL_SMTP_SERVER = "Email SMTP Server";
        static public String NOVAPDF_EMAIL_SMTP_PORT = "Email SMTP Port";
        static public String NOVAPDF_EMAIL_SMTP_USER = "Email SMTP User";
        static public String NOVAPDF_EMAIL_SMTP_PASSWORD = "Email SMTP Password";
        /// <summary>
        /// The literal is spelled "Authentification". Changing that spelling changes the key value
        /// itself, not just how it reads.
        /// </summary>
        static public String NOVAPDF_EMAIL_SMTP_AUTH = "Email SMTP Authentification";
        static public String NOVAPDF_EMAIL_SMTP_SSL = "Email SMTP SSL";

        /// <summary>
        /// Bookmark detection keys. Their strings are full phrases with spaces and a hyphen, so
        /// they must be matched character for character.
        /// </summary>
        static public String NOVAPDF_BMARK_EN_AUTO_DET_BMARKS = "Bookmarks Detection Enabled";
        static public String NOVAPDF_BMARK_ALLOW_MULTILINE_BMARKS = "Bookmarks Allow Multi-Line";
        static public String NOVAPDF_BMARK_MATCH_NODE_BMARKS = "Bookmarks Match Nodes Regardless of Level";
        static public String NOVAPDF_BMARK_NOFLEVELS_BMARKS = "Bookmarks Number of Levels to Consider";
        static public String NOVAPDF_BMARK_TOLEVEL_BMARKS = "Bookmarks Open up to Level";

        static public String NOVAPDF_HWND_EVENTS = "EventsWindow";

        /// <summary>
        /// A profile name string, not an option key, though it sits with the keys.
        /// </summary>
        static public String PDF_DEFAULT_PROFILE_NAME = "Default Profile";

        /// <summary>
        /// The integer code groups from here on each start at 0, so the same number recurs across
        /// groups. For example, COMPRESS_METHOD_ZIP, PAGE_LAY_SINGLE and SECURITY_NONE are all 0,
        /// and plain int fields cannot stop one group's value being used where another's is meant.
        /// </summary>
        static public int COMPRESS_METHOD_ZIP = 0;
        static public int COMPRESS_METHOD_JPEG = 1;

        /// <summary>
        /// Values 0 to 4 are assigned in declaration order. AUTONUMBER_EXIST is 4, after OVERWRITE
        /// at 3, not beside AUTONUMBER_NEW at 1, so the number order does not group related
        /// strategies.
        /// </summary>
        static public int FILE_CONFLICT_STRATEGY_PROMPT = 0;
        static public int FILE_CONFLICT_STRATEGY_AUTONUMBER_NEW = 1;
        static public int FILE_CONFLICT_STRATEGY_APPEND_DATE = 2;
        static public int FILE_CONFLICT_STRATEGY_OVERWRITE = 3;
        static public int FILE_CONFLICT_STRATEGY_AUTONUMBER_EXIST = 4;

        /// <summary>
        /// The name PAGE_LAY_CONTINOUS is kept as it stands. Renaming it would break every
        /// reference to the field.
        /// </summary>
        static public int PAGE_LAY_SINGLE = 0;
        static public int PAGE_LAY_CONTINOUS = 1;
        static public int PAGE_LAY_FACING = 2;
        static public int PAGE_LAY_CONT_FACING = 3;

        /// <summary>
        /// Page mode codes run 0 to 5 with no gaps.
        /// </summary>
        static public int PAGE_MODE_NONE = 0;
        static public int PAGE_MODE_OUTLINES = 1;
        static public int PAGE_MODE_PAGES = 2;
        static public int PAGE_MODE_LAYERS = 3;
        static public int PAGE_MODE_ATTACHMENTS = 4;
        static public int PAGE_MODE_FULLSCREEN = 5;

        /// <summary>
        /// Magnification codes run 0 to 4. PAGE_MAGN_PERCENT is the last code, 4.
        /// </summary>
        static public int PAGE_MAGN_DEFAULT = 0;
        static public int PAGE_MAGN_FITWIDTH = 1;
        static public int PAGE_MAGN_FITHEIGHT = 2;
        static public int PAGE_MAGN_FITPAGE = 3;
        static public int PAGE_MAGN_PERCENT = 4;

        static public int MEASURE_UNITS_INCHES = 0;
        static public int MEASURE_UNITS_MM = 1;
        static public int MEASURE_UNITS_POINTS = 2;

        /// <summary>
        /// Security level codes 0 to 2.
        /// </summary>
        static public int SECURITY_NONE = 0;
        static public int SECURITY_40BITS = 1;
        static public int SECURITY_128BITS = 2;

        static public int EMAIL_TYPE_MAPI_NO_DLG = 0;
        static public int EMAIL_TYPE_MAPI_DLG = 1;
        static public int EMAIL_TYPE_SMTP = 2;

        /// <summary>
        /// Border style and border type are two separate groups that both start at 0.
        /// BORDER_STYLE_SOLID and BORDER_TYPE_NONE are both 0, as are BORDER_STYLE_DASHED and
        /// BORDER_TYPE_UNDERLINE at 1.
        /// </summary>
        static public int BORDER_STYLE_SOLID = 0;
        static public int BORDER_STYLE_DASHED = 1;
        static public int BORDER_TYPE_NONE = 0;
        static public int BORDER_TYPE_UNDERLINE = 1;
        static public int BORDER_TYPE_RECTANGLE = 2;
    }

    /// <summary>
    /// Message names and error-message numbers, as static fields only.
    /// </summary>
    public class NovaMessages
    {
        /// <summary>
        /// Each message string equals its field name with the MSG_ prefix removed. For example,
        /// MSG_NOVAPDF2_STARTDOC holds "NOVAPDF2_STARTDOC".
        /// </summary>
        static public String MSG_NOVAPDF2_STARTDOC = "NOVAPDF2_STARTDOC";
        static public String MSG_NOVAPDF2_ENDDOC = "NOVAPDF2_ENDDOC";
        static public String MSG_NOVAPDF2_STARTPAGE = "NOVAPDF2_STARTPAGE";
        static public String MSG_NOVAPDF2_ENDPAGE = "NOVAPDF2_ENDPAGE";
        static public String MSG_NOVAPDF2_FILESENT = "NOVAPDF2_FILESENT";
        static public String MSG_NOVAPDF2_PRINTERROR = "NOVAPDF2_PRINTERROR";
        static public String MSG_NOVAPDF2_FILESAVED = "NOVAPDF2_FILESAVED";
        static public String MSG_NOVAPDF2_EMAILSENT = "NOVAPDF2_EMAILSENT";
        static public String MSG_NOVAPDF2_EMAILERROR = "NOVAPDF2_EMAILERROR";

        /// <summary>
        /// Error-message numbers start at 1, not 0, and run to 7 with no gaps, so 0 matches none of
        /// them.
        /// </summary>
        public static int ERROR_MSG_TEMP_FILE = 1;
        public static int ERROR_MSG_LIC_INFO = 2;
        public static int ERROR_MSG_SAVE_PDF = 3;
        public static int ERROR_MSG_JOB_CANCELED = 4;
        public static int ERROR_MSG_LIC_COPIES = 5;
        public static int ERROR_MSG_LIC_CLIENT = 6;
        public static int ERROR_MSG_SEND_EMAIL = 7;
    }

    /// <summary>
    /// Numeric error codes, as static fields only.
    /// </summary>
    public class NovaErrors
    {
        /// <summary>
        /// Declared as int, unlike the error codes below, which are long.
        /// </summary>
        public static int FACILITY_NOVA = 0x55DA;

        /// <summary>
        /// The hex literals here are above int.MaxValue, so C# types them as uint and widens them
        /// to long as positive numbers. A 32-bit signed value with the same bits would be negative
        /// and compare unequal unless one side is converted to match.
        /// </summary>
        public static long NV_NOT_INITIALIZED       = 0xD5DA0001;
        public static long NV_INVALID_OPTION        = 0xD5DA0004;
        public static long NV_WRONG_OPTION_TYPE     = 0xD5DA0005;
        public static long NV_PROFILE_EXISTS        = 0xD5DA0006;
        public static long NV_ENOUGH_PROFILES       = 0xD5DA0007;
        public static long NV_UNKNOWN_PROFILE       = 0xD5DA0008;
        /// <summary>
        /// The low parts of the codes do not run contiguously. 0x0009 is skipped between
        /// NV_UNKNOWN_PROFILE and NV_NO_MORE_PROFILES, and so are 0x0002 and 0x0003 after the first
        /// code, so a new code cannot be picked as simply the next number.
        /// </summary>
        public static long NV_NO_MORE_PROFILES      = 0xD5DA000A;
        public static long NV_ENUM_NOT_INIT         = 0xD5DA000B;
        public static long NV_ACTIVE_PROFILE        = 0xD5DA000C;
        public static long NV_FORM_EXISTS           = 0xD5DA000D;
        public static long NV_ENOUGH_FORMS          = 0xD5DA000E;
        public static long NV_UNKNOWN_FORM          = 0xD5DA000F;
        public static long NV_READONLY_FORM         = 0xD5DA0010;
        public static long NV_NO_MORE_FORMS         = 0xD5DA0011;
        public static long NV_INVALID_WIDTH         = 0xD5DA0012;
        public static long NV_INVALID_HEIGHT        = 0xD5DA0013;
        public static long NV_NODEFAULT_PRINTER     = 0xD5DA0014;
        public static long NV_NOT_REGISTERED        = 0xD5DA0015;
        public static long NV_INVALID_BOOKMARK_DEF  = 0xD5DA0016;
        public static long NV_INVALID_BOOKMARK_HEAD = 0xD5DA0017;
        public static long NV_INVALID_PRINTER_NAME  = 0xD5DA0018;
        public static long NV_NOT_A_NOVAPDF_PRINTER = 0xD5DA0019;
        /// <summary>
        /// This code jumps from 0x0019 to 0x0020 in hex, skipping 0x001A through 0x001F, and it is
        /// the highest value declared.
        /// </summary>
        public static long NV_PUBLIC_PROFILE        = 0xD5DA0020;
    }
}
