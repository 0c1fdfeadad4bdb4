namespace TelviRo
{
    using System.Net;

    public class fnet
    {
        public static bool AmNet()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Any failure to open the page, such as no connection or a timeout, counts as
                    // offline.
                    using (client.OpenRead("http://www.google.com"))
                        return true;
                }
            }
            catch // fara net, cand rulez serverul, local, ar fi chinuit sa astept la nesfarsit, pana vede ca nu e net
          {
                return false;
            }
        }
    }
}
