// Stand-in for SQL Server: one client connection speaking TDS 7.4, the part of it that System.Data.SqlClient uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;

namespace City.SqlServerStandIn
{
    sealed class TdsConnection : IDisposable
    {
        static long lastTransaction;

        readonly Server server;
        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly int spid;
        Engine engine;
        int packetSize = 4096;
        long transaction;

        public TdsConnection(Server server, TcpClient client, int spid)
        {
            this.server = server;
            this.client = client;
            this.spid = spid;
            client.NoDelay = true;
            stream = client.GetStream();
        }

        public void Dispose()
        {
            try { client.Close(); } catch (Exception) { }
            lock (this)
            {
                if (engine != null) engine.Dispose();
                engine = null;
            }
        }

        public void Run()
        {
            try
            {
                byte type, status;
                byte[] msg;
                while ((msg = Receive(out type, out status)) != null)
                {
                    var w = new TokenWriter();
                    lock (this)
                    {
                        if (engine == null && type != 0x12 && type != 0x10) return;   // no login yet
                        if (engine != null && (status & 0x18) != 0 && type != 0x06)
                        {
                            engine.Reset((status & 0x10) != 0);
                            if (!engine.InTransaction) transaction = 0;
                        }
                        switch (type)
                        {
                            case 0x12: Send(PreLogin()); continue;
                            case 0x10:
                                if (!Login(msg, w)) { Send(w.ToArray()); return; }
                                break;
                            case 0x01: Execute(Encoding.Unicode.GetString(msg, SkipHeaders(msg), msg.Length - SkipHeaders(msg)), null, w, false); break;
                            case 0x03: Rpc(msg, w); break;
                            case 0x0E: TransactionManager(msg, w); break;
                            case 0x06: w.Done(0xFD, TokenWriter.Attention, 0, 0); break;
                            // Packet types other than prelogin, login, batch, RPC, transaction
                            // manager and attention, such as bulk load, get error 50000 in this
                            // stub, unlike SQL Server, which accepts bulk load packets.
                            default:
                                w.Error(new SqlFailure(50000, "The stand-in does not handle TDS packets of type " + type + "."), server.Name);
                                w.Done(0xFD, TokenWriter.Failed, 0, 0);
                                break;
                        }
                    }
                    byte[] response = w.ToArray();
                    if (response.Length > 0) Send(response);
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception e) { Console.Error.WriteLine("SqlServer stand-in: session " + spid + " ended: " + e); }
            finally
            {
                Dispose();
                server.Closed(this);
            }
        }

        #region Packets

        byte[] Receive(out byte type, out byte status)
        {
            type = status = 0;
            var body = new MemoryStream();
            var header = new byte[8];
            for (bool first = true; ; first = false)
            {
                if (!ReadExactly(header, 8)) return null;
                if (first) { type = header[0]; status = header[1]; }
                int len = (header[2] << 8) | header[3];
                var data = new byte[Math.Max(0, len - 8)];
                if (!ReadExactly(data, data.Length)) return null;
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) return body.ToArray();
            }
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            for (int done = 0; done < count; )
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0) return false;
                done += n;
            }
            return true;
        }

        /// <summary>Sends a tabular response split into packets of the negotiated size.</summary>
        void Send(byte[] data)
        {
            int chunk = packetSize - 8, offset = 0;
            byte id = 1;
            var output = new MemoryStream();
            do
            {
                int len = Math.Min(chunk, data.Length - offset);
                bool last = offset + len >= data.Length;
                output.WriteByte(0x04);
                output.WriteByte((byte)(last ? 0x01 : 0x00));
                output.WriteByte((byte)((len + 8) >> 8));
                output.WriteByte((byte)(len + 8));
                output.WriteByte((byte)(spid >> 8));
                output.WriteByte((byte)spid);
                output.WriteByte(id++);
                output.WriteByte(0);
                output.Write(data, offset, len);
                offset += len;
            } while (offset < data.Length);
            byte[] bytes = output.ToArray();
            stream.Write(bytes, 0, bytes.Length);
        }

        static int U16(byte[] b, int p) { return b[p] | (b[p + 1] << 8); }
        static int I32(byte[] b, int p) { return b[p] | (b[p + 1] << 8) | (b[p + 2] << 16) | (b[p + 3] << 24); }

        /// <summary>Position after the ALL_HEADERS block of a batch, RPC or transaction request.</summary>
        static int SkipHeaders(byte[] msg)
        {
            if (msg.Length < 4) return 0;
            int total = I32(msg, 0);
            return total >= 4 && total <= msg.Length ? total : 0;
        }

        #endregion

        #region Login

        byte[] PreLogin()
        {
            var b = new MemoryStream();
            byte[][] options = {
                new byte[] { 11, 0, 0x0B, 0xB8, 0, 0 },   // VERSION 11.0.3000
                new byte[] { 0x02 },                      // ENCRYPTION: not supported, the session stays in clear
                new byte[] { 0x00 },                      // INSTOPT
                new byte[] { 0, 0, 0, 0 },                // THREADID
                new byte[] { 0x00 } };                    // MARS off
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                b.WriteByte((byte)i);
                b.WriteByte((byte)(offset >> 8)); b.WriteByte((byte)offset);
                b.WriteByte(0); b.WriteByte((byte)options[i].Length);
                offset += options[i].Length;
            }
            b.WriteByte(0xFF);
            foreach (byte[] o in options) b.Write(o, 0, o.Length);
            return b.ToArray();
        }

        bool Login(byte[] msg, TokenWriter w)
        {
            Func<int, string> text = at => Encoding.Unicode.GetString(msg, U16(msg, at), U16(msg, at + 2) * 2);
            string user = text(40), database = text(68);
            var pw = new byte[U16(msg, 46) * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int x = msg[U16(msg, 44) + i] ^ 0xA5;
                pw[i] = (byte)(((x & 0x0F) << 4) | (x >> 4));
            }
            int requested = I32(msg, 8);
            if (!server.CheckLogin(user, Encoding.Unicode.GetString(pw)))
            {
                w.Error(new SqlFailure(18456, "Login failed for user '" + user + "'.", 14), server.Name);
                w.Done(0xFD, TokenWriter.Failed, 0, 0);
                return false;
            }
            try
            {
                engine = new Engine(server, database.Length == 0 ? "master" : database);
            }
            catch (SqlFailure e)
            {
                w.Error(e, server.Name);
                w.Error(new SqlFailure(18456, "Login failed for user '" + user + "'.", 14), server.Name);
                w.Done(0xFD, TokenWriter.Failed, 0, 0);
                return false;
            }
            int size = requested < 512 || requested > 32767 ? 4096 : requested;
            w.EnvChange(1, engine.Database, "master");
            w.EnvChange(7, TokenWriter.Collation, new byte[0]);
            w.EnvChange(4, size.ToString(CultureInfo.InvariantCulture), "4096");
            w.LoginAck();
            w.Done(0xFD, 0, 0, 0);
            Send(w.ToArray());
            packetSize = size;
            w.Clear();
            return true;
        }

        #endregion

        #region Requests

        void Execute(string sql, IDictionary<string, object> args, TokenWriter w, bool rpc)
        {
            var outcomes = new List<Outcome>();
            SqlFailure error = null;
            try
            {
                engine.Execute(sql, args, outcomes);
            }
            catch (SqlFailure e) { error = e; }
            catch (Exception e) { error = new SqlFailure(50000, e.Message); }
            byte done = rpc ? (byte)0xFF : (byte)0xFD;
            foreach (Outcome o in outcomes)
            {
                switch (o.Kind)
                {
                    case OutcomeKind.Rows:
                        w.Result(o);
                        break;
                    case OutcomeKind.BeginTran:
                        transaction = System.Threading.Interlocked.Increment(ref lastTransaction);
                        w.EnvChange(8, BitConverter.GetBytes(transaction), new byte[0]);
                        break;
                    case OutcomeKind.CommitTran:
                    case OutcomeKind.RollbackTran:
                        w.EnvChange((byte)(o.Kind == OutcomeKind.CommitTran ? 9 : 10), new byte[0], BitConverter.GetBytes(transaction));
                        transaction = 0;
                        break;
                    case OutcomeKind.Database:
                        w.EnvChange(1, engine.Database, o.OldDatabase);
                        break;
                }
                bool count = o.Count >= 0 && !(engine.NoCount && o.Kind != OutcomeKind.Rows);
                w.Done(done, (ushort)(TokenWriter.More | (count ? TokenWriter.Counted : 0)), o.Cmd, Math.Max(0, o.Count));
            }
            if (error != null) w.Error(error, server.Name);
            if (rpc)
            {
                w.ReturnStatus(error == null ? 0 : -6);
                w.Done(0xFE, error == null ? (ushort)0 : TokenWriter.Failed, 0xE0, 0);
            }
            else if (error != null) w.Done(0xFD, TokenWriter.Failed, 0, 0);
            else w.EndBatch();
        }

        void Rpc(byte[] msg, TokenWriter w)
        {
            int p = SkipHeaders(msg);
            int nameLength = U16(msg, p);
            p += 2;
            string proc;
            if (nameLength == 0xFFFF) { int id = U16(msg, p); p += 2; proc = id == 10 ? "sp_executesql" : "procedure " + id; }
            else { proc = Encoding.Unicode.GetString(msg, p, nameLength * 2); p += nameLength * 2; }
            p += 2;   // option flags
            var values = new List<object>();
            var args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            try
            {
                while (p < msg.Length && msg[p] != 0x80 && msg[p] != 0xFF)
                {
                    int len = msg[p++];
                    string name = Encoding.Unicode.GetString(msg, p, len * 2);
                    // The parameter status flags are skipped, so output parameters get no value
                    // back in this stub, unlike SQL Server, which returns them in RETURNVALUE
                    // tokens.
                    p += len * 2 + 1;   // name, status flags
                    object value = TdsValue.Read(msg, ref p);
                    values.Add(value);
                    if (values.Count > 2) args[name] = value;
                }
                // Only sp_executesql runs in this stub, and any other procedure name or procedure
                // id gives error 2812, unlike SQL Server, which runs stored procedures by name and
                // serves other special procedure ids such as sp_prepexec.
                if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && !proc.Equals("dbo.sp_executesql", StringComparison.OrdinalIgnoreCase))
                    throw new SqlFailure(2812, "Could not find stored procedure '" + proc + "'.");
                // The parameter declaration passed as the second value is never checked against
                // the named values in this stub, unlike SQL Server, which parses it and rejects
                // values for undeclared parameters.
                if (values.Count == 0 || !(values[0] is string))
                    throw new SqlFailure(214, "Procedure expects parameter '@statement' of type 'ntext/nchar/nvarchar'.");
            }
            catch (SqlFailure e)
            {
                w.Error(e, server.Name);
                w.Done(0xFE, TokenWriter.Failed, 0xE0, 0);
                return;
            }
            Execute((string)values[0], args, w, true);
        }

        /// <summary>TRANSACTION MANAGER request: begin, commit or roll back (SqlTransaction).</summary>
        void TransactionManager(byte[] msg, TokenWriter w)
        {
            int p = SkipHeaders(msg);
            int request = U16(msg, p);
            p += 2;
            try
            {
                // The isolation level and name that follow a begin request are not read in this
                // stub, unlike SQL Server, which applies the requested isolation level to the new
                // transaction.
                if (request == 5)
                {
                    engine.Begin();
                    transaction = System.Threading.Interlocked.Increment(ref lastTransaction);
                    w.EnvChange(8, BitConverter.GetBytes(transaction), new byte[0]);
                }
                else if (request == 7 || request == 8)
                {
                    int nameLength = p < msg.Length ? msg[p] : 0;
                    p += 1 + nameLength * 2;
                    bool beginNew = p < msg.Length && (msg[p] & 0x01) != 0;
                    // A name sent with commit or rollback is skipped here, so a rollback always
                    // ends the whole transaction, unlike SQL Server, which rolls back only to the
                    // named savepoint.
                    if (request == 7) engine.Commit(); else engine.Rollback();
                    w.EnvChange((byte)(request == 7 ? 9 : 10), new byte[0], BitConverter.GetBytes(transaction));
                    transaction = 0;
                    if (beginNew)
                    {
                        engine.Begin();
                        transaction = System.Threading.Interlocked.Increment(ref lastTransaction);
                        w.EnvChange(8, BitConverter.GetBytes(transaction), new byte[0]);
                    }
                }
                else if (request != 9)
                    throw new SqlFailure(8525, "Distributed transactions are not supported by the stand-in.");
                w.Done(0xFD, 0, 0, 0);
            }
            catch (SqlFailure e)
            {
                w.Error(e, server.Name);
                w.Done(0xFD, TokenWriter.Failed, 0, 0);
            }
        }

        #endregion
    }

    /// <summary>Values of RPC parameters (TYPE_INFO followed by the value).</summary>
    static class TdsValue
    {
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        public static object Read(byte[] b, ref int p)
        {
            byte type = b[p++];
            switch (type)
            {
                case 0x30: p += 1; return (long)b[p - 1];                                   // INT1
                case 0x32: p += 1; return b[p - 1] != 0;                                    // BIT
                case 0x34: p += 2; return (long)BitConverter.ToInt16(b, p - 2);             // INT2
                case 0x38: p += 4; return (long)BitConverter.ToInt32(b, p - 4);             // INT4
                case 0x7F: p += 8; return BitConverter.ToInt64(b, p - 8);                   // INT8
                case 0x3B: p += 4; return (double)BitConverter.ToSingle(b, p - 4);          // FLT4
                case 0x3E: p += 8; return BitConverter.ToDouble(b, p - 8);                  // FLT8
                case 0x3D: p += 8; return DateTimeValue(b, p - 8, 8);                      // DATETIME
                case 0x3A: p += 4; return DateTimeValue(b, p - 4, 4);                      // DATETIM4
                case 0x3C: p += 8; return Money(b, p - 8, 8);                              // MONEY
                case 0x7A: p += 4; return Money(b, p - 4, 4);                              // MONEY4
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:          // INTN BITN FLTN MONEYN DATETIMN GUID
                    {
                        p++;   // maximal length
                        int len = b[p++];
                        int at = p;
                        p += len;
                        if (len == 0) return null;
                        switch (type)
                        {
                            case 0x26: return len == 1 ? b[at] : len == 2 ? BitConverter.ToInt16(b, at) : len == 4 ? BitConverter.ToInt32(b, at) : BitConverter.ToInt64(b, at);
                            case 0x68: return b[at] != 0;
                            case 0x6D: return len == 4 ? BitConverter.ToSingle(b, at) : BitConverter.ToDouble(b, at);
                            case 0x6E: return Money(b, at, len);
                            case 0x6F: return DateTimeValue(b, at, len);
                            default: var g = new byte[16]; Array.Copy(b, at, g, 0, 16); return new Guid(g).ToString();
                        }
                    }
                case 0x6A: case 0x6C:                                                       // DECIMALN NUMERICN
                    {
                        p += 2;   // maximal length, precision
                        int scale = b[p++], len = b[p++], at = p;
                        p += len;
                        if (len == 0) return null;
                        var magnitude = new byte[len];
                        Array.Copy(b, at + 1, magnitude, 0, len - 1);
                        // Decimal and numeric values become double in this stub, so digits beyond
                        // double precision are lost, unlike SQL Server, which keeps them exactly.
                        double v = (double)new BigInteger(magnitude) / Math.Pow(10, scale);
                        return b[at] == 1 ? v : -v;
                    }
                case 0x28:                                                                  // DATEN
                    {
                        int len = b[p++];
                        p += len;
                        return len == 0 ? null : (object)new DateTime(1, 1, 1).AddDays(b[p - 3] | (b[p - 2] << 8) | (b[p - 1] << 16));
                    }
                case 0x29: case 0x2A: case 0x2B:                                            // TIMEN DATETIME2N DATETIMEOFFSETN
                    {
                        int scale = b[p++], len = b[p++], at = p;
                        p += len;
                        if (len == 0) return null;
                        int timeLen = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long units = 0;
                        for (int i = timeLen - 1; i >= 0; i--) units = (units << 8) | b[at + i];
                        var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                        if (type == 0x29) return time.ToString();
                        int d = at + timeLen;
                        DateTime value = new DateTime(1, 1, 1).AddDays(b[d] | (b[d + 1] << 8) | (b[d + 2] << 16)).Add(time);
                        // The offset is added to the UTC value and then dropped, giving a plain
                        // local DateTime in this stub, unlike SQL Server, which keeps the offset
                        // with the value.
                        if (type == 0x2B) value = value.AddMinutes(BitConverter.ToInt16(b, d + 3));
                        return value;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:            // NVARCHAR NCHAR VARCHAR CHAR VARBINARY BINARY
                    {
                        int max = b[p] | (b[p + 1] << 8);
                        p += 2;
                        if (type != 0xA5 && type != 0xAD) p += 5;   // collation
                        byte[] data;
                        if (max == 0xFFFF) data = Plp(b, ref p);
                        else
                        {
                            int len = b[p] | (b[p + 1] << 8);
                            p += 2;
                            if (len == 0xFFFF) data = null;
                            else { data = new byte[len]; Array.Copy(b, p, data, 0, len); p += len; }
                        }
                        if (data == null) return null;
                        if (type == 0xA5 || type == 0xAD) return data;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                    }
                case 0x63: case 0x23: case 0x22:                                            // NTEXT TEXT IMAGE
                    {
                        p += 4;
                        if (type != 0x22) p += 5;
                        int len = BitConverter.ToInt32(b, p);
                        p += 4;
                        if (len < 0) return null;
                        p += len;
                        return type == 0x63 ? Encoding.Unicode.GetString(b, p - len, len) : type == 0x23 ? Ansi.GetString(b, p - len, len) : (object)Sub(b, p - len, len);
                    }
                case 0xF1:                                                                  // XML
                    {
                        if (b[p++] != 0) throw new SqlFailure(50000, "XML parameters with a schema are not supported by the stand-in.");
                        byte[] data = Plp(b, ref p);
                        return data == null ? null : Encoding.Unicode.GetString(data);
                    }
            }
            // Types not listed above, such as table-valued parameters, sql_variant and CLR types,
            // fail here with error 50000, unlike SQL Server, which accepts them.
            throw new SqlFailure(50000, "Parameters of TDS type 0x" + type.ToString("X2") + " are not supported by the stand-in.");
        }

        static Encoding Ansi
        {
            get
            {
                try { return Encoding.GetEncoding(1252); }
                catch (Exception) { return Encoding.GetEncoding(28591); }
            }
        }

        static byte[] Sub(byte[] b, int at, int len)
        {
            var r = new byte[len];
            Array.Copy(b, at, r, 0, len);
            return r;
        }

        /// <summary>Partially length-prefixed value: total length, then chunks up to a zero-length one.</summary>
        static byte[] Plp(byte[] b, ref int p)
        {
            ulong total = BitConverter.ToUInt64(b, p);
            p += 8;
            if (total == ulong.MaxValue) return null;
            var data = new MemoryStream();
            while (true)
            {
                int len = BitConverter.ToInt32(b, p);
                p += 4;
                if (len == 0) return data.ToArray();
                data.Write(b, p, len);
                p += len;
            }
        }

        static object Money(byte[] b, int at, int len)
        {
            long v = len == 4 ? BitConverter.ToInt32(b, at) : ((long)BitConverter.ToInt32(b, at) << 32) | BitConverter.ToUInt32(b, at + 4);
            return v / 10000.0;
        }

        static object DateTimeValue(byte[] b, int at, int len)
        {
            if (len == 4) return Epoch.AddDays(BitConverter.ToUInt16(b, at)).AddMinutes(BitConverter.ToUInt16(b, at + 2));
            return Epoch.AddDays(BitConverter.ToInt32(b, at)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, at + 4) * 10 / 3.0));
        }
    }
}
