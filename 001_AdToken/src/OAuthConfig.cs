namespace AdToken
{
    /// <summary>
    /// The OAuth values of the token window, loaded from and saved to the token settings file by
    /// DateSalvare. The values here are the ones a new settings file starts with: all empty, the
    /// sign-in server's addresses are set in the file.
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
        public static string authorizationUrl = "";
        public static string token_url = "";
    }
}
