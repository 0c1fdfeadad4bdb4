namespace AdToken
{
    /// <summary>
    /// The OAuth values of the token window, loaded from and saved to the token settings file by
    /// DateSalvare. The values here are the ones a new settings file starts with.
    /// </summary>
    public static class OAuthConfig
    {
        /// <summary>current token</summary>
        public static string cToken = "";
        /// <summary>previous token</summary>
        public static string oToken = "";
        public static string client_id = "";
        public static string client_secret = "";
        public static string redirect_url = "";
        public static string authorizationUrl = "https://logincert.anaf.ro/anaf-oauth2/v1/authorize";
        public static string token_url = "https://logincert.anaf.ro/anaf-oauth2/v1/token";
    }
}
