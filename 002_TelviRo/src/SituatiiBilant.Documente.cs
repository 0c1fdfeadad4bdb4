using System;

namespace TelviRo
{
    public partial class SituatiiBilant
    {
        /// <summary>
        /// The check before the export: the administrator's name, the preparer's name and, for a
        /// CECCAR member (quality 21 or 22), the CECCAR number must be filled in. Otherwise it says
        /// what is missing and returns false; the caller then focuses NumeAdmin.
        /// </summary>
        private bool VerficDateleAdministrator()
        {
            string lipsa = "";
            int calitate = Convert.ToInt32(cbCalitateIntocmit.SelectedValue);
            if (fsir.vid(NumeAdmin.Text))
                lipsa = "numele administratorului";
            else if (fsir.vid(NumeIntoc.Text))
                lipsa = "numele persoanei care a intocmit situatiile financiare";
            else if ((calitate == 21 || calitate == 22) && fsir.vid(Ceccar.Text))
                lipsa = "numarul de membru CECCAR";
            if (lipsa == "")
                return true;
            mbx.Afirm("Completati " + lipsa + " !");
            return false;
        }

        /// <summary>
        /// Opens a produced document with the program associated with its type, through Explorer.
        /// </summary>
        private static void LansezPDF(string fisier)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer.exe", fisier);
            }
            catch (Exception ex)
            {
                Erori.FErr(ex, true);
            }
        }
    }
}
