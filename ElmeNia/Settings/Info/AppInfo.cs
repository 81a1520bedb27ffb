using System;
using System.IO;
using System.Reflection;

namespace ElmeNia.Settings.Info
{
    /// <summary>
    /// Facts about the running program: its mode, version and data folder.
    /// </summary>
    public static class AppInfo
    {
        private const string AppName = "ElmeNia";

        public enum ApplicationMode
        {
            ConsumerMode,
            CareMode
        }

        /// <summary>
        /// The mode the program runs in; the program's start sets it.
        /// </summary>
        public static ApplicationMode AppMode { get; set; }

        /// <summary>
        /// The host executable's version followed by the mode, e.g. "1.2.0.0 CareMode".
        /// </summary>
        public static string AppVersionWithMode()
        {
            Assembly host = Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly;
            return host.GetName().Version + " " + AppMode;
        }

        /// <summary>
        /// The program's folder under the user's local application data.
        /// </summary>
        public static string AppDataPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), AppName);
        }
    }
}
