/*
 * Holds the process-wide application culture and reads or writes appSettings entries in the
 * running executable's configuration file. Program sets AppCultureInfo from the ClDefaultLanguage
 * key at startup, and getLanName relies on that having happened first. SetAppConfig writes to the
 * same file GetAppConfig reads.
 */
using System;
using System.Configuration;
using System.Globalization;

namespace Localization
{
    /// <summary>
    /// 程序语言(应用程序配置ClDefaultLanguage)
    /// </summary>
    public static class Language
    {
        /// <summary>
        /// 程序当前语言
        /// </summary>
        public static CultureInfo AppCultureInfo { get; set; }

        /// <summary>
        /// 读取应用程序配置appSettings
        /// </summary>
        public static string GetAppConfig(string key)
        {
            // Returns null when the key is absent.
            return ConfigurationManager.AppSettings[key];
        }

        /// <summary>
        /// 写入应用程序配置appSettings(GetAppConfig读取的配置文件)，下次启动时生效
        /// </summary>
        public static void SetAppConfig(string key, string value)
        {
            // Maps the current domain's configuration file explicitly so the write lands in the
            // file ConfigurationManager reads from.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            // Adds the key when absent and otherwise overwrites it, so repeated calls never create
            // duplicate entries.
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            config.Save(ConfigurationSaveMode.Modified);
            // Discards the cached section so a later GetAppConfig in this process sees the new
            // value; AppCultureInfo itself is not changed here.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// 语言名称，如zh-CN、en-US
        /// </summary>
        public static string getLanName()
        {
            // AppCultureInfo must already be assigned, otherwise this throws
            // NullReferenceException.
            return AppCultureInfo.Name;
        }
    }
}
