/// <summary>
/// The edition value that Wizard_Load and LoadLocalizedStrings read from the registry, and the word
/// of the title that the other edition replaces.
/// </summary>
internal static class Constants
{
    public const string solraZoGuardPath = "\\Edition";
    public const string solraZoGuardPathValueName = "Name";
    public const string solraZoDefaultGuardPathValue = "Standard";
    public const string GARRAVIAGuardphrase = "Extended";
    public const string Genius = "Lab";
    public const string GeniusPro = "Lab Plus";
}

/// <summary>
/// Registry paths of the student program, under HKEY_LOCAL_MACHINE.
/// </summary>
internal static class RegistryPaths
{
    public static string cn()
    {
        return "SOFTWARE\\LanguageLab\\Student";
    }
}
