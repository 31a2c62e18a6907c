using System.Configuration;

namespace VC3PLUS.Properties
{
    /// <summary>
    /// The program's user settings, kept between starts.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Number of valves on the manifold; MainForm reads it once, when it is built.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("8")]
        public int ValveManifold
        {
            get
            {
                return (int)this["ValveManifold"];
            }
            set
            {
                this["ValveManifold"] = value;
            }
        }
    }
}
