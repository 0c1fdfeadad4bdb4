namespace TelviRo.Properties
{
    // SKELETON (issue 4)
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        public string NumeIntocmit { get; set; }
        public string Functia { get; set; }
        public int CalitateIntocmit { get; set; }
        public string NrInregistrare { get; set; }
        public string Ceccar { get; set; }
    }
}
