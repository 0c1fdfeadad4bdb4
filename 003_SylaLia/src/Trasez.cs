/*
 * Draws a rectangular outline on a form through a temporary Graphics object, with each line inset
 * by DistMargine from the form's outer width and height.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SylaLia
{
    public class Trasez
    {
        //Creaza un contur pe fereastra
        public static void Chenar(Form FerPictata, int GrosimeLinie, Color CuloareChenar, int DistMargine)
        {
            Graphics grp = FerPictata.CreateGraphics();

            // The pen is centred on each line, so at distance 0 about half its thickness falls
            // outside the window, for example 2 of 4 pixels.
            Pen pen = new Pen(CuloareChenar, GrosimeLinie);
            grp.DrawLine(pen, DistMargine, DistMargine, FerPictata.Width - DistMargine, DistMargine);
            grp.DrawLine(pen, DistMargine, FerPictata.Height - DistMargine, FerPictata.Width - DistMargine, FerPictata.Height - DistMargine);
            grp.DrawLine(pen, DistMargine, DistMargine, DistMargine, FerPictata.Height - DistMargine);
            grp.DrawLine(pen, FerPictata.Width - DistMargine, DistMargine, FerPictata.Width - DistMargine, FerPictata.Height - DistMargine);
            pen.Dispose();
            grp.Dispose();
        }
    }
}
