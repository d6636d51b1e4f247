/*
 * Declares the program's settings on ApplicationSettingsBase: read-only application-scoped values
 * for the two services, the splash screen, the data folder, the list switches and the
 * vehicle-class keywords, plus two writable user-scoped values that track the GDPR notice. Each
 * property reads or writes the base indexer under its own name. The DefaultSettingValue attribute
 * supplies the value when the config file gives none. One instance, Default, is shared by all
 * callers.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace AlneTia.VALUEpilot.Pro.UI.Windows.Forms.Properties
{
    /// <summary>
    /// Settings of the program, read from X.exe.config (application scope) and the user.config
    /// (user scope: ShowGpdr, ExpireDateGpdr, written by MainForm and OptionsForm).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so reads and writes of its values go through a lock,
        /// which lets several threads share Default.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/VALUEcontrol/Service.asmx")]
        public string VALUEcontrolServiceUrl
        {
            // The indexer loads the values on first access and returns object, hence the cast; the
            // key has to equal the property name, or SettingsPropertyNotFoundException is thrown.
            get { return (string)this["VALUEcontrolServiceUrl"]; }
        }

        /// <summary>Timeout of the web service calls in milliseconds.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("120000")]
        public int VALUEcontrolServiceTimeout
        {
            // The default of 120000 ms equals two minutes.
            get { return (int)this["VALUEcontrolServiceTimeout"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://webservices.alnetia.de/")]
        public string VALUEcontrolServiceNamespace
        {
            get { return (string)this["VALUEcontrolServiceNamespace"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/VinService")]
        public string VinServiceUrl
        {
            get { return (string)this["VinServiceUrl"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool DisableSplashScreen
        {
            get { return (bool)this["DisableSplashScreen"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowSplashScreenEffekt
        {
            get { return (bool)this["ShowSplashScreenEffekt"]; }
        }

        /// <summary>Absolute, or relative to the program folder; holds Index\&lt;culture&gt; of the vehicle search.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("Data")]
        public string BaseDirectoryPath
        {
            // With the default "Data", the de-DE index lies in Data\Index\de-DE under the program
            // folder.
            get { return (string)this["BaseDirectoryPath"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool AddFilePrefix
        {
            get { return (bool)this["AddFilePrefix"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("1.0")]
        public string VersionNumber
        {
            get { return (string)this["VersionNumber"]; }
        }

        /// <summary>
        /// The default is an XML-serialized string array, which the settings provider turns into a
        /// StringCollection of four entries; a value in the config file must use the same form.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>KRAD</string>\r\n  <string>Motorrad</string>\r\n  <string>Motorcycle</string>\r\n  <string>Motorbike</string>\r\n</ArrayOfString>")]
        public StringCollection MotorbikeIdentifier
        {
            get { return (StringCollection)this["MotorbikeIdentifier"]; }
        }

        /// <summary>
        /// Same XML form as above, again with four entries by default.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  <string>LKW</string>\r\n  <string>LCV</string>\r\n  <string>Transporter</string>\r\n  <string>Truck</string>\r\n</ArrayOfString>")]
        public StringCollection LcvIdentifier
        {
            get { return (StringCollection)this["LcvIdentifier"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowLanguageList
        {
            get { return (bool)this["ShowLanguageList"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("True")]
        public bool EnableLanguageList
        {
            get { return (bool)this["EnableLanguageList"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("True")]
        public bool EnabledDataModelList
        {
            get { return (bool)this["EnabledDataModelList"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool IgnoreDefaultRadiusFromImportFile
        {
            get { return (bool)this["IgnoreDefaultRadiusFromImportFile"]; }
        }

        /// <summary>The GDPR notice is shown at the next start.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowGpdr
        {
            get { return (bool)this["ShowGpdr"]; }
            // Assignment changes only the in-memory value; user.config is written only when Save
            // is called on Default.
            set { this["ShowGpdr"] = value; }
        }

        /// <summary>After this date the GDPR notice is due again.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("2000-01-01")]
        public DateTime ExpireDateGpdr
        {
            get { return (DateTime)this["ExpireDateGpdr"]; }
            set { this["ExpireDateGpdr"] = value; }
        }
    }
}
