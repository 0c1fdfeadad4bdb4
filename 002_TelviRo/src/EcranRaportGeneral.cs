/*
 * Shows a local report definition file in a ReportViewer that fills the window. The constructor
 * only stores the file name and the parameters. The Load handler points the viewer at the file,
 * passes the parameters and renders the report. Any failure there, such as a missing file or an
 * unknown parameter, goes to Erori.FErr instead of escaping the window's load.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace TelviRo
{
    /// <summary>
    /// The program's report window: shows a local .rdlc report that ships beside the exe, with the
    /// parameters it is given. ecranComplet opens the window maximized.
    /// </summary>
    public class EcranRaportGeneral : Form
    {
        private readonly string numeRaport;
        private readonly ReportParameter[] parametri;
        private readonly ReportViewer reportViewer1;

        public EcranRaportGeneral(string rdlcName, ReportParameter[] parametri, bool ecranComplet)
        {
            numeRaport = rdlcName;
            this.parametri = parametri;
            reportViewer1 = new ReportViewer { Dock = DockStyle.Fill, Name = "reportViewer1" };
            Controls.Add(reportViewer1);
            ClientSize = new System.Drawing.Size(900, 700);
            StartPosition = FormStartPosition.CenterScreen;
            WindowState = ecranComplet ? FormWindowState.Maximized : FormWindowState.Normal;
            Name = "EcranRaportGeneral";
            Text = "Raport - " + rdlcName;
            Load += EcranRaportGeneral_Load;
        }

        private void EcranRaportGeneral_Load(object sender, EventArgs e)
        {
            try
            {
                reportViewer1.ProcessingMode = ProcessingMode.Local;
                // Path.Combine keeps an absolute name as it is; a relative name is taken beside
                // the exe, not from the current directory.
                reportViewer1.LocalReport.ReportPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, numeRaport);
                reportViewer1.LocalReport.SetParameters(parametri);
                reportViewer1.RefreshReport();
            }
            catch (Exception ex)
            {
                Erori.FErr(ex, true);
            }
        }
    }
}
