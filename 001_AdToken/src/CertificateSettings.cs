/*
 * Exposes a few certificate settings stored under certificate_settings.xml, read and written
 * through XmlSettings by key.
 */
using System;

namespace AdToken
{
    internal static class CertificateSettings
    {
        internal static string CertificateSecret
        {
            get
            {
                return "certificatePIN";
            }
        }

        internal static string SettingsFileName
        {
            get
            {
                return "certificate_settings.xml";
            }
        }

        internal static XmlSettings Settings
        {
            get
            {
                // A new XmlSettings is created on every access, so no instance is shared or cached
                // between property calls.
                return new XmlSettings(CertificateSettings.SettingsFileName, "settings");
            }
        }

        internal static bool ShowSoftwareCertificates
        {
            get
            {
                // bool.Parse accepts only True or False, in any case, so any other stored text
                // throws here.
                return bool.Parse(Settings.GetSetting("ShowSoftwareCertificates", Boolean.FalseString));
            }
            set
            {
                Settings.PutSetting("ShowSoftwareCertificates", value.ToString());
            }
        }

        internal static string LastUsedCertificate
        {
            get
            {
                return Settings.GetSetting("LastUsedCertificate", "");
            }
            set
            {
                Settings.PutSetting("LastUsedCertificate", value.ToString());
            }
        }

    }
}
