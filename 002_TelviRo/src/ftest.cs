/*
 * Checks for Romanian identifiers and for the run location. It extracts the digits of a fiscal
 * code and runs check-digit tests for CIF values and 13-digit CNP values. Both tests multiply
 * digits by fixed weights and compare a remainder modulo 11 with the last digit.
 */
using System;
using System.IO;
using System.Linq;

namespace TelviRo
{
    public class ftest
    {
        /// <summary>
        /// True when the current directory path contains "BIN\DEBUG" in any case, as when running
        /// from a Debug build folder.
        /// </summary>
        public static Boolean LaMine()
        {
            try
            {
                if (Directory.GetCurrentDirectory().ToUpper().Contains("BIN\\DEBUG"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Keeps only the digit characters. Blank input gives "" when CH is set and "0" otherwise.
        /// </summary>
        public static string MKFiscal(string FACCODF, Boolean CH)
        {
           try {
                if (fsir.vid(FACCODF))
                {
                    if (CH) return "";
                    return "0";
                }

                string CodFis = "";
                for (var i = 0; i < FACCODF.Length; i++)
                {
                    if (Char.IsNumber(FACCODF[i]))
                    {
                        CodFis = CodFis + FACCODF[i].ToString();
                    }
                }
                return CodFis;
            }
            catch (Exception) { throw; }

        }

        /// <summary>
        /// Only the digits of CodulFiscal count. With FaraIntrebare false, a failure asks whether
        /// to continue and the answer decides. With it true, a failure returns false, with a
        /// message for a wrong check digit when CuAnunt is set. A code with no digits pads to all
        /// zeros and passes.
        /// </summary>
        public static Boolean TestCIF(string CodulFiscal, Boolean FaraIntrebare, Boolean CuAnunt)
        {
            // in:  CODULFISCAL - Cod Fiscal
            //      FaraIntrebare - daca sunt intrebari la eventuale erori
            // out: true true daca CIF-ul este valid,
            //      false in caz contrar.

            try
            {
                int cifLen = CodulFiscal.Trim().Length;
                string cifPur = new string(CodulFiscal.Where(c => char.IsDigit(c)).ToArray());

                if (cifPur.Trim().Length > 10)
                {
                    if (!FaraIntrebare)
                    {
                        if (!mbx.Intreb("CIF eronat: are mai mult de 10 cifre!\rContinuati?"))
                        {
                            return false;
                        }
                    }
                    else return false;
                }

                /* se completeaza si se umple cu zerouri */

                string przs = "753217532";

                /* se invereseaza */
                string przi = fsir.InversareChr(przs);

                // For example, "123" gives temp "0000000123", c10 = 3 and NrCif "000000012". Both
                // strings are reversed, so digit k of NrCif still pairs with digit k of
                // "753217532": 1*3 + 2*2 = 7, and (7*10) % 11 = 4, which differs from 3. After
                // continuing past the 10-digit warning, temp is longer than 10 characters, c10 is
                // its last digit and NrCif its first nine.
                string temp = cifPur.PadLeft(10, '0');

                int c10 = int.Parse(temp.Substring(temp.Length - 1, 1));
                string NrCif = temp.Substring(0, 9);
                string NrCifInv = fsir.InversareChr(NrCif);

                int sum = 0, act, prz = 0;
                int i;
                for (i = 0; i <= 8; i++)
                {
                    act = int.Parse(NrCifInv.Substring(i, 1));
                    prz = int.Parse(przi.Substring(i, 1));
                    sum += act * prz;
                }

                // A remainder of 10 counts as check digit 0.
                int c1 = (sum * 10) % 11;
                if (c1 == 10)
                {
                    c1 = 0;
                }

                if (c10 != c1)
                {
                    if (!FaraIntrebare)
                    {
                        if (!mbx.Intreb("CIF eronat: (structura eronatã)!\rContinuati?"))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (CuAnunt)
                        {
                            mbx.Afirm("Cod fiscal eronat!");
                        }
                        return false;
                    }
                }
                return true;
            }
            catch (Exception) { throw; }
           
        }

        /// <summary>
        /// Needs 13 characters after Trim, and a non-digit among them makes int.Parse throw instead
        /// of returning false. The first twelve digits are weighted 2,7,9,1,4,6,3,5,8,2,7,9, summed
        /// and taken modulo 11. The thirteenth digit must equal that remainder, or be 1 when the
        /// remainder is 10.
        /// </summary>
        public static Boolean VerificCNP(string CODCNP)
        {
            try
            {
                if (fsir.vid(CODCNP))
                {
                    return false;
                }

                if (CODCNP.Trim().Length != 13)
                {
                    return false;
                }

                int[] cifrevalCNP = new int[13];

                for (var i = 0; i <= 12; i++)
                {
                    cifrevalCNP[i] = int.Parse(CODCNP.Trim().Substring(i, 1));
                }

                int spcif = (cifrevalCNP[0] * 2 + cifrevalCNP[1] * 7 + cifrevalCNP[2] * 9 + cifrevalCNP[3] + cifrevalCNP[4] * 4 + cifrevalCNP[5] * 6 + cifrevalCNP[6] * 3 + cifrevalCNP[7] * 5 + cifrevalCNP[8] * 8 + cifrevalCNP[9] * 2 + cifrevalCNP[10] * 7 + cifrevalCNP[11] * 9) % 11;

                if ((spcif == 10 && cifrevalCNP[12] == 1) || spcif == cifrevalCNP[12])
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception) { throw; }
        }

    }
}
