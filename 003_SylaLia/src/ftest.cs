/*
 * Returns true when the current working directory path contains "DEBUG", in any letter case.
 */
using System;
using System.IO;
using System.Linq;

namespace SylaLia {
    public class ftest {
        public static bool LaMine() {
            string nume = Directory.GetCurrentDirectory();
            if (nume.ToUpper().Contains("DEBUG"))
                return true;
            return false;
        }
    }
}
