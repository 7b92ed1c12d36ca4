/*
 * Provides named icon strings, each built once from a fixed numeric code point and kept in a
 * static readonly field so callers can drop it straight into displayed text. Every number here is
 * above 65535, so each resulting string is a UTF-16 surrogate pair of two chars rather than a
 * single char. All fields are set together when the class is first touched, in the order they are
 * written. Several names share one code point, so their strings compare equal.
 */
namespace VelraTix.SharedAssets.Icons;

/// <summary>
/// The fields are static readonly rather than const because their values come from a method call,
/// and const only accepts compile-time literals. Adding an icon needs only a new field, with no
/// constructor or lookup table to update.
/// </summary>
public static class MaterialDesignIcons
{
    /// <summary>
    /// Worked example of the conversion: 984085 minus 65536 is 918549, which splits into 897 and 21
    /// on a 1024 boundary. That gives the high surrogate 55296 plus 897, which is 56193, and the
    /// low surrogate 56320 plus 21, which is 56341. So Plus.Length is 2.
    /// </summary>
    public static readonly string Plus = char.ConvertFromUtf32(984085);
    public static readonly string Minus = char.ConvertFromUtf32(983924);
    /// <summary>
    /// A number outside 0 to 1114111, or one inside the surrogate range 55296 to 57343, makes
    /// ConvertFromUtf32 throw ArgumentOutOfRangeException during type initialization. The first
    /// access to any member would then fail with TypeInitializationException, not only the bad
    /// entry.
    /// </summary>
    public static readonly string Close = char.ConvertFromUtf32(983382);
    public static readonly string Check = char.ConvertFromUtf32(983340);
    public static readonly string CheckCircle = char.ConvertFromUtf32(983348);
    public static readonly string Delete = char.ConvertFromUtf32(983476);
    public static readonly string Edit = char.ConvertFromUtf32(984043);
    /// <summary>
    /// Save and ContentSave further down use the same number, so their two strings are equal and
    /// show the same glyph.
    /// </summary>
    public static readonly string Save = char.ConvertFromUtf32(983443);
    public static readonly string Cancel = char.ConvertFromUtf32(984890);
    public static readonly string OpenInNew = char.ConvertFromUtf32(984012);
    public static readonly string ChevronLeft = char.ConvertFromUtf32(983361);
    public static readonly string ChevronRight = char.ConvertFromUtf32(983362);
    public static readonly string ChevronUp = char.ConvertFromUtf32(983363);
    public static readonly string ChevronDown = char.ConvertFromUtf32(983360);
    public static readonly string ArrowLeft = char.ConvertFromUtf32(983117);
    public static readonly string ArrowRight = char.ConvertFromUtf32(983118);
    public static readonly string ArrowUp = char.ConvertFromUtf32(983133);
    public static readonly string ArrowDown = char.ConvertFromUtf32(983109);
    public static readonly string Menu = char.ConvertFromUtf32(983900);
    public static readonly string MenuOpen = char.ConvertFromUtf32(986027);
    public static readonly string Home = char.ConvertFromUtf32(983772);
    public static readonly string ContentCopy = char.ConvertFromUtf32(983439);
    public static readonly string ContentCut = char.ConvertFromUtf32(983440);
    public static readonly string ContentPaste = char.ConvertFromUtf32(983442);
    /// <summary>
    /// Same value as Save; changing only one of them makes the two names show different icons.
    /// </summary>
    public static readonly string ContentSave = char.ConvertFromUtf32(983443);
    public static readonly string Refresh = char.ConvertFromUtf32(984144);
    public static readonly string Undo = char.ConvertFromUtf32(984396);
    public static readonly string Redo = char.ConvertFromUtf32(984142);
    public static readonly string File = char.ConvertFromUtf32(983572);
    public static readonly string FileDocument = char.ConvertFromUtf32(983577);
    public static readonly string Folder = char.ConvertFromUtf32(983627);
    public static readonly string FolderOpen = char.ConvertFromUtf32(984944);
    public static readonly string Download = char.ConvertFromUtf32(983514);
    public static readonly string Upload = char.ConvertFromUtf32(984402);
    public static readonly string Attachment = char.ConvertFromUtf32(983143);
    public static readonly string Email = char.ConvertFromUtf32(983534);
    public static readonly string Phone = char.ConvertFromUtf32(984050);
    public static readonly string Message = char.ConvertFromUtf32(983905);
    public static readonly string Chat = char.ConvertFromUtf32(985977);
    public static readonly string Send = char.ConvertFromUtf32(984202);
    public static readonly string Account = char.ConvertFromUtf32(983044);
    public static readonly string AccountCircle = char.ConvertFromUtf32(983049);
    public static readonly string AccountGroup = char.ConvertFromUtf32(985161);
    public static readonly string Login = char.ConvertFromUtf32(983874);
    public static readonly string Logout = char.ConvertFromUtf32(983875);
    /// <summary>
    /// Warning further down reuses this number, so it is equal to Alert.
    /// </summary>
    public static readonly string Alert = char.ConvertFromUtf32(983078);
    public static readonly string AlertCircle = char.ConvertFromUtf32(983080);
    public static readonly string Information = char.ConvertFromUtf32(983804);
    public static readonly string InformationOutline = char.ConvertFromUtf32(983805);
    public static readonly string Help = char.ConvertFromUtf32(983766);
    public static readonly string HelpCircle = char.ConvertFromUtf32(983767);
    /// <summary>
    /// Warning repeats Alert and Error repeats AlertCircle, so a string comparison cannot tell
    /// either pair apart.
    /// </summary>
    public static readonly string Warning = char.ConvertFromUtf32(983078);
    public static readonly string Error = char.ConvertFromUtf32(983080);
    /// <summary>
    /// Settings and Cog share one value and are interchangeable.
    /// </summary>
    public static readonly string Settings = char.ConvertFromUtf32(984211);
    public static readonly string Cog = char.ConvertFromUtf32(984211);
    public static readonly string Wrench = char.ConvertFromUtf32(984404);
    public static readonly string Tools = char.ConvertFromUtf32(987236);
    public static readonly string Play = char.ConvertFromUtf32(984074);
    public static readonly string Pause = char.ConvertFromUtf32(984036);
    public static readonly string Stop = char.ConvertFromUtf32(984283);
    public static readonly string VolumeHigh = char.ConvertFromUtf32(984446);
    public static readonly string VolumeMute = char.ConvertFromUtf32(984927);
    public static readonly string Eye = char.ConvertFromUtf32(983560);
    public static readonly string EyeOff = char.ConvertFromUtf32(983561);
    /// <summary>
    /// Visibility and VisibilityOff repeat Eye and EyeOff exactly, so code that compares an icon
    /// string against Eye also matches Visibility.
    /// </summary>
    public static readonly string Visibility = char.ConvertFromUtf32(983560);
    public static readonly string VisibilityOff = char.ConvertFromUtf32(983561);
    public static readonly string Fullscreen = char.ConvertFromUtf32(983699);
    public static readonly string FullscreenExit = char.ConvertFromUtf32(983700);
    public static readonly string Magnify = char.ConvertFromUtf32(983881);
    public static readonly string Filter = char.ConvertFromUtf32(983602);
    public static readonly string FilterOutline = char.ConvertFromUtf32(983603);
    public static readonly string Sort = char.ConvertFromUtf32(984267);
    /// <summary>
    /// These strings show as pictures only when the text is drawn in a font with glyphs at these
    /// code points; any other font draws whatever it maps there, often a fallback box.
    /// </summary>
    public static readonly string Calendar = char.ConvertFromUtf32(983277);
    public static readonly string Clock = char.ConvertFromUtf32(985428);
    public static readonly string ClockOutline = char.ConvertFromUtf32(983376);
    /// <summary>
    /// This is the largest number in the set and still lies inside the valid Unicode range, so it
    /// converts without error.
    /// </summary>
    public static readonly string Timer = char.ConvertFromUtf32(988197);
    public static readonly string Hospital = char.ConvertFromUtf32(983776);
    public static readonly string Doctor = char.ConvertFromUtf32(985714);
    public static readonly string Pill = char.ConvertFromUtf32(984079);
    public static readonly string Heart = char.ConvertFromUtf32(983761);
    public static readonly string HeartPulse = char.ConvertFromUtf32(984566);
    public static readonly string Stethoscope = char.ConvertFromUtf32(985678);
    public static readonly string Clipboard = char.ConvertFromUtf32(983367);
    public static readonly string ClipboardText = char.ConvertFromUtf32(983373);
    public static readonly string Lock = char.ConvertFromUtf32(983870);
    public static readonly string LockOpen = char.ConvertFromUtf32(983871);
    public static readonly string Shield = char.ConvertFromUtf32(984216);
    public static readonly string Key = char.ConvertFromUtf32(983814);
    public static readonly string Star = char.ConvertFromUtf32(984270);
    public static readonly string StarOutline = char.ConvertFromUtf32(984275);
    public static readonly string Bookmark = char.ConvertFromUtf32(983235);
    public static readonly string BookmarkOutline = char.ConvertFromUtf32(983236);
    public static readonly string Tag = char.ConvertFromUtf32(984313);
    /// <summary>
    /// This is the last field initialized. Because the runtime runs the whole static initialization
    /// before the first access to any field returns, reading any field sees every other field
    /// already computed.
    /// </summary>
    public static readonly string Label = char.ConvertFromUtf32(983829);
}
