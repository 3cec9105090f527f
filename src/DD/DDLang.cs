using UnityEngine;

namespace DD
{
    /// <summary>
    /// The language the game shows.
    /// </summary>
    public static class DDLang
    {
        /// <summary>
        /// How the language is chosen; auto follows the device.
        /// </summary>
        public enum LangType
        {
            auto,
        }

        /// <summary>
        /// Sets how the language is chosen. auto, the only way, needs nothing kept.
        /// </summary>
        public static void SetLangType(LangType aLangType)
        {
        }

        /// <summary>
        /// Whether the device is set to Chinese, simplified (CN) or traditional (TW).
        /// </summary>
        public static bool IsCN_OR_TW()
        {
            SystemLanguage lLanguage = Application.systemLanguage;
            return lLanguage == SystemLanguage.Chinese || lLanguage == SystemLanguage.ChineseSimplified || lLanguage == SystemLanguage.ChineseTraditional;
        }
    }
}
