// Stand-in for Microsoft.Reporting.WinForms (ReportViewer), which no package serves for Mono.
namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; }
        public string Value { get; }
    }
}
