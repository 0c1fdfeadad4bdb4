/*
 * Asks whether to update, then runs VbDnld.exe from the current directory to download the named
 * setup file while a wait window is shown. After the download ends, the file is renamed with its
 * product version, deleted again under a bin\debug path, or otherwise offered for installation;
 * accepting starts it and exits the application.
 */
namespace TelviRo
{
    using System;
    using System.Diagnostics;
    using System.IO;

    public class Finstal
    {
        public static void Setup(string CeSetup)
        {
            if (!mbx.Intreb("Doriţi actualizarea versiunii ?")) return;
            
            string exePath = Directory.GetCurrentDirectory();
            string arguments = "\"ftp://updates.example/public_html/\" \"setup\" \"" + CeSetup + "\" \"" + exePath + "\" \"FTP_USER\" \"FTP_PASSWORD\" \"T\"";
            string p = Path.Combine(exePath, "VbDnld.exe");
            Process descarcare = Process.Start(p, arguments);
            string arxpath = exePath + "\\" + CeSetup;

            Asteptare f = new Asteptare(4000);  // fereastra de asteptare cat descarca VbDnld
            f.ShowDialog();
            descarcare.WaitForExit();   // fisierul se citeste numai dupa ce descarcarea s-a terminat

            FileVersionInfo ver = FileVersionInfo.GetVersionInfo(arxpath);
            string versiune = ver.ProductVersion.Trim();
            // For example, Setup.exe with product version 2.1 becomes Setup_2.1.exe; Replace is
            // case-sensitive and acts on every ".exe" in the full path.
            string dstname = arxpath.Replace(".exe", "_" + versiune.Trim() + ".exe");


            // File.Move fails when the destination exists, so an older copy of the same version is
            // deleted first.
            if (File.Exists(dstname)) File.Delete(dstname);
            File.Move(arxpath, dstname);
            if (exePath.ToLower().Contains("bin\\debug"))
            {
                mbx.Afirm("Nu poţi actualiza versiunea \"" + versiune.Trim() + "\" cât timp eşti în proiect !");
                File.Delete(dstname);
                return;
            }

            System.Windows.Forms.DialogResult aleg= System.Windows.Forms.MessageBox.Show("Este disponibilă versiunea \"" + versiune.Trim() + "\". Doriți s-o instalați?", "Instalare versiune nouă...", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (aleg == System.Windows.Forms.DialogResult.Yes)
            {
                Process.Start(dstname);
                System.Windows.Forms.Application.Exit();
            }
        }
    }
}
