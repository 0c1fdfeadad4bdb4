using System;

namespace TelviRo
{
    public partial class SituatiiBilant
    {
        // SKELETON (issue 6)
        private bool VerficDateleAdministrator() { throw new NotImplementedException(); }

        private static void LansezPDF(string fisier) { throw new NotImplementedException(); }
    }
}
