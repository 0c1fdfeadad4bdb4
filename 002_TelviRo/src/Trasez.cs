using System.Drawing;
using System.Windows.Forms;

namespace TelviRo
{
    /// <summary>
    /// Static drawing helpers for forms.
    /// </summary>
    public class Trasez
    {
        /// <summary>
        /// Draws one pass only. Whatever is drawn through CreateGraphics is lost on the next
        /// repaint, so call it again from Paint to keep the border.
        /// </summary>
        public static void Chenar(Form FerPictata, int GrosimeLinie, Color CuloareChenar, int DistMargine)
        //     grosimea liniei de contur;   culoarea liniilor;   distanta pana la margini
        //     deseneaza un chenar pe fereastra
        {
            Graphics desen = FerPictata.CreateGraphics();
            Pen creion = new Pen(CuloareChenar, GrosimeLinie);
            // The lines run inside the client area (ClientSize, without the window frame).
            desen.DrawLine(creion, DistMargine, DistMargine, FerPictata.ClientSize.Width - DistMargine, DistMargine);  // top line
            desen.DrawLine(creion, DistMargine, FerPictata.ClientSize.Height - DistMargine
                , FerPictata.ClientSize.Width - DistMargine, FerPictata.ClientSize.Height - DistMargine); //bottom line
            desen.DrawLine(creion, DistMargine, DistMargine      //LEFT LINE
                , DistMargine, FerPictata.ClientSize.Height - DistMargine);
            desen.DrawLine(creion, FerPictata.ClientSize.Width - DistMargine, DistMargine      //RIGHT LINE
                , FerPictata.ClientSize.Width - DistMargine, FerPictata.ClientSize.Height - DistMargine);
            creion.Dispose();
            desen.Dispose();

        }
    }
}
