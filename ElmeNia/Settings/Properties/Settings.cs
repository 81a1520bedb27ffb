using System.Configuration;

namespace ElmeNia.Settings.Properties
{
    /// <summary>
    /// The program's saved settings. User-scoped values are kept in the user's configuration
    /// file and survive a restart once <see cref="ApplicationSettingsBase.Save"/> has run.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings DefaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return DefaultInstance; }
        }

        /// <summary>
        /// Index of the firmware server configuration chosen by the user, into the list read
        /// from usergroups.cfg.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int SelectedFireServerConfiguration
        {
            get { return (int)this["SelectedFireServerConfiguration"]; }
            set { this["SelectedFireServerConfiguration"] = value; }
        }

        /// <summary>
        /// The user name last used to log in to the firmware server (the password is never saved).
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string FireServerUserName
        {
            get { return (string)this["FireServerUserName"]; }
            set { this["FireServerUserName"] = value; }
        }

        /// <summary>
        /// The file holding the public key of the firmware server's signing key pair (an RSA key
        /// as .NET writes it, &lt;RSAKeyValue&gt;), which product-support files are checked with.
        /// A relative path is taken from the current folder. Application-scoped: Save does not write it.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("server-public-key.xml")]
        public string ServerPublicKeyFile
        {
            get { return (string)this["ServerPublicKeyFile"]; }
            set { this["ServerPublicKeyFile"] = value; }
        }
    }
}
