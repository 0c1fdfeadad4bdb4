using System;

namespace TelviRo
{
    // SKELETON (issue 6)
    public static class WriteBilant
    {
        public static void EntitatiMijlociiMari() { throw new NotImplementedException(); }
        public static void EntitatiMici() { throw new NotImplementedException(); }
        public static void EntitatiMicro() { throw new NotImplementedException(); }
    }
}
