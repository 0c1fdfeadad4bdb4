using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TelviRo
{
    // SKELETON (issue 6)
    public class EcranRaportGeneral : Form
    {
        public EcranRaportGeneral(string rdlcName, ReportParameter[] parametri, bool x) { }
    }
}
