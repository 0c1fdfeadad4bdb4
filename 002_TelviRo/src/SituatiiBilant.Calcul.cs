using System;
using System.Data;

namespace TelviRo
{
    public partial class SituatiiBilant
    {
        // SKELETON (issue 5)
        public DataTable TipBalanta(string ceBalanta, bool x) { throw new NotImplementedException(); }

        public static void SumareRanduri(DataTable tabel) { throw new NotImplementedException(); }

        public static void RanduriF30_2() { throw new NotImplementedException(); }

        public static void RanduriF40() { throw new NotImplementedException(); }
    }
}
