using System.Globalization;

/// <summary>
/// Stand-in for the program's string resolver, where the code hides its own strings. It decodes
/// nothing and holds no text: each id resolves to its own decimal text.
/// </summary>
internal static class StringResolver
{
    public static string Resolve(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
