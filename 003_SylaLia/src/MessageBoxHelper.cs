/*
 * Static wrappers that show the Afirmatie and Intrebare forms modally and dispose them afterwards;
 * Intreb returns true only when Da closed the question.
 */
namespace SylaLia
{

    public class MessageBoxHelper
    {
        // Afirm
        public static void Afirm(string TextMesaj)
        {
            Afirmatie frmafi = new Afirmatie(TextMesaj);
            frmafi.ShowDialog();
            frmafi.Dispose();
        }
        // Intreb
        public static bool Intreb(string TextMesaj)
        {
            Intrebare intr = new Intrebare(TextMesaj);
            bool PasVal = false;
            intr.PasVal = PasVal;
            intr.ShowDialog();
            PasVal = intr.PasVal;
            intr.Dispose();
            return PasVal;
        }
    }
}
