// Stand-in for the table engine of the Visual FoxPro OLE DB provider: reads .dbf tables (dBASE III / FoxPro / Visual FoxPro) and runs simple SELECTs over them.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class DbfTable
    {
        static readonly Regex SelectSql = new Regex(
            @"^\s*select\s+(?<cols>.+?)\s+from\s+(?<table>[^\s;]+)(?:\s+where\s+(?<where>.+?))?\s*;?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        const string Cond = @"\s*(?<col>\w+)\s*(?<op>==|=|<>|!=|#)\s*(?<val>'[^']*'|""[^""]*""|[-+]?\d+(?:\.\d+)?|\.[tTfF]\.)\s*";
        static readonly Regex WhereSql = new Regex("^" + Cond + "(?:and" + Cond + ")*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Runs SELECT * | col, ... FROM table [WHERE col = value [AND col = value ...]] (= == <> != #;
        /// values 'text', "text", numbers, .T., .F.) over folder/table.dbf. Text compares ignore case
        /// and trailing blanks; a null value matches nothing. Deleted records are left out.
        /// </summary>
        public static DataTable Select(string folder, string sql)
        {
            Match m = SelectSql.Match(sql ?? "");
            Match w = m.Success && m.Groups["where"].Success ? WhereSql.Match(m.Groups["where"].Value) : null;
            // Errors here are plain .NET exceptions: NotSupportedException for an unsupported
            // statement, FileNotFoundException for a missing table, ArgumentException for an
            // unknown column. The real provider reports all of these as an OleDbException.
            if (!m.Success || (w != null && !w.Success))
                throw new NotSupportedException("The DBF stand-in for the VFP OLE DB provider runs only "
                    + "SELECT * | col, ... FROM table [WHERE col = value [AND ...]]: " + sql);

            string table = m.Groups["table"].Value;
            if (!table.EndsWith(".dbf", StringComparison.OrdinalIgnoreCase))
                table += ".dbf";
            string file = FindPath(Path.Combine(folder, table.Replace('\\', Path.DirectorySeparatorChar)), false);
            if (file == null)
                throw new FileNotFoundException("File '" + table.ToLowerInvariant() + "' does not exist.", table);
            DataTable all = Read(file);

            var rows = new List<DataRow>();
            foreach (DataRow row in all.Rows)
            {
                bool keep = true;
                for (int i = 0; w != null && keep && i < w.Groups["col"].Captures.Count; i++)
                {
                    DataColumn col = Column(all, w.Groups["col"].Captures[i].Value);
                    string op = w.Groups["op"].Captures[i].Value;
                    bool eq = Matches(row[col], w.Groups["val"].Captures[i].Value);
                    keep = row[col] != DBNull.Value && (op == "=" || op == "==" ? eq : !eq);
                }
                if (keep)
                    rows.Add(row);
            }

            string cols = m.Groups["cols"].Value.Trim();
            var picked = new List<DataColumn>();
            if (cols == "*")
                foreach (DataColumn c in all.Columns) picked.Add(c);
            else
                foreach (string name in cols.Split(','))
                    picked.Add(Column(all, name.Trim()));

            var result = new DataTable(all.TableName);
            foreach (DataColumn c in picked)
                result.Columns.Add(c.ColumnName, c.DataType);
            foreach (DataRow row in rows)
            {
                object[] values = new object[picked.Count];
                for (int i = 0; i < picked.Count; i++)
                    values[i] = row[picked[i]];
                result.Rows.Add(values);
            }
            return result;
        }

        static DataColumn Column(DataTable table, string name)
        {
            DataColumn col = table.Columns[name];
            if (col == null)
                throw new ArgumentException("SQL: Column '" + name.ToUpperInvariant() + "' is not found.");
            return col;
        }

        static bool Matches(object value, string literal)
        {
            if (value == DBNull.Value)
                return false;
            if (literal[0] == '\'' || literal[0] == '"')
                return string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture).TrimEnd(),
                    literal.Substring(1, literal.Length - 2).TrimEnd(), StringComparison.OrdinalIgnoreCase);
            if (literal[0] == '.')
                return value is bool && (bool)value == char.ToUpperInvariant(literal[1]).Equals('T');
            return !(value is string) && !(value is DateTime) && !(value is bool)
                && Convert.ToDecimal(value) == decimal.Parse(literal, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Finds path on disk, each part matched case-insensitively; backslashes count as separators.
        /// Returns null when there is no such folder (directory true) or file.
        /// </summary>
        public static string FindPath(string path, bool directory)
        {
            if (directory ? Directory.Exists(path) : File.Exists(path))
                return path;
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            string current = Path.IsPathRooted(path) ? Path.GetPathRoot(path) : Directory.GetCurrentDirectory();
            string[] parts = path.Substring(Path.IsPathRooted(path) ? Path.GetPathRoot(path).Length : 0)
                .Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
            {
                bool last = i == parts.Length - 1;
                if (parts[i] == "." || parts[i] == "..")
                {
                    current = parts[i] == "." ? current : Path.GetDirectoryName(current) ?? current;
                    continue;
                }
                if (!Directory.Exists(current))
                    return null;
                string found = null;
                IEnumerable<string> entries = last && !directory ? Directory.GetFiles(current) : Directory.GetDirectories(current);
                foreach (string entry in entries)
                    if (string.Equals(Path.GetFileName(entry), parts[i], StringComparison.OrdinalIgnoreCase))
                    {
                        found = entry;
                        if (Path.GetFileName(entry) == parts[i])
                            break;
                    }
                if (found == null)
                    return null;
                current = found;
            }
            return (directory ? Directory.Exists(current) : File.Exists(current)) ? current : null;
        }

        // Code page marks (byte 29 of the header) of the FoxPro code pages; 0 (none) reads as 1250.
        static readonly Dictionary<byte, int> CodePages = new Dictionary<byte, int>
        {
            { 0x01, 437 }, { 0x02, 850 }, { 0x03, 1252 }, { 0x04, 10000 }, { 0x64, 852 }, { 0x65, 866 },
            { 0x66, 865 }, { 0x67, 861 }, { 0x6A, 737 }, { 0x6B, 857 }, { 0x7D, 1255 }, { 0x7E, 1256 },
            { 0x96, 10007 }, { 0x97, 10029 }, { 0x98, 10006 }, { 0xC8, 1250 }, { 0xC9, 1251 },
            { 0xCA, 1254 }, { 0xCB, 1253 }, { 0x57, 1252 },
        };

        /// <summary>
        /// Reads the whole table, columns named in lower case as VFP returns them: C and M as
        /// string (C padded to the field width), N, F and Y as decimal, D and T as DateTime (empty:
        /// null), L as bool, I as int, B as double; other types as their raw text.
        /// </summary>
        static DataTable Read(string file)
        {
            byte[] b = File.ReadAllBytes(file);
            int count = BitConverter.ToInt32(b, 4), headerLen = BitConverter.ToUInt16(b, 8), recLen = BitConverter.ToUInt16(b, 10);
            int cp;
            Encoding enc = Encoding.GetEncoding(CodePages.TryGetValue(b[29], out cp) ? cp : 1250);

            var table = new DataTable(Path.GetFileNameWithoutExtension(file).ToLowerInvariant());
            var fields = new List<(char type, int offset, int len, int dec, int nullBit)>();
            int offset = 1, nullBits = 0, nullFlagsOffset = -1;
            for (int pos = 32; pos + 32 <= headerLen && b[pos] != 0x0D; pos += 32)
            {
                int n = 0;
                while (n < 11 && b[pos + n] != 0) n++;
                string name = Encoding.ASCII.GetString(b, pos, n).ToLowerInvariant();
                char type = char.ToUpperInvariant((char)b[pos + 11]);
                int len = b[pos + 16], dec = b[pos + 17], flags = b[pos + 18];
                if (type == '0')
                    nullFlagsOffset = offset;
                else
                {
                    fields.Add((type, offset, len, dec, (flags & 0x02) != 0 ? nullBits++ : -1));
                    table.Columns.Add(name, ColumnType(type));
                }
                offset += len;
            }

            string memoFile = FindPath(Path.ChangeExtension(file, ".fpt"), false);
            byte[] memo = memoFile != null ? File.ReadAllBytes(memoFile) : null;

            for (int r = 0, start = headerLen; r < count && start + recLen <= b.Length; r++, start += recLen)
            {
                if (b[start] == '*')
                    continue;
                object[] values = new object[fields.Count];
                for (int i = 0; i < fields.Count; i++)
                {
                    var f = fields[i];
                    bool isNull = f.nullBit >= 0 && nullFlagsOffset >= 0
                        && (b[start + nullFlagsOffset + f.nullBit / 8] & (1 << (f.nullBit % 8))) != 0;
                    values[i] = isNull ? DBNull.Value : Value(f.type, b, start + f.offset, f.len, enc, memo);
                }
                table.Rows.Add(values);
            }
            return table;
        }

        static Type ColumnType(char type)
        {
            switch (type)
            {
                case 'N': case 'F': case 'Y': return typeof(decimal);
                case 'D': case 'T': return typeof(DateTime);
                case 'L': return typeof(bool);
                case 'I': return typeof(int);
                case 'B': return typeof(double);
                default: return typeof(string);
            }
        }

        static object Value(char type, byte[] b, int at, int len, Encoding enc, byte[] memo)
        {
            string text = type == 'I' || type == 'T' || type == 'Y' || type == 'B' ? null : enc.GetString(b, at, len);
            switch (type)
            {
                case 'N':
                case 'F':
                    decimal d;
                    if (text.Trim().Length == 0)
                        return 0m;
                    return decimal.TryParse(text.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? (object)d : DBNull.Value;
                case 'D':
                    DateTime dt;
                    return DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) ? (object)dt : DBNull.Value;
                case 'L':
                    return "TtYy".IndexOf(text[0]) >= 0;
                case 'I':
                    return BitConverter.ToInt32(b, at);
                case 'Y':
                    return BitConverter.ToInt64(b, at) / 10000m;
                case 'B':
                    return BitConverter.ToDouble(b, at);
                case 'T':
                    int day = BitConverter.ToInt32(b, at);
                    if (day == 0)
                        return DBNull.Value;
                    return new DateTime(1970, 1, 1).AddDays(day - 2440588).AddMilliseconds(BitConverter.ToInt32(b, at + 4));
                case 'M':
                    int block;
                    if (len == 4)
                        block = BitConverter.ToInt32(b, at);
                    else if (!int.TryParse(text.Trim(), out block))
                        block = 0;
                    if (block == 0)
                        return "";
                    // When the .fpt file is absent, this stub reads the memo as null and reads the
                    // rest of the table. Visual FoxPro refuses to open such a table and reports
                    // the memo file as missing or invalid.
                    if (memo == null)
                        return DBNull.Value;
                    int pos = block * ((memo[6] << 8) | memo[7]);
                    int size = (memo[pos + 4] << 24) | (memo[pos + 5] << 16) | (memo[pos + 6] << 8) | memo[pos + 7];
                    return enc.GetString(memo, pos + 8, size);
                default:
                    return text;
            }
        }
    }
}
