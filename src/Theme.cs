/// <summary>
/// Holds shared colors and two strings in static fields that any code may read or reassign; their
/// initializers run once, when the type is first used.
/// </summary>
internal static class Theme
{
    public static System.Drawing.Color SelectionColor = System.Drawing.Color.FromArgb(202, 224, 244);
    public static System.Drawing.Color HoverColor = System.Drawing.Color.FromArgb(231, 243, 255);
    /// <summary>
    /// The four-argument overload takes alpha first, so 255 makes this gray fully opaque.
    /// </summary>
    public static System.Drawing.Color ControlBackColor = System.Drawing.Color.FromArgb(255, 240, 240, 240);
    public static System.Drawing.Color BorderColor = System.Drawing.Color.FromArgb(85, 141, 194);
    public static System.Drawing.Color ErrorColor = System.Drawing.Color.Red;
    public static System.Drawing.Color SuccessColor = System.Drawing.Color.FromArgb(0, 128, 0);
    public static System.Drawing.Color WarningColor = System.Drawing.Color.FromArgb(213, 43, 30);
    /// <summary>
    /// Both strings come from StringResolver when the type initializes, so an exception thrown
    /// there surfaces as a TypeInitializationException.
    /// </summary>
    public static string StatusText = StringResolver.Resolve(-1139804039);
    public static string TestSoundFile = StringResolver.Resolve(-1139804058);
}
