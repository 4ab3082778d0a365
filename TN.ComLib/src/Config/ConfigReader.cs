using System.Configuration;

namespace TN.ComLib.Config
{
    /// <summary>
    /// The application's appSettings from its App.config.
    /// </summary>
    public class ConfigReader
    {
        /// <summary>
        /// The setting's text, or defaultValue when it is missing.
        /// </summary>
        public static string Read(string key, string defaultValue = "")
        {
            return ConfigurationManager.AppSettings[key] ?? defaultValue;
        }

        /// <summary>
        /// The setting as a number, or defaultValue when it is missing or no number.
        /// </summary>
        public static int ReadInt(string key, int defaultValue)
        {
            return NumberUtil.TryParseInt(Read(key), defaultValue);
        }
    }
}
