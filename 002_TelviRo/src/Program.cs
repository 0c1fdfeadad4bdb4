/*
 * Starts the Windows Forms app with seven command-line arguments. The fifth argument is split into
 * a two-character month and a four-character year, and these go with the others into a new
 * SituatiiBilant form that runs as the main window. When the argument count is not seven, it shows
 * a message and exits, unless ftest.LaMine() returns true. In that case it jumps to a block that
 * fills the arguments from a fixed array and starts the same form.
 */
using System;
using System.Windows.Forms;

namespace TelviRo
{
    static class Program
    {
        /// <summary>
        /// Punctul de intrare principal pentru aplicaţie.
        /// </summary>
        [STAThread]
        static void Main(string[] DateBilant)
        {
            string lFirme = "";
            string lBilant = "";
            string lBilGen = "";
            string lBilDecl = "";
            string lNrLuna = "";
            string lAnul = "";
            string lforml = "";

            #region ==== PREIAU DATE DIN PARAMETRII A SAMPLA DIN RENAST_GEST ==== 
            // An empty array and any count other than seven end the same way. The ftest.LaMine()
            // check comes first, so when it returns true no message is shown.
            if (DateBilant.Length == 0)
            {
                if (ftest.LaMine()) goto wwLaMine ;
                MessageBox.Show("Nu ati stabilit corect nr. de parametri! - [" + DateBilant.Length.ToString() + "]  Nr. corect = 7 ]");
                return;
            }
            else if (DateBilant.Length != 7)
            {
                if (ftest.LaMine()) goto wwLaMine;
                MessageBox.Show("Nu ati stabilit corect nr. de parametri! - [" + DateBilant.Length.ToString() + "]  Nr. corect = 7 ]");
                return;
            }

            lFirme = DateBilant[0];
            lBilant = DateBilant[1];
            lBilGen = DateBilant[2];
            lBilDecl = DateBilant[3];
            String lAL = DateBilant[4];
            // Month is the first two characters and year the last four, so "032024" gives "03" and
            // "2024". A value shorter than four characters makes Substring throw.
            lNrLuna = lAL.Substring(0, 2);
            lAnul = lAL.Substring(lAL.Length - 4, 4);
            lforml = DateBilant[5];

            #endregion === SFARSIT DATE DIN RENAST_GEST ===============
            if (ftest.LaMine()) { };
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SituatiiBilant(lFirme, lBilant, lBilGen, lBilDecl, lNrLuna, lAnul, lforml, DateBilant[6]));

            // This return stops a normal run from falling through into the labelled block below.
            return;

        // Reached only by goto. The array fills the seven slots in the same order as the command
        // line.
        wwLaMine:

            DateBilant = new string[] { "26031477", "ZALRILIO2022", @"D:\VB\QUAMEVO\", @"D:\CALNOREX\Bilant\OBVADEX_SRL\2025\"  , "122025", "3", "35"};

            lFirme = DateBilant[0];
            lBilant = DateBilant[1];
            lBilGen = DateBilant[2];
            lBilDecl = DateBilant[3];
            String llAL = DateBilant[4];
            lNrLuna = llAL.Substring(0, 2);
            lAnul = llAL.Substring(llAL.Length - 4, 4);
            lforml = DateBilant[5];

            if (ftest.LaMine()) { };
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SituatiiBilant(lFirme, lBilant, lBilGen, lBilDecl, lNrLuna, lAnul, lforml, DateBilant[6]));


        }
    }
}
