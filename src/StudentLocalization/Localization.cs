using System.Resources;

namespace StudentLocalization
{
    /// <summary>
    /// The student program's texts, looked up by key in the string table Localization.resx.
    /// </summary>
    public class Localization
    {
        private static readonly ResourceManager strings = new ResourceManager(typeof(Localization));

        /// <summary>
        /// Returns the text for the key, or defaultValue where the table has none.
        /// </summary>
        public string GetString(string key, string defaultValue)
        {
            return strings.GetString(key) ?? defaultValue;
        }
    }
}
