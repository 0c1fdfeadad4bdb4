using System.Windows.Forms;

namespace TelviRo
{
    // SKELETON (issue 6)
    public class Asteptare : Form
    {
        public Asteptare(int milliseconds) { }
    }
}
