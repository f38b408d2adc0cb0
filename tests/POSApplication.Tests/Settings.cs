using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;

namespace POSApplication.Tests
{
    /// <summary>
    /// Changes application settings for the length of a test, and puts them back.
    /// </summary>
    sealed class Settings : IDisposable
    {
        private readonly Dictionary<string, string> m_Saved = new Dictionary<string, string>();

        public Settings Set(string key, string value)
        {
            if (!m_Saved.ContainsKey(key))
                m_Saved[key] = ConfigurationManager.AppSettings[key];
            Write(key, value);
            return this;
        }

        public void Dispose()
        {
            foreach (var saved in m_Saved)
                Write(saved.Key, saved.Value);
        }

        /// <summary>
        /// Writes the setting into the test assembly's configuration file and reloads it.
        /// </summary>
        private static void Write(string key, string value)
        {
            var map = new ExeConfigurationFileMap { ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
            var configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            configuration.AppSettings.Settings.Remove(key);
            if (value != null)
                configuration.AppSettings.Settings.Add(key, value);
            configuration.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            // Mono's configuration system keeps the file it read and refreshes nothing: drop it.
            var system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic)?.SetValue(system, null);
        }
    }
}
