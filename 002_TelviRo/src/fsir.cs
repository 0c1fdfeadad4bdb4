/*
 * Static helpers for strings, numbers and dates, called from the other classes: BucataSir cuts
 * error text in ImportDBF, inlist and Virgula build column lists in Fsqlite, and vid and
 * InversareChr serve ftest and the TextBox handlers in ftxt. The date helpers convert between
 * "yyyyMMdd" text, day-first text and DateTime. Several of them parse with the current culture, so
 * their results follow the machine's regional settings. Most methods catch and rethrow, so
 * exceptions still reach the caller, while IsNumber, IsDuble, IsDateTime and EmailValabil turn
 * exceptions into false.
 */
using System;
using System.Net.Mail;

namespace TelviRo
{
    static public class fsir
    {
        /// <summary>
        /// Finds both markers without regard to case but cuts from the original text, so the casing
        /// is kept. For example, ("Err (0x80004005): x", "(", "):") gives "0x80004005". A missing
        /// start or end marker gives "", and an empty end marker gives everything after the start
        /// marker.
        /// </summary>
        public static string BucataSir(string CareSir, string CuvStart, string CuvEnd)
        {
           try {
                CuvStart = CuvStart.ToLower();
                CuvEnd = CuvEnd.ToLower();
                int Start = -1;
                int End = -1;
                Start = CareSir.ToLower().IndexOf(CuvStart);
                if (Start == -1)
                {
                    return "";
                }

                Start += CuvStart.Length;

                if (String.IsNullOrEmpty(CuvEnd))
                {
                    return CareSir.Substring(Start);
                }

                // The end search starts after the start marker, so an end marker that also occurs
                // earlier in the text is not matched there.
                End = CareSir.ToLower().IndexOf(CuvEnd, Start);

                if (End == -1)
                {
                    return "";
                }

                return CareSir.Substring(Start, End - Start);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Left-pads so the text sits in the middle of NrCaractere columns; the right side is not
        /// padded. For example, "abc" with 10 gives (10-3)/2+3 = 6, so "   abc". Text already
        /// longer than NrCaractere comes back unchanged, as long as the computed width is not
        /// negative.
        /// </summary>
        public static string CentrareText(string TextDeCentrat, int NrCaractere) {
            try
            {
                return TextDeCentrat.PadLeft((NrCaractere - TextDeCentrat.Length) / 2 + TextDeCentrat.Length);
            }
            catch (Exception) { throw; }
        }

        public static Boolean vid(string Sir)
        {
            // Answers TRUE if a string expression is NULL "" or includes only white spaces
            return (String.IsNullOrEmpty(Sir) || String.IsNullOrWhiteSpace(Sir));
        }

        public static Boolean EmailValabil(string inputEmail)
        {
            try
            {
                MailAddress adr = new MailAddress(inputEmail);
                return (adr.Address == inputEmail);
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// True only for a non-empty string made of letters and digits; a space, punctuation or a
        /// sign makes it false.
        /// </summary>
        public static Boolean IsChar(string Sir)
        {
           try {
                if (String.IsNullOrEmpty(Sir)) return false;
                for (var i = 0; i < Sir.Length; i++)
                {
                    if (!Char.IsLetter(Sir[i]) && !Char.IsNumber(Sir[i])) return false;
                }
                return true;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// True as soon as any whitespace character is found; null throws.
        /// </summary>
        public static Boolean IsSpace(string Sir)
        {
           try {
                for (var i = 0; i < Sir.Length; i++)
                {
                    if (Char.IsWhiteSpace(Sir[i])) return true;
                }
                return false;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// xIsNumber and IsNumeric both use Int32.TryParse with the current culture. It accepts
        /// surrounding whitespace and a leading sign, and it rejects values outside the Int32
        /// range.
        /// </summary>
        public static Boolean xIsNumber(string Sir)
        {
           try {
                int val;
                return Int32.TryParse(Sir, out val);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Gives the same answer as xIsNumber but through the exception from int.Parse, so null and
        /// overflow give false.
        /// </summary>
        public static Boolean IsNumber(string Sir)
        {
            try
            {
                int val = int.Parse(Sir);
                return true;

            }
            catch (Exception) { return false; }
        }

        public static Boolean IsNumeric(string Sir)
        {
            try
            {
                int outputValue;
                Boolean tst = Int32.TryParse(Sir, out outputValue);

                return tst;
            }
            catch (Exception) { throw; }
        }


        /// <summary>
        /// double.Parse uses the current culture, so whether "1,5" or "1.5" passes depends on the
        /// regional settings; IsDateTime below depends on them the same way.
        /// </summary>
        public static Boolean IsDuble(string Sir)
        {
            try
            {
                double val = double.Parse(Sir);
                return true;
            }
            catch (Exception) { return false; }
        }

        public static Boolean IsDateTime(string Sirdata)
        {
            try
            {
                DateTime val = DateTime.Parse(Sirdata);
                return true;
            }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Reads a date like "05-MAR-98": the day from positions 0-1, the month letters from 3-5
        /// and a two-digit year from 7-8, giving "05.03.1998". Input shorter than 3 characters
        /// returns "01.01.9999". Lengths 3 to 8 throw when Substring runs past the end.
        /// </summary>
        public static string DataChrToData(string datachr)
        {
           String day;
            string month;
            String year;
            String monthChr;
            String data;
            try {
                if (datachr.Length < 3)
                {
                    return "01.01.9999";
                }

                // Numărul de ordine al zilei în lună
                day = datachr.Substring(0, 2);

                // Cele trei litere ale lunii care este scrisă cu majuscule
                monthChr = datachr.Substring(3, 3).ToUpper();

                // Anul primit
                String yy = datachr.Substring(7, 2);

                // Two-digit years 20 to 99 become 19xx and 00 to 19 become 20xx, so "07" gives
                // 2007 and "20" gives 1920.
                if (Between((int.Parse(yy)), 20, 99, true))
                {
                    year = "19" + yy;
                }
                else
                {
                    year = "20" + yy;
                }

                // Codul numeric al lunii obținut prin convertirea din ziua exprimată în cele trei litere
                month = "";
                // Month letters that match no case leave month empty, giving text such as
                // "05..1998".
                switch (monthChr)
                {
                    case "JAN":
                        month = "01";
                        break;
                    case "FEB":
                        month = "02";
                        break;
                    case "MAR":
                        month = "03";
                        break;
                    case "APR":
                        month = "04";
                        break;
                    case "MAY":
                        month = "05";
                        break;
                    case "JUN":
                        month = "06";
                        break;
                    case "JUL":
                        month = "07";
                        break;
                    case "AUG":
                        month = "08";
                        break;
                    case "SEP":
                        month = "09";
                        break;
                    case "OCT":
                        month = "10";
                        break;
                    case "NOV":
                        month = "11";
                        break;
                    case "DEC":
                        month = "12";
                        break;
                    default:
                        break;
                }

                data = day + "." + month + "." + year;

                return data;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Counts non-overlapping matches, because the search resumes after each whole match:
        /// "aaaa" with "aa" gives 2.
        /// </summary>
        public static int Occurs(string TextDeCautat, string CautGrupCar)
        {
            try {
                int count = 0;
                int index = 0;
                while ((index = TextDeCautat.IndexOf(CautGrupCar, index)) != -1)
                {
                    index += CautGrupCar.Length;
                    count++;
                }

                return count;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Returns the index of the first occurrence, and returns 0 both for a match at the start
        /// and for no match.
        /// </summary>
        public static int PozChar(string Sir, char car)
        {
            try {
                for (var i = 0; i < Sir.Length; i++)
                {
                    if (car == Sir[i]) return i;
                }
                return 0;
            }
            catch (Exception) { throw; }
        }

        public static DateTime StrToDate(string Sir)
        {
            try
            {
                // "d" is the short date pattern, and a null provider means the current culture, so
                // the accepted input follows the regional settings.
                DateTime dt = DateTime.ParseExact(Sir, "d", null);
                return dt;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Turns "yyyyMMdd" text into a DateTime. For example, "19981201" becomes "1998/12/01",
        /// which is split and reversed to "01/12/1998" and parsed as 1 December 1998 with the
        /// invariant culture. Blank input returns the default DateTime, 1 January of year 1.
        /// </summary>
        public static DateTime stod(string DataPrimita)
        {
            try
            {
                string format = "dd/MM/yyyy";
                string[] dArr;
                string dataBun;
                DateTime dataOut;
                if (vid(DataPrimita))
                {
                    dataOut = new DateTime();
                    return dataOut;
                }
                else
                {
                    // The first Insert needs at least 4 characters after Trim and the second needs
                    // 7, so shorter text throws.
                    DataPrimita = DataPrimita.Trim().Insert(4, "/").Insert(7, "/");
                    dArr = DataPrimita.Split('/');
                    Array.Reverse(dArr);
                    dataBun = dArr[0] + "/" + dArr[1] + "/" + dArr[2];
                    dataOut = DateTime.ParseExact(dataBun, format, System.Globalization.CultureInfo.InvariantCulture);
                    return dataOut;
                }
            }
            catch (Exception) { throw; }
        }


        public static string dtos(DateTime DataPrimita)
        {
            // Inverseaza data DateTime ex: din: ”01/12/1998” in "19981201"
            try
            {
                // The output order assumes the current culture writes short dates day first with
                // '/' or '.' as the separator, so "01.12.1998" gives "19981201".
                string stri = DataPrimita.ToShortDateString();
                var delimiterChar = stri.Contains("/") ? '/' : '.';
                string[] dArr = stri.Split(delimiterChar);
                Array.Reverse(dArr);
                string oute = dArr[0] + dArr[1] + dArr[2];
                return oute;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// When the text holds a blank masked date ("/  /" or ".  ."), datatara becomes the literal
        /// "NULL" and "" is returned. Otherwise an error text from EsteOkData is stored in meserr
        /// and returned. On success datatara is rewritten in place and "" is returned; for example,
        /// "29/12/2013" with dataRo true gives "2013-12-29".
        /// </summary>
        public static string DateRoToUs(ref string datatara, Boolean dataRo, ref string meserr)
        {
            // returneaza in datatara data formatata pentru access /sqlserver
            // data format dd/mm/yyy (romaneasca) transforma in mda = mm/dd/yyyy
            // sau yyyy-dd-mm samd
            // mda dacă este true e romaneasca
            String format;
            if (datatara.Trim().Contains("/  /") || datatara.Trim().Contains(".  .")) {
                datatara = "NULL";
                return "";
            }
            
            try
            {
                meserr = EsteOkData(datatara);
                if (!fsir.vid(meserr))
                {
                    return meserr;
                }

                if (dataRo == false)
                {
                    format = "MM/dd/yyyy";
                }
                else
                {
                    format = "yyyy-MM-dd";
                }

                DateTime currentDate = DateTime.ParseExact(datatara, "dd/MM/yyyy", new System.Globalization.CultureInfo("ro-RO"));         // date is "29/12/2013" or dd/mm/yyyy
                datatara = currentDate.ToString(format, System.Globalization.CultureInfo.InvariantCulture);    // result is "12/29/2013" or mm/dd/yyyy
                return "";
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Returns "" when the text matches "dd/MM/yyyy" exactly, and "Dată incorectă!" otherwise.
        /// In the format, '/' stands for the ro-RO date separator, not a literal slash.
        /// </summary>
        public static string EsteOkData(string StringData)
        {
            // Verifica daca data inceputa in DataRo este formatata corect 

             try {
                string EsteOkData = "";
                DateTime parsedDate;

                if(DateTime.TryParseExact(StringData,
                                   "dd/MM/yyyy",
                                   new System.Globalization.CultureInfo("ro-RO"),
                                   System.Globalization.DateTimeStyles.None,
                                   out parsedDate))
                {
                    EsteOkData = "";
                }
                else
                {
                    EsteOkData = "Dată incorectă!";   
                }

                return EsteOkData;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Returns 0 for null, empty, non-numeric or out-of-range text, because int.Parse runs only
        /// after xIsNumber succeeds.
        /// </summary>
        public static int StrToInt(string Sir)
        {
           try {
                int Numar = 0;
                if (!String.IsNullOrEmpty(Sir))
                {
                    if (xIsNumber(Sir)) {
                        Numar = int.Parse(Sir);
                }
                }
                return Numar;
            }
            catch (Exception) { throw; }
        }

        public static double StrToFloat(string Sir)
        {
            try {
                double dblVal = 0;
                try
                {
                    dblVal = Convert.ToDouble(Sir);
                }
                catch (Exception)
                {
                    return dblVal;
                }

                return dblVal;
            }
            catch (Exception) { throw; }
        }

        public static string FloatToStr(float Real)
        {
            try {
                string OutString = (Real).ToString();

                return OutString;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// A count of zero or less gives "".
        /// </summary>
        public static string Replicate(string SirA, int Nr)
        {
            try {
                string Rez = "";
                for (int i = 0; i < Nr; i++)
                {
                    Rez = Rez + SirA;
                }
                return Rez;
            }
            catch (Exception) { throw; }

        }

        /// <summary>
        /// Builds a copy with every chrA replaced by chrB.
        /// </summary>
        public static string StrTran(string SirA, Char chrA, Char chrB)
        {
            try {
                string Rez = "";
                for (var i = 0; i < SirA.Length; i++)
                {
                    if (SirA[i] == chrA) Rez = Rez + chrB.ToString();
                    else Rez = Rez + SirA[i].ToString();
                }
                return Rez;
            }
            catch (Exception) { throw; }

        }

      
        
        /// <summary>
        /// Extension method on int. With inclusive set, the bounds count: Between(20, 20, 99) is
        /// true, but it is false with inclusive false.
        /// </summary>
        public static bool Between(this int num, int min, int max, bool inclusive = true)
        {
            try
            {
                return inclusive
                  ? min <= num && num <= max
                  : min < num && num < max;
            }
            catch (Exception) { throw; }
        }
        
        public static bool BetweenD(this double num, double min, double max, bool inclusive = true)
        {
            try
            {
                return inclusive
                  ? min <= num && num <= max
                  : min < num && num < max;
            }
            catch (Exception) { throw; }


        }

        public static string Inversat(string Sir)
        {
           try {
                string Rez = "";
                for (var i = Sir.Length - 1; i >= 0; i--)
                {
                    Rez = Rez + Sir[i];
                }
                return Rez;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Items are compared exactly, case-sensitive and untrimmed, so "b" is not found in "a, b".
        /// An empty list holds the single item "", which matches only an empty SirCautat.
        /// </summary>
        public static Boolean inlist(string SirCautat, String ListaDeCautare)
        {
            // Se cauta SirCautat in lista de cautare separate prin ,
            // Returneaza True sau False 
           
            try
            {
                string[] ArrStrings = ListaDeCautare.Split(',');

                foreach (string s in ArrStrings)
                {
                    if (SirCautat == s)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception) { throw; }
        }

        public static string ReadCimp(string Cimp, string Valori)
        {
            return "";
        }

        /// <summary>
        /// Returns the separator only when expresie already has content. Callers can therefore
        /// write list += Virgula(list, ",") + item: the first item gets no comma and later ones do.
        /// </summary>
        public static string Virgula(string expresie, string caracter)
        {
            try
            {
                if (!vid(expresie))
                {
                    return caracter;
                }
                else
                {
                    return "";
                }
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Reverses the first n characters, where n is the trimmed length. So "ab " gives "ba",
        /// while leading whitespace shifts the window and " ab" gives "a ".
        /// </summary>
        public static string InversareChr(string CEEXPR)
        {
            // Invesreaza continutul unui sir de caractere

        try {
                int length = CEEXPR.Trim().Length;
                string outE = "";
                for (var i = 1; i <= length; i++)
                {
                    outE += CEEXPR.Substring(length - i, 1);
                }
                return outE;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Measures text width in pixels. The text is drawn into a 32x1 bitmap so that it ends near
        /// the right edge, and row 0 crosses the middle of the glyphs. fontSize starts at the
        /// MeasureString width and loses one for each column scanned from the right, up to and
        /// including the first non-white column.
        /// </summary>
        public static int MasorLungimeSir(System.Drawing.Graphics graphics, string text, System.Drawing.Font font)
        {
            try {
                System.Drawing.Bitmap b = new System.Drawing.Bitmap(32, 1, graphics);
                System.Drawing.SizeF strSize = graphics.MeasureString(text, font);
                System.Drawing.Graphics gfx = System.Drawing.Graphics.FromImage(b);

            int fontSize = (int)strSize.Width;
            if (gfx != null) {
                gfx.Clear(System.Drawing.Color.White);
                gfx.DrawString(text + "|", font, System.Drawing.Brushes.Black, 32 - fontSize, (-font.Height / 2));
                for (int i = 31; i >= 0; --i)
                {
                    --fontSize;
                    if (b.GetPixel(i, 0).R != 255) {  break; }
                }
            }
            gfx.Dispose();
            b.Dispose();
            return fontSize;
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Returns the size from GDI text rendering, which can differ from the
        /// Graphics.MeasureString width used by MasorLungimeSir.
        /// </summary>
        public static System.Drawing.Size MasorLungimeTxt(string text, System.Drawing.Font font)
        {
            try {
                System.Drawing.Size sz = System.Windows.Forms.TextRenderer.MeasureText(text, font);
                return sz;
            }
            catch (Exception) { throw; }
        }

    }
}
