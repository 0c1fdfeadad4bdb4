/*
 * Checks whether the internet can be reached by opening a Google page; any exception returns
 * false.
 */
using System.Net;

namespace SylaLia {
    public class fnet {
        public static bool AmNet() {
            try {
                using (System.Net.WebClient client = new System.Net.WebClient())
                using (client.OpenRead("http://www.google.com")) {
                    return true;
                }
            }
            catch {
                return false;
            }
        }
    }
}
