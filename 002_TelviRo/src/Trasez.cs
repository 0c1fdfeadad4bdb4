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
            // The Graphics and Pen are never disposed here.
            Graphics desen = FerPictata.CreateGraphics();
            Pen creion = new Pen(CuloareChenar, GrosimeLinie);
            // Width and Height include the window frame. With DistMargine 10 on a 400-wide form,
            // the line runs from x 10 to x 390 in client coordinates, so the right and bottom
            // edges may fall under the frame.
            desen.DrawLine(creion, DistMargine, DistMargine, FerPictata.Width - DistMargine, DistMargine);  // top line
            desen.DrawLine(creion, DistMargine, FerPictata.Height - DistMargine
                , FerPictata.Width - DistMargine, FerPictata.Height - DistMargine); //bottom line
            desen.DrawLine(creion, DistMargine, DistMargine      //LEFT LINE
                , DistMargine, FerPictata.Height - DistMargine);
            desen.DrawLine(creion, FerPictata.Width - DistMargine, DistMargine      //RIGHT LINE
                , FerPictata.Width - DistMargine, FerPictata.Height - DistMargine);

        }
    }
}
