using System.Windows.Forms;

namespace TelviRo
{
    // SKELETON (issue 5)
    public class Formula : Form
    {
        public string FormCalc { get; set; }
    }
}
