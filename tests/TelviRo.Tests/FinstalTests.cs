using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelviRo;
using Xunit;

namespace TelviRo.Tests
{
    /// <summary>
    /// The program update (Finstal.Setup) as its caller runs it: from a folder holding VbDnld.exe
    /// (stubs/VbDnld), with the update in the folder that stands in for the server's.
    /// </summary>
    [Collection("SituatiiBilant")]
    public class FinstalTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "telviro-setup-" + Guid.NewGuid().ToString("N"));
        private readonly string cwd = Directory.GetCurrentDirectory();

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("UPDATE_SERVER_DIR", null);
            Environment.SetEnvironmentVariable("UPDATE_SECONDS", null);
            Directory.SetCurrentDirectory(cwd);
            Directory.Delete(dir, true);
        }

        // 5: a download slower than the 4 s of the wait dialog.
        [Theory]
        [InlineData(0)]
        [InlineData(5)]
        public void Setup_DownloadsTheUpdateAndNamesItByItsVersion(int secunde)
        {
            Directory.CreateDirectory(dir + "/server");
            Directory.CreateDirectory(dir + "/cwd");
            File.Copy(Path.Combine(Dialoguri.Radacina, "stubs", "VbDnld", "VbDnld.exe"), dir + "/cwd/VbDnld.exe");
            CompilerResults update = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
                new CompilerParameters { GenerateExecutable = true, OutputAssembly = dir + "/server/TelviRoSetup.exe" },
                "[assembly: System.Reflection.AssemblyInformationalVersion(\"2.5.1\")] class P { static void Main() { } }");
            Assert.Empty(update.Errors);
            Environment.SetEnvironmentVariable("UPDATE_SERVER_DIR", dir + "/server");
            Environment.SetEnvironmentVariable("UPDATE_SECONDS", secunde.ToString());
            Directory.SetCurrentDirectory(dir + "/cwd");

            var texte = Dialoguri.Rulez(() => Finstal.Setup("TelviRoSetup.exe"), d =>
            {
                // "Da" to the update; the wait closes itself; the install question is closed (No).
                Button da = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Trim() == "Da");
                da?.PerformClick();
                return da != null || d is Asteptare;
            });

            Assert.Single(texte);
            Assert.Contains("Este disponibilă versiunea \"2.5.1\"", texte[0]);
            Assert.Equal(new[] { "TelviRoSetup_2.5.1.exe", "VbDnld.exe" }, Directory.GetFiles(dir + "/cwd").Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
