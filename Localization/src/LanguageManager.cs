/*
 * Returns the localized string for a key from one of two resource sets, chosen on every call by
 * the static LanguageName: "en-US" reads Localization.en-US, and any other value reads
 * zh_CN.ResourceManager.
 */
using System.Globalization;
using System.Resources;

namespace Localization
{
    /// <summary>
    /// 多语言字符串(Localization.zh-CN / Localization.en-US)
    /// </summary>
    public class LanguageManager
    {
        /// <summary>
        /// 当前语言名称
        /// </summary>
        public static string LanguageName = "zh-CN";

        public static LanguageManager Instance { get; } = new LanguageManager();

        private static readonly ResourceManager enUS = new ResourceManager("Localization.en-US", typeof(LanguageManager).Assembly);

        private LanguageManager()
        {
        }

        /// <summary>
        /// 按当前语言取字符串
        /// </summary>
        public string getLocaltionStr(string key)
        {
            // Only the exact text "en-US" selects English, so null, "en" or "en-us" all read the
            // Chinese set.
            ResourceManager manager = LanguageName == "en-US" ? enUS : zh_CN.ResourceManager;
            // A key missing from the chosen set gives null, not an exception.
            return manager.GetString(key, CultureInfo.InvariantCulture);
        }
    }
}
