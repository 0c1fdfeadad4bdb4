using System;

namespace TelviRo
{
    public partial class SituatiiBilant
    {
        // SKELETON (issue 4)
        private void SituatiiBilant_Load(object sender, EventArgs e) { }

        public void PregatescBazaDate(bool bazaNoua) { throw new NotImplementedException(); }

        private void SalvareBilant() { throw new NotImplementedException(); }
    }
}
