using Microsoft.Win32;

namespace SylaLia
{
    public class CheckInstalled
    {
        /// <summary>
        /// Adobe Reader (AcroRd32.exe) and Acrobat (Acrobat.exe) register their path under App
        /// Paths, for the machine (64- or 32-bit view) or for the user. When none is found the
        /// user is told and false is returned.
        /// </summary>
        public static bool AdobeInstalat()
        {
            const string AppPaths = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\";
            RegistryKey[] radacini = {
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64),
                RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32),
                Registry.CurrentUser };
            foreach (RegistryKey radacina in radacini)
                foreach (string program in new[] { "AcroRd32.exe", "Acrobat.exe" })
                    using (RegistryKey cheie = radacina.OpenSubKey(AppPaths + program))
                        if (!string.IsNullOrEmpty(cheie?.GetValue("") as string))
                            return true;
            MessageBoxHelper.Afirm("Nu este instalat Adobe Reader sau Adobe Acrobat!");
            return false;
        }
    }
}
