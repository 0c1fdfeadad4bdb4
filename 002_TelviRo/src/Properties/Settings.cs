/*
 * Keeps per-user settings through ApplicationSettingsBase. Each property reads and writes the
 * indexer entry of its own name, and DefaultSettingValue gives the value used until one is saved.
 * Changes last between runs only after Save is called.
 */
namespace TelviRo.Properties
{
    using System.Configuration;

    /// <summary>
    /// The preparer's details, kept per user between runs (userSettings in App.config).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string NumeIntocmit
        {
            get { return (string)this["NumeIntocmit"]; }
            set { this["NumeIntocmit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Functia
        {
            get { return (string)this["Functia"]; }
            set { this["Functia"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("11")]
        public int CalitateIntocmit
        {
            // The indexer returns object, so this cast needs an int stored, which the "11" default
            // becomes after conversion to the property's type.
            get { return (int)this["CalitateIntocmit"]; }
            set { this["CalitateIntocmit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string NrInregistrare
        {
            get { return (string)this["NrInregistrare"]; }
            set { this["NrInregistrare"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Ceccar
        {
            get { return (string)this["Ceccar"]; }
            set { this["Ceccar"] = value; }
        }
    }
}
