using System.Configuration;

namespace AlneTia.Common
{
    /// <summary>
    /// The "AlneTia.Common.Log" config section: turns Info and Debug output of Log on or off.
    /// Without the section both stay on.
    /// </summary>
    public class LogConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("infoEnabled", DefaultValue = true)]
        public bool InfoEnabled
        {
            get { return (bool) this["infoEnabled"]; }
            set { this["infoEnabled"] = value; }
        }

        [ConfigurationProperty("debugEnabled", DefaultValue = true)]
        public bool DebugEnabled
        {
            get { return (bool) this["debugEnabled"]; }
            set { this["debugEnabled"] = value; }
        }
    }
}
