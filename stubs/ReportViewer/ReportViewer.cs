// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), which no package serves for Mono: the
// members EcranRaportGeneral uses to show a local report. It reads the .rdlc (RDL XML), refuses a
// parameter the report does not declare, as the real viewer does, and shows the text of each
// Textbox, with "=Parameters!Name.Value" replaced by the parameter's value, as plain text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode { Local, Remote }

    public class LocalReport
    {
        internal readonly Dictionary<string, string> Valori = new Dictionary<string, string>();

        public string ReportPath { get; set; }

        internal XElement[] Elemente(string nume) =>
            XDocument.Load(ReportPath).Descendants().Where(x => x.Name.LocalName == nume).ToArray();

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            var declarati = Elemente("ReportParameter").Select(x => (string)x.Attribute("Name")).ToList();
            foreach (var p in parameters)
            {
                if (!declarati.Contains(p.Name))
                    throw new ArgumentException("An attempt was made to set a report parameter '" + p.Name + "' that is not defined in this report.");
                Valori[p.Name] = p.Value;
            }
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox pagina = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical, TabStop = false, BackColor = System.Drawing.Color.White };

        public ReportViewer() { Controls.Add(pagina); }

        public ProcessingMode ProcessingMode { get; set; }
        public LocalReport LocalReport { get; } = new LocalReport();

        public void RefreshReport()
        {
            var randuri = new List<string>();
            foreach (var caseta in LocalReport.Elemente("Textbox"))
                foreach (var paragraf in caseta.Descendants().Where(x => x.Name.LocalName == "Paragraph"))
                    randuri.Add(string.Concat(paragraf.Descendants().Where(x => x.Name.LocalName == "Value").Select(v => Evaluez(v.Value))));
            pagina.Text = string.Join(Environment.NewLine, randuri).Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private string Evaluez(string valoare)
        {
            var m = Regex.Match(valoare, @"^=Parameters!(\w+)\.Value$");
            if (!m.Success)
                return valoare;
            LocalReport.Valori.TryGetValue(m.Groups[1].Value, out string v);
            return v ?? "";
        }
    }
}
