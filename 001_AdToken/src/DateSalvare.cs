using System.IO;

namespace AdToken
{
    /// <summary>
    /// Keeps OAuthConfig in the token settings file of the settings folder.
    /// </summary>
    public static class DateSalvare
    {
        internal const string FileName = "token_settings.xml";

        static XmlSettings Settings
        {
            get { return new XmlSettings(FileName, "settings"); }
        }

        /// <summary>
        /// Creates the settings file with the values of OAuthConfig when it is missing.
        /// </summary>
        public static void initXmlToken()
        {
            if (File.Exists(Path.Combine(Functions.GetSettingsFolder(), FileName)))
                return;
            XmlSettings s = Settings;
            s.PutSetting("cToken", OAuthConfig.cToken);
            s.PutSetting("oToken", OAuthConfig.oToken);
            s.PutSetting("client_id", OAuthConfig.client_id);
            s.PutSetting("client_secret", OAuthConfig.client_secret);
            s.PutSetting("redirect_url", OAuthConfig.redirect_url);
            s.PutSetting("authorizationUrl", OAuthConfig.authorizationUrl);
            s.PutSetting("token_url", OAuthConfig.token_url);
        }

        /// <summary>
        /// Loads the settings file into OAuthConfig; a missing setting keeps its current value.
        /// </summary>
        public static void readXmlToken()
        {
            XmlSettings s = Settings;
            OAuthConfig.cToken = s.GetSetting("cToken", OAuthConfig.cToken);
            OAuthConfig.oToken = s.GetSetting("oToken", OAuthConfig.oToken);
            OAuthConfig.client_id = s.GetSetting("client_id", OAuthConfig.client_id);
            OAuthConfig.client_secret = s.GetSetting("client_secret", OAuthConfig.client_secret);
            OAuthConfig.redirect_url = s.GetSetting("redirect_url", OAuthConfig.redirect_url);
            OAuthConfig.authorizationUrl = s.GetSetting("authorizationUrl", OAuthConfig.authorizationUrl);
            OAuthConfig.token_url = s.GetSetting("token_url", OAuthConfig.token_url);
        }

        /// <summary>
        /// Writes the current and the previous token to the settings file.
        /// </summary>
        public static void updateXmlToken()
        {
            XmlSettings s = Settings;
            s.PutSetting("cToken", OAuthConfig.cToken);
            s.PutSetting("oToken", OAuthConfig.oToken);
        }
    }
}
