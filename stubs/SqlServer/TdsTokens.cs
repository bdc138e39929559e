// Stand-in for SQL Server: writes the TDS tokens of a response (ENVCHANGE, LOGINACK, ERROR, COLMETADATA, ROW, DONE).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace City.SqlServerStandIn
{
    sealed class TokenWriter
    {
        public const ushort More = 0x01, Failed = 0x02, Counted = 0x10, Attention = 0x20;
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        static readonly string[] DateFormats = { Engine.DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd" };

        MemoryStream buffer = new MemoryStream();
        BinaryWriter w;
        int lastDone = -1;

        public TokenWriter() { w = new BinaryWriter(buffer, Encoding.Unicode); }

        public byte[] ToArray() { w.Flush(); return buffer.ToArray(); }

        public void Clear()
        {
            buffer = new MemoryStream();
            w = new BinaryWriter(buffer, Encoding.Unicode);
            lastDone = -1;
        }

        void BVarChar(string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void USVarChar(string s) { w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
            w.Write(type);
            BVarChar(newValue);
            BVarChar(oldValue);
        }

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write((byte)newValue.Length); w.Write(newValue);
            w.Write((byte)oldValue.Length); w.Write(oldValue);
        }

        public void LoginAck()
        {
            const string name = "Microsoft SQL Server";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + 2 * name.Length + 4));
            w.Write((byte)1);
            // LOGINACK always reports TDS 7.4, the name "Microsoft SQL Server" and version
            // 11.0.3000, whatever the client asked for, while SQL Server answers with the TDS
            // version it negotiated and its own build.
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });   // TDS 7.4
            BVarChar(name);
            w.Write(new byte[] { 11, 0, 0x0B, 0xB8 });         // 11.0.3000
        }

        public void Error(SqlFailure e, string serverName)
        {
            string message = e.Message.Length > 4000 ? e.Message.Substring(0, 4000) : e.Message;
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * serverName.Length + 1 + 4));
            w.Write(e.Number);
            // The state is always 1, the procedure name is always empty and the line number is
            // always 1 here, while SQL Server sends the actual state, procedure and line of the
            // error.
            w.Write((byte)1);
            w.Write(e.Class);
            USVarChar(message);
            BVarChar(serverName);
            BVarChar("");
            w.Write(1);
        }

        public void ReturnStatus(int status) { w.Write((byte)0x79); w.Write(status); }

        public void Done(byte token, ushort status, ushort cmd, long count)
        {
            w.Flush();
            lastDone = (int)buffer.Position;
            w.Write(token);
            w.Write(status);
            w.Write(cmd);
            w.Write(count);
        }

        /// <summary>The last DONE of a batch has no DONE_MORE; an empty batch gets one DONE.</summary>
        public void EndBatch()
        {
            w.Flush();
            if (lastDone < 0) { Done(0xFD, 0, 0, 0); return; }
            buffer.Position = lastDone + 1;
            int status = buffer.ReadByte() & ~More;
            buffer.Position = lastDone + 1;
            buffer.WriteByte((byte)status);
            buffer.Position = buffer.Length;
        }

        #region Result sets

        enum Kind { Text, Int, BigInt, Float, Bit, DateTime, Binary }

        /// <summary>COLMETADATA and the ROW tokens; a column takes its declared type where its values fit it, else the type of its values.</summary>
        public void Result(Outcome o)
        {
            int n = o.Names.Length;
            var kinds = new Kind[n];
            var max = new bool[n];
            for (int c = 0; c < n; c++)
            {
                // The wire type can come from the column's values, and a declared type falls back
                // to text when any value fails to convert, while SQL Server always describes a
                // column by its declared type.
                kinds[c] = Decide(o.Types[c], o.Rows, c);
                for (int r = 0; r < o.Rows.Count; r++)
                    o.Rows[r][c] = Convert(o.Rows[r][c], kinds[c]);
                max[c] = o.Rows.Any(row => row[c] != null && (kinds[c] == Kind.Text ? ((string)row[c]).Length > 4000 : kinds[c] == Kind.Binary && ((byte[])row[c]).Length > 8000));
            }
            w.Write((byte)0x81);
            w.Write((ushort)n);
            for (int c = 0; c < n; c++)
            {
                w.Write(0);                 // user type
                w.Write((ushort)0x0009);    // nullable, updatable unknown
                switch (kinds[c])
                {
                    // Every text-like column, varchar and uniqueidentifier included, goes out as
                    // NVARCHAR with one fixed collation, while SQL Server sends VARCHAR for
                    // varchar, a GUID type for uniqueidentifier, and the column's own collation.
                    case Kind.Text: w.Write((byte)0xE7); w.Write((ushort)(max[c] ? 0xFFFF : 8000)); w.Write(Collation); break;
                    case Kind.Binary: w.Write((byte)0xA5); w.Write((ushort)(max[c] ? 0xFFFF : 8000)); break;
                    // smallint and tinyint are also sent as 4-byte INTN here, while SQL Server
                    // gives them lengths 2 and 1.
                    case Kind.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case Kind.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    // decimal, numeric, money and smallmoney also go out as 8-byte float, so exact
                    // values can lose precision, while SQL Server sends them as decimal, numeric
                    // and money types.
                    case Kind.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case Kind.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case Kind.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                }
                BVarChar(o.Names[c] ?? "");
            }
            foreach (object[] row in o.Rows)
            {
                w.Write((byte)0xD1);
                for (int c = 0; c < n; c++) Value(row[c], kinds[c], max[c]);
            }
        }

        void Value(object v, Kind kind, bool max)
        {
            if (kind == Kind.Text || kind == Kind.Binary)
            {
                byte[] data = v == null ? null : kind == Kind.Text ? Encoding.Unicode.GetBytes((string)v) : (byte[])v;
                if (!max)
                {
                    w.Write((ushort)(data == null ? 0xFFFF : data.Length));
                    if (data != null) w.Write(data);
                    return;
                }
                if (data == null) { w.Write(ulong.MaxValue); return; }
                w.Write((ulong)data.Length);
                for (int at = 0; at < data.Length; at += 8000)
                {
                    int len = Math.Min(8000, data.Length - at);
                    w.Write(len);
                    w.Write(data, at, len);
                }
                w.Write(0);
                return;
            }
            if (v == null) { w.Write((byte)0); return; }
            switch (kind)
            {
                case Kind.Int: w.Write((byte)4); w.Write((int)(long)v); break;
                case Kind.BigInt: w.Write((byte)8); w.Write((long)v); break;
                case Kind.Float: w.Write((byte)8); w.Write((double)v); break;
                case Kind.Bit: w.Write((byte)1); w.Write((byte)((bool)v ? 1 : 0)); break;
                case Kind.DateTime:
                    var d = (DateTime)v;
                    long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
                    int days = (int)Math.Floor((d.Date - Epoch).TotalDays);
                    if (ticks >= 300L * 86400) { ticks = 0; days++; }
                    w.Write((byte)8); w.Write(days); w.Write((uint)ticks);
                    break;
            }
        }

        static Kind Decide(string declared, List<object[]> rows, int c)
        {
            string t = declared.Split('(')[0].Trim();
            Kind kind;
            if (t.Contains("char") || t == "text" || t == "ntext" || t == "xml" || t == "sysname" || t == "uniqueidentifier") return Kind.Text;
            else if (t == "int" || t == "smallint" || t == "tinyint") kind = Kind.Int;
            else if (t == "bigint" || t == "integer") kind = Kind.BigInt;
            else if (t == "float" || t == "real" || t == "double" || t == "decimal" || t == "numeric" || t == "money" || t == "smallmoney") kind = Kind.Float;
            else if (t == "bit" || t == "boolean") kind = Kind.Bit;
            else if (t.StartsWith("date") || t == "smalldatetime") kind = Kind.DateTime;
            else if (t.Contains("binary") || t == "image" || t == "blob") kind = Kind.Binary;
            else
            {
                var types = new HashSet<Type>(rows.Where(r => r[c] != null).Select(r => r[c].GetType()));
                if (types.Count == 0) return Kind.Text;
                if (types.All(x => x == typeof(long))) kind = Kind.Int;
                else if (types.All(x => x == typeof(long) || x == typeof(double))) kind = Kind.Float;
                else if (types.All(x => x == typeof(bool))) kind = Kind.Bit;
                else if (types.All(x => x == typeof(DateTime))) kind = Kind.DateTime;
                else if (types.All(x => x == typeof(string)) && rows.All(r => r[c] == null || IsStoredDate((string)r[c]))) kind = Kind.DateTime;
                else if (types.All(x => x == typeof(byte[]))) kind = Kind.Binary;
                else return Kind.Text;
            }
            if (kind == Kind.Int && rows.Any(r => { object v = Convert(r[c], Kind.BigInt); return v != null && ((long)v > int.MaxValue || (long)v < int.MinValue); }))
                kind = Kind.BigInt;
            foreach (object[] r in rows)
                if (r[c] != null && Convert(r[c], kind) == null) return Kind.Text;
            return kind;
        }

        /// <summary>Text as the stand-in stores datetimes ('yyyy-MM-dd HH:mm:ss.fff'): max(), getdate() and other expressions lose the declared type.</summary>
        static bool IsStoredDate(string s)
        {
            DateTime t;
            return s.Length == Engine.DateFormat.Length && DateTime.TryParseExact(s, Engine.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out t);
        }

        /// <summary>The value as the column kind needs it; null when it does not fit.</summary>
        static object Convert(object v, Kind kind)
        {
            if (v == null) return null;
            string s = v as string;
            double d;
            long l;
            switch (kind)
            {
                case Kind.Text:
                    if (v is DateTime) return ((DateTime)v).ToString(Engine.DateFormat, CultureInfo.InvariantCulture);
                    if (v is bool) return (bool)v ? "1" : "0";
                    if (v is byte[]) return "0x" + BitConverter.ToString((byte[])v).Replace("-", "");
                    if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
                    return System.Convert.ToString(v, CultureInfo.InvariantCulture);
                case Kind.Int:
                case Kind.BigInt:
                    if (v is long) return v;
                    if (v is bool) return (bool)v ? 1L : 0L;
                    if (v is double && Math.Floor((double)v) == (double)v && Math.Abs((double)v) < 9e18) return (long)(double)v;
                    if (s != null && long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) return l;
                    return null;
                case Kind.Float:
                    if (v is double || v is long) return System.Convert.ToDouble(v);
                    if (v is bool) return (bool)v ? 1.0 : 0.0;
                    if (s != null && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
                    return null;
                case Kind.Bit:
                    if (v is bool) return v;
                    if (v is long) return (long)v != 0;
                    if (v is double) return (double)v != 0;
                    if (s == "1" || s == "0") return s == "1";
                    if (s != null && (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("false", StringComparison.OrdinalIgnoreCase))) return s.Length == 4;
                    return null;
                case Kind.DateTime:
                    if (v is DateTime) return v;
                    if (s == null) return null;
                    if (s.Trim().Length == 0) return Epoch;
                    DateTime t;
                    if (DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) return t;
                    return null;
                default:
                    return v as byte[];
            }
        }

        #endregion
    }
}
