/*
 * Static helpers for modal dialogs: Afirm shows a message form, Intreb returns a question form's
 * PasVal flag, and InLucru shows a fixed message.
 */
using System;
namespace TelviRo
{
    public class mbx
    {
        
        public static void Afirm(String TextMesaj) {
            using (var frm1 = new Afirmatie(TextMesaj))
                frm1.ShowDialog();
        }
        public static bool Intreb(String TextMesaj)
        {
            var frm1 = new Intrebare(TextMesaj);
            bool PasVal = false;
            frm1.PasVal = PasVal;
            frm1.ShowDialog();
            // PasVal starts false, so the result is false unless the form changes it.
            PasVal = frm1.PasVal;
            frm1.Dispose();
            return PasVal;
        }

        public static void InLucru()
        {
            Afirm("În lucru..");
        }

        

    }
}
