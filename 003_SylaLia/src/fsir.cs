using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SylaLia {
    public static class fsir {

        /// <summary>
        /// Returns the substring of CareSir, begining right after CuvStart char-phrase and ending right before CuvEnd char-phrase
        /// <para>Usage: user_name = BucataSir(connectionString, "User=", "password"</para>
        /// </summary>
        public static string BucataSir(string CareSir, string CuvStart, string CuvEnd) {
            CuvStart = CuvStart.ToLower();
            CuvEnd = CuvEnd.ToLower();
            int Start = -1;
            int Fin = -1;
            // Both markers are matched without case, but the returned piece keeps the case of
            // CareSir. An empty CuvEnd returns everything after CuvStart.
            Start = CareSir.ToLower().IndexOf(CuvStart);
            if (Start == -1) return "";
            Start += CuvStart.Length;
            if (string.IsNullOrEmpty(CuvEnd)) return CareSir.Substring(Start);
            // The end marker is searched only after the start marker. If it is missing, the result
            // is "", not the rest of the string.
            Fin = CareSir.ToLower().IndexOf(CuvEnd, Start);
            if (Fin == -1)
                return "";
            else
                return CareSir.Substring(Start, Fin - Start);
        }

        public static string CentrareText(string TextDeCentrat, int NrCaractere, char ChrUmplere) {
            // Any odd leftover padding goes to the right. For example, "ab" in 5 with '*' pads
            // left to 3 ("*ab") and right to 5 ("*ab**").
            string TextUmplut = TextDeCentrat.PadLeft(((NrCaractere - TextDeCentrat.Length) / 2) + TextDeCentrat.Length, ChrUmplere).PadRight(NrCaractere, ChrUmplere);
            return TextUmplut;
        }

        /// <summary>
        /// Verify if the string's length is 0, or if it is null
        /// <para><span style='color:blue'>'ƒ' - returneaza TRUE acolo unde Sir =null, Sir= " ", Sir=  ""  si acolo DOAR unde sunt Spatii (albe) multiple in "Sir"=  "  "</span></para>
        /// </summary>
        public static bool vid(string Sir) => String.IsNullOrEmpty(Sir) || String.IsNullOrWhiteSpace(Sir);

        /// <summary>
        /// <para><span style='color:pink'>'ƒ' - it checks if string contains only digits and letters</span></para>
        /// <para>returns false if null or empty</para>
        /// </summary>
        public static bool IsChar(string Sir) {
            if (String.IsNullOrEmpty(Sir))
                return false;
            for (int i = 0; i < Sir.Length; i++) {
                if (!char.IsLetter(Sir[i]) && !char.IsNumber(Sir[i]))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// <para><span style='color:gold'>ƒ - returns TRUE if the string contains at least one space</span></para>
        /// </summary>
        public static bool IsSpace(string Sir) {
            for (int i = 0; i < Sir.Length; i++) {
                if (char.IsWhiteSpace(Sir[i]))
                    return true;
            }
            return false;
        }


        /// <summary>
        /// <para><span style='color:orange'>ƒ - returneaza TRUE pentru Sir cu orice nr. de Cifre. Ex 121232789 (9 cifre) -> TRUE</span></para>
        /// </summary>
        public static bool xIsNumber(string Sir) {
            int myInt;
            // Accepts a sign and surrounding spaces, and rejects values beyond the int range, so a
            // 10-digit number like 9999999999 gives false.
            bool isNumeric = int.TryParse(Sir, out myInt);
            return isNumeric;
        }

        /// <summary>
        /// Returns true if the char-phrase is integer
        /// </summary>
        public static bool IsNumber(string Sir) {
            try {
                int.Parse(Sir);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }
        /// <summary>
        /// Returns true if the char-phrase can be converted to integer
        /// </summary>
        /// <param name="Sir"></param>
        /// <returns></returns>
        public static bool IsNumeric(string Sir) {
            int myInt;
            bool isNumeric = int.TryParse(Sir, out myInt);
            return isNumeric;
        }

        /// <summary>
        /// Returns true if the char-phrase is a double
        /// </summary>
        public static bool IsDuble(string Sir) {
            try {
                double.Parse(Sir);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }
        public static bool IsDateTime(string Sirdata) {
            try {
                DateTime.Parse(Sirdata);
                return true;
            }
            catch (Exception) {
                return false;
            }
        }

        public static string DataChrToData(string datachr) {

            // Expects the layout "dd-MMM-yy", for example "05-JAN-98" giving "05.01.1998". Strings
            // shorter than that give the default date.
            if (datachr.Length < 9) {
                return "01.01.9999";
            }

            string ziChar = datachr.Substring(0, 2);
            string lunaChar = datachr.Substring(3, 3).ToUpper();
            string anChar = datachr.Substring(7, 2);
            // A two-digit year from 20 to 99 maps to 19xx and one from 00 to 19 maps to 20xx, so
            // "19" gives 2019 and "20" gives 1920.
            string anNumere = ((int.Parse(anChar).Between(20, 99, true)) ? "19" : "20") + anChar;
            string lunaNumere = "";
            // An unknown month abbreviation leaves the month empty, for example "05..1998".
            switch (lunaChar) {
                case "JAN":
                    lunaNumere = "01";
                    break;
                case "FEB":
                    lunaNumere = "02";
                    break;
                case "MAR":
                    lunaNumere = "03";
                    break;
                case "APR":
                    lunaNumere = "04";
                    break;
                case "MAY":
                    lunaNumere = "05";
                    break;
                case "JUN":
                    lunaNumere = "06";
                    break;
                case "JUL":
                    lunaNumere = "07";
                    break;
                case "AUG":
                    lunaNumere = "08";
                    break;
                case "SEP":
                    lunaNumere = "09";
                    break;
                case "OCT":
                    lunaNumere = "10";
                    break;
                case "NOV":
                    lunaNumere = "11";
                    break;
                case "DEC":
                    lunaNumere = "12";
                    break;
            }
            return ziChar + "." + lunaNumere + "." + anNumere;
        }

        /// <summary>
        /// It returns the number of occurance of GrupCar in TextDeCautat
        /// </summary>
        /// <param name="TextDeCautat"></param>
        /// <param name="CautGrupCar"></param>
        /// <returns></returns>
        public static int Occurs(string TextDeCautat, string CautGrupCar) {
            int Numar = 0;
            int i = 0;
            while (CautGrupCar.Length > 0 && (i = TextDeCautat.IndexOf(CautGrupCar, i)) != -1) {
                // Matches do not overlap: "aaaa" holds "aa" twice, not three times. An empty
                // CautGrupCar occurs 0 times.
                i += CautGrupCar.Length;
                Numar++;
            }
            return Numar;
        }

        /// <summary>
        /// Returns the position of a char in a string
        /// </summary>
        /// <param name="Sir"></param>
        /// <param name="car"></param>
        /// <returns></returns>
        public static int PozChar(string Sir, char car) {
            for (int i = 0; i < Sir.Length; i++) {
                if (car == Sir[i]) return i;
            }
            // Returns -1 when car is absent, as IndexOf does.
            return -1;
        }

        /// <summary>
        /// Converts the string (date in char-phrase) to the date format
        /// </summary>
        /// <param name="Sir"></param>
        /// <returns></returns>
        public static DateTime StrToDate(string Sir) {
            // The "d" pattern with a null provider uses the current culture's short date, which is
            // "dd.MM.yyyy" once SetariRegionale has run.
            DateTime Dest = DateTime.ParseExact(Sir, "d", null);
            return Dest;
        }

        public static DateTime stod(string DataPrimita) {
            string Formatul = "dd/MM/yyyy";
            if (vid(DataPrimita)) return new DateTime();
            // Input is "yyyyMMdd". For example, "20141231" becomes "2014/12/31", which is split
            // and reversed to "31/12/2014".
            DataPrimita = DataPrimita.Trim().Insert(4, "/").Insert(7, "/");
            string[] Timp = DataPrimita.Split('/');
            Array.Reverse(Timp);
            string notastring = Timp[0] + "/" + Timp[1] + "/" + Timp[2];
            return DateTime.ParseExact(notastring, Formatul, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converteste DataTime in string fara separatori, in ordine inversata (aaaallzz)
        /// </summary>
        /// <param name="DataPrimita"></param>
        /// <returns></returns>
        public static string dtos(DateTime DataPrimita) {
            string DataString = DataPrimita.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);
            // The day-first date "31/12/2014" becomes "20141231", whatever the current culture.
            char separator = (DataString.Contains('/')) ? '/' : '.';
            string[] Timp = DataString.Split(separator);
            Array.Reverse(Timp);
            string notastring = Timp[0] + Timp[1] + Timp[2];
            return notastring;
        }

        /// <summary>
        /// Converteste DataTime in string
        /// </summary>
        /// <param name="Data"></param>
        /// <returns></returns>
        public static string DateToStr(DateTime Data) {
            string Dest = Data.ToString();
            return Dest;
        }


        /// <summary>
        /// Converteste data in string compatibil cu SQL serverul, in formatul "2014-12-31"
        /// </summary>
        /// <param name="datatara">Se da data cu separatia ZZ/LL/AAAA</param>
        /// <param name="dataRo">Ignorat; se foloseste formatul AAAA-LL-ZZ</param>
        /// <param name="meserr">Intoarce mesaj eroare in cazul in care data trimisa este incorecta</param>
        /// <returns></returns>
        public static string DateRoToUs(ref string datatara, bool dataRo, ref string meserr) {
            dataRo = true;
            // An empty masked date such as "  /  /" turns datatara into the literal NULL for SQL,
            // and returns no error.
            if (datatara.Trim().Contains("/  /") || datatara.Trim().Contains(".  ."))
                {datatara = "NULL"; return ""; }
            meserr = EsteOkData(datatara);
            if (!vid(meserr)) return meserr;
            string formatul;
            if (!dataRo)
                formatul = "MM/dd/yyyy";
            else
                formatul = "yyyy-MM-dd";
            // Parsed with the day-first formats that EsteOkData checks, whatever the current culture.
            DateTime NeConvertat = DateTime.ParseExact(datatara, new[] { "dd/MM/yyyy", "dd.MM.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            datatara = NeConvertat.ToString(formatul);
            return "";
        }
        /// <summary>
        /// Returns error message if data is incorrect in format zz/ll/yyyy
        /// </summary>
        /// <param name="StringData"></param>
        /// <returns></returns>
        public static string EsteOkData(string StringData) {
            string EsteCorectaData = "";
            DateTime dateValue;
            // Day-first, with '/' or with the ro-RO '.' between the parts.
            EsteCorectaData = (DateTime.TryParseExact(
               StringData,
               new[] { "dd/MM/yyyy", "dd.MM.yyyy" },
               CultureInfo.InvariantCulture,
               System.Globalization.DateTimeStyles.None,
               out dateValue)) ? "" : "Dată incorectă!";
            return EsteCorectaData;
        }

        /// <summary>
        /// Converteste un string de cifre in Intreg
        /// </summary>
        /// <param name="Sir"></param>
        /// <returns></returns>
        public static int StrToInt(string Sir) {
            int Dest = 0;
            if (!string.IsNullOrEmpty(Sir) && xIsNumber(Sir))
                Dest = int.Parse(Sir);
            return Dest;
        }

        public static string IntToStr(int Intreg) {
            string Dest = Intreg.ToString();
            return Dest;
        }

        public static double StrToFloat(string Sir) {
            double Dest = 0;
            try {
                Dest = Convert.ToDouble(Sir);
            }
            catch (Exception) {
                return Dest;
            }
            return Dest;
        }
        public static string FloatToStr(float Real) {
            string Dest = Real.ToString();
            return Dest;
        }

        public static string Replicate(string SirA, int Nr) {
            string Dest = "";
            for (int i = 0; i < Nr; i++) {
                Dest += SirA;
            }
            return Dest;
        }

        public static string StrTran(string SirA, char chrA, char chrB) {
            string Dest = "";
            for (int i = 0; i < SirA.Length; i++) {
                if (SirA[i] == chrA) Dest += chrB.ToString();
                else
                    Dest += SirA[i].ToString();
            }
            return Dest;
        }


        /// <summary>
        /// Checks if an integer value falls between a range of low and high values.
        /// </summary>
        /// <param name="num">This value</param>
        /// <param name="min">Low end of range</param>
        /// <param name="max">High end of range</param>
        /// <param name="inclusive">Is inclusive of range?</param>
        /// <returns>True if between low and high, false otherwise</returns>
        public static bool Between(this int num, int min, int max, bool inclusive= true) => inclusive ? min <= num && num <= max : min < num && num < max;

            public static bool BetweenD(this double num, double min, double max, bool inclusive = true) => inclusive ? min <= num && num <= max : min < num && num < max;

        /// <summary>
        /// Echivalenta functiei REVERSE() din FOXPRO
        /// </summary>
        /// <param name="Sir"></param>
        /// <returns></returns>
        public static string Inversat(string Sir) {
            string Dest = "";
            for (int i = Sir.Length - 1; i >= 0; i--) {
                Dest += Sir[i];
            }
            return Dest;
        }

        /// <summary>
        /// returns True if SirCautat exists in the string ListaDeCautare
        /// </summary>
        /// <param name="SirCautat"></param>
        /// <param name="ListaDeCautare"></param>
        /// <returns></returns>
        public static bool inlist(string SirCautat, string ListaDeCautare) {
            // Entries are compared exactly and case-sensitively, so "a, b" holds " b", not "b".
            string[] LInd = ListaDeCautare.Split(',');
            foreach (string nn in LInd) {
                if (SirCautat == nn)
                    return true;
            }
            return false;
        }


        public static string ReadCimp(string Cimp, string Valori) {
            return "";
        }



        /// <summary>
        /// Pune "," in procedura de create sql
        /// </summary>
        /// <param name="expresie"></param>
        /// <param name="caracter"></param>
        /// <returns></returns>
        public static string Virgula(string expresie, string caracter) {
            
                if (!vid(expresie))
                    return caracter;
            return "";
        }

        /// <summary>
        /// Inverseaza ordinea caracterelor din sir
        /// </summary>
        /// <param name="CEEXPR"></param>
        /// <returns></returns>
        public static string InversareChr(string CEEXPR) {
            // The text is reversed without its leading and trailing spaces: " ab " gives "ba".
            CEEXPR = CEEXPR.Trim();
            int lungime = CEEXPR.Length;
            string tmp = "";
            for (int i = 1; i <= lungime; i++) {
                tmp = tmp + CEEXPR.Substring((lungime - i), 1);
            }
            return tmp;
        }

        /// <summary>
        /// Calculeaza lungimea maxima a unui sir afisat la rand in functie de fontul utilizat
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static int MasorLungimeSir(Graphics graphics, string text, Font font) {
            Bitmap measureBitmap = new Bitmap(32, 1, graphics);
            SizeF bitmapNewSize = graphics.MeasureString(text, font);
            Graphics measureGraphics = Graphics.FromImage(measureBitmap);
            int masuredWidth = (int)bitmapNewSize.Width;

            if (measureGraphics != null) {
                measureGraphics.Clear(Color.White);
                // Draws the text plus a bar right-aligned into a 32px strip. The loop then moves
                // in from the right past white pixels and takes 1 off the measured width for each
                // column it steps.
                measureGraphics.DrawString(text + "|", font, Brushes.Black, 32 - masuredWidth, -font.Height / 2);
                for (int i = 31; i >= 0; i--) {
                    masuredWidth -= 1;
                    if (!(measureBitmap.GetPixel(i, 0).R == 255))
                        break;
                }
                measureGraphics.Dispose();
            }
            measureBitmap.Dispose();
            return masuredWidth;
        }

        public static Size MasorLungimeTxt(string text, Font font) {
            Size sz = TextRenderer.MeasureText(text, font);
            return sz;

        }

    }
}
