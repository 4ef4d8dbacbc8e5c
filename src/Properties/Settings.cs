using System.Configuration;

namespace FinalProject.Properties
{
    /// <summary>
    /// The notes program's saved settings: the language the window starts in.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("English")]
        public string Language
        {
            get { return (string)this["Language"]; }
            set { this["Language"] = value; }
        }
    }
}
