// Stand-in for SQL Server: runs the rewritten statements of one session on SQLite (one SQLite connection per session).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;

namespace City.SqlServerStandIn
{
    /// <summary>An error that goes back to the client as an ERROR token.</summary>
    sealed class SqlFailure : Exception
    {
        public readonly int Number;
        public readonly byte Class;

        public SqlFailure(int number, string message, byte cls = 16) : base(message)
        {
            Number = number;
            Class = cls;
        }
    }

    enum OutcomeKind { Rows, Done, BeginTran, CommitTran, RollbackTran, Database }

    /// <summary>What one statement gave: a result set, a row count or a change of the session.</summary>
    sealed class Outcome
    {
        public OutcomeKind Kind;
        public byte Cmd;
        public long Count = -1;          // -1: no count
        public string[] Names, Types;    // result set: column names and declared types
        public List<object[]> Rows;
        public string OldDatabase;
    }

    sealed class Engine : IDisposable
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        readonly Server server;
        readonly string loginDatabase;
        readonly HashSet<string> catalogs = new HashSet<string>();
        readonly HashSet<string> attached = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> identityTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        SqliteConnection conn;

        public string Database { get; private set; }
        public bool InTransaction { get; private set; }
        public bool NoCount, ParseOnly;

        public Engine(Server server, string database)
        {
            this.server = server;
            Open(database);
            loginDatabase = Database;
        }

        void Open(string database)
        {
            string path = server.PathOf(database);
            if (path == null)
                throw new SqlFailure(4060, "Cannot open database \"" + database + "\" requested by the login. The login failed.", 11);
            // Mono's SqliteConnection sets the journal mode on Open (DELETE by default): WAL lets one session read while another writes
            var c = new SqliteConnection("Data Source=" + path + ";Journal Mode=WAL;Default Timeout=20");
            c.Open();
            if (conn != null) conn.Dispose();
            conn = c;
            catalogs.Clear();
            attached.Clear();
            Database = System.IO.Path.GetFileNameWithoutExtension(path);
            // A session here waits at most 20 seconds for another session's lock and then fails,
            // while SQL Server's default LOCK_TIMEOUT of -1 waits with no limit.
            Exec("PRAGMA busy_timeout=20000");
        }

        public void Dispose()
        {
            if (conn != null) conn.Dispose();
            conn = null;
        }

        /// <summary>Back to the state of a fresh login (pooled connection reused).</summary>
        public void Reset(bool keepTransaction)
        {
            if (InTransaction && !keepTransaction) Rollback();
            NoCount = ParseOnly = false;
            if (!InTransaction && !string.Equals(Database, loginDatabase, StringComparison.OrdinalIgnoreCase)) Open(loginDatabase);
        }

        #region Transactions

        public void Begin()
        {
            // A BEGIN inside an open transaction is ignored here, so the next COMMIT ends the
            // whole transaction. SQL Server nests it by raising @@TRANCOUNT and commits only when
            // the count returns to zero.
            if (InTransaction) return;
            try { Exec("BEGIN IMMEDIATE"); }
            catch (SqliteException e) { throw Failure(e); }
            InTransaction = true;
        }

        public void Commit()
        {
            if (!InTransaction) throw new SqlFailure(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            try { Exec("COMMIT"); }
            catch (SqliteException e) { throw Failure(e); }
            InTransaction = false;
        }

        public void Rollback()
        {
            if (!InTransaction) throw new SqlFailure(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            InTransaction = false;
            try { Exec("ROLLBACK"); }
            catch (SqliteException) { }   // SQLite has already rolled it back
        }

        #endregion

        /// <summary>Runs a batch; what was done before an error stays in outcomes, the error is thrown.</summary>
        public void Execute(string batch, IDictionary<string, object> args, List<Outcome> outcomes)
        {
            SqlFailure parseError = null;   // under PARSEONLY the batch is checked to its end, so that SET PARSEONLY OFF is seen
            foreach (List<Tok> toks in SqlRewriter.SplitBatch(batch))
            {
                Stmt st = SqlRewriter.Rewrite(toks, Database);
                if (ParseOnly && !(st.Kind == StmtKind.Set && st.Name == "parseonly"))
                {
                    try { Parse(st, args); }
                    catch (SqlFailure e) { parseError = parseError ?? e; }
                }
                else if (parseError == null || st.Kind == StmtKind.Set)
                {
                    // Any run-time error ends the batch here. SQL Server with XACT_ABORT off goes
                    // on to the next statement after a statement-level error such as a UNIQUE or
                    // NOT NULL violation.
                    try { Run(st, args, outcomes); }
                    catch (SqliteException e) { throw Failure(e); }
                }
            }
            if (parseError != null) throw parseError;
        }

        void Run(Stmt st, IDictionary<string, object> args, List<Outcome> outcomes)
        {
            var done = new Outcome { Kind = OutcomeKind.Done, Cmd = st.Cmd };
            switch (st.Kind)
            {
                case StmtKind.CreateDatabase:
                    if (server.PathOf(st.Name) != null)
                        throw new SqlFailure(1801, "Database '" + st.Name + "' already exists. Choose a different database name.");
                    server.CreateDatabase(st.Name);
                    break;
                case StmtKind.DropDatabase:
                    if (server.PathOf(st.Name) == null)
                        throw new SqlFailure(3701, "Cannot drop the database '" + st.Name + "', because it does not exist or you do not have permission.");
                    if (string.Equals(st.Name, Database, StringComparison.OrdinalIgnoreCase))
                        throw new SqlFailure(3702, "Cannot drop database \"" + st.Name + "\" because it is currently in use.");
                    if (attached.Remove(st.Name)) Exec("DETACH DATABASE " + Q(st.Name));
                    server.DropDatabase(st.Name);
                    break;
                case StmtKind.Use:
                    // SQL Server accepts USE inside an open transaction; this stub refuses it with
                    // error 3902.
                    if (InTransaction) throw new SqlFailure(3902, "USE is not allowed inside a transaction by the stand-in.");
                    if (server.PathOf(st.Name) == null)
                        throw new SqlFailure(911, "Database '" + st.Name + "' does not exist. Make sure that the name is entered correctly.");
                    done = new Outcome { Kind = OutcomeKind.Database, OldDatabase = Database };
                    Open(st.Name);
                    break;
                case StmtKind.Set:
                    if (st.Name == "nocount") NoCount = st.Arg == "on";
                    else if (st.Name == "parseonly") ParseOnly = st.Arg == "on";
                    break;
                case StmtKind.Begin:
                    if (!InTransaction) { Begin(); done.Kind = OutcomeKind.BeginTran; }
                    break;
                case StmtKind.Commit:
                    Commit();
                    done.Kind = OutcomeKind.CommitTran;
                    break;
                case StmtKind.Rollback:
                    Rollback();
                    done.Kind = OutcomeKind.RollbackTran;
                    break;
                case StmtKind.AlterColumn:
                    AlterColumn(st);
                    break;
                default:
                    if (st.Cmd == 0) identityTypes.Clear();   // DDL may change them
                    Prepare(st);
                    long count = -1;
                    foreach (string sql in st.Sql)
                    {
                        Outcome o = Query(sql, st, args);
                        if (o.Kind == OutcomeKind.Rows) { outcomes.Add(o); return; }
                        if (o.Count >= 0) count = Math.Max(count, 0) + o.Count;
                    }
                    done.Count = count;
                    break;
            }
            outcomes.Add(done);
        }

        /// <summary>SET PARSEONLY ON: compile only; unknown tables, columns and functions are fine.</summary>
        void Parse(Stmt st, IDictionary<string, object> args)
        {
            foreach (string sql in st.Sql)
            {
                try
                {
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "EXPLAIN " + sql;
                        foreach (string p in st.Params)
                            cmd.Parameters.Add(new SqliteParameter(p, DBNull.Value));
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (SqliteException e)
                {
                    string m = Message(e);
                    if (!(m.StartsWith("no such ") || m.StartsWith("unknown database") || m.Contains("already exists")))
                        throw Failure(e);
                }
            }
        }

        Outcome Query(string sql, Stmt st, IDictionary<string, object> args)
        {
            try
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    foreach (string p in st.Params)
                    {
                        object v;
                        if (args == null || !TryArg(args, p, out v))
                            throw new SqlFailure(137, "Must declare the scalar variable \"" + p + "\".", 15);
                        cmd.Parameters.Add(new SqliteParameter(p, ToSqlite(v)));
                    }
                    using (var r = cmd.ExecuteReader())
                    {
                        if (r.FieldCount == 0)
                        {
                            r.Close();
                            return new Outcome { Kind = OutcomeKind.Done, Cmd = st.Cmd, Count = st.Cmd > 0xC1 ? r.RecordsAffected : -1 };
                        }
                        var o = new Outcome { Kind = OutcomeKind.Rows, Cmd = 0xC1, Names = new string[r.FieldCount], Types = new string[r.FieldCount], Rows = new List<object[]>() };
                        for (int i = 0; i < r.FieldCount; i++)
                        {
                            o.Names[i] = r.GetName(i);
                            o.Types[i] = (r.GetDataTypeName(i) ?? "").ToLowerInvariant();
                        }
                        if (o.Types.Contains("integer")) IdentityTypes(r, o.Types);
                        while (r.Read())
                        {
                            var row = new object[r.FieldCount];
                            for (int i = 0; i < row.Length; i++) row[i] = Value(r, i);
                            o.Rows.Add(row);
                        }
                        o.Count = o.Rows.Count;
                        return o;
                    }
                }
            }
            catch (SqliteException e)
            {
                throw Failure(e);
            }
        }

        /// <summary>Identity columns are INTEGER in SQLite; their T-SQL type (int or bigint) is noted in the CREATE statement.</summary>
        void IdentityTypes(SqliteDataReader r, string[] types)
        {
            try
            {
                var schema = r.GetSchemaTable();
                for (int i = 0; i < types.Length; i++)
                {
                    if (types[i] != "integer") continue;
                    string table = Convert.ToString(schema.Rows[i]["BaseTableName"]);
                    string type;
                    if (!identityTypes.TryGetValue(table, out type))
                    {
                        string sql = Convert.ToString(Scalar("SELECT sql FROM sqlite_master WHERE type='table' AND name=@p", table));
                        type = sql.Contains("/*identity int*/") ? "int" : "bigint";
                        identityTypes[table] = type;
                    }
                    types[i] = type;
                }
            }
            catch (Exception)
            {
                // the declared type stays INTEGER (bigint)
            }
        }

        static bool TryArg(IDictionary<string, object> args, string name, out object value)
        {
            foreach (var kv in args)
                if (string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)) { value = kv.Value; return true; }
            value = null;
            return false;
        }

        static object ToSqlite(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is DateTime) return ((DateTime)v).ToString(DateFormat, CultureInfo.InvariantCulture);
            // Decimal arguments become double, so a value with more than about 15 significant
            // digits, such as 1234567890.123456789m, loses digits, whereas SQL Server stores
            // decimal values exactly.
            if (v is decimal) return (double)(decimal)v;
            // GUIDs are stored as text and read back as strings, where SQL Server keeps them as
            // uniqueidentifier values.
            if (v is Guid) return v.ToString();
            if (v is int || v is short || v is byte) return Convert.ToInt64(v);
            return v;
        }

        /// <summary>The value of a column: string, long, double, bool, DateTime, byte[] or null.</summary>
        static object Value(SqliteDataReader r, int i)
        {
            if (r.IsDBNull(i)) return null;
            object v;
            try { v = r.GetValue(i); }
            catch (Exception)
            {
                try { v = r.GetString(i); }
                catch (Exception) { v = null; }
            }
            if (v is int || v is short || v is byte || v is sbyte || v is uint || v is ushort) return Convert.ToInt64(v);
            if (v is decimal || v is float) return Convert.ToDouble(v);
            if (v is Guid) return v.ToString();
            return v is DBNull ? null : v;
        }

        #region Catalogs

        /// <summary>Attaches the databases and makes the catalog views that the statement names.</summary>
        void Prepare(Stmt st)
        {
            if (attached.Count + st.Attach.Count(a => !attached.Contains(a)) > 8)   // SQLite attaches at most 10
                foreach (string db in attached.Where(a => !st.Attach.Contains(a)).ToList())
                {
                    Exec("DETACH DATABASE " + Q(db));
                    attached.Remove(db);
                }
            foreach (string db in st.Attach) Attach(db);
            foreach (string name in st.Catalogs)
            {
                int d = name.IndexOf('$');
                string cat = d < 0 ? name : name.Substring(0, d);
                string db = d < 0 ? null : name.Substring(d + 1);
                string schema = db == null ? "main" : Q(db);
                string dbName = db == null ? Database : System.IO.Path.GetFileNameWithoutExtension(server.PathOf(db));
                if (cat == "sysdatabases")
                {
                    Exec("CREATE TEMP TABLE IF NOT EXISTS sysdatabases (name TEXT COLLATE NOCASE, dbid INTEGER, database_id INTEGER, filename TEXT)");
                    Exec("DELETE FROM temp.sysdatabases");
                    int id = 0;
                    foreach (string path in server.DatabaseFiles())
                    {
                        id++;
                        Exec("INSERT INTO temp.sysdatabases VALUES (@p, " + id + ", " + id + ", @q)", System.IO.Path.GetFileNameWithoutExtension(path), path);
                    }
                }
                else if (cat == "sysindexes")
                {
                    // Each table gets exactly one row with indid 1 and a row count taken by
                    // count(*) each time. SQL Server's sysindexes uses indid 0 for a heap and adds
                    // a row for each nonclustered index.
                    Exec("CREATE TEMP TABLE IF NOT EXISTS " + Q(name) + " (id INTEGER, indid INTEGER, name TEXT COLLATE NOCASE, rows INTEGER, rowcnt INTEGER)");
                    Exec("DELETE FROM temp." + Q(name));
                    var tables = new List<KeyValuePair<long, string>>();
                    using (var cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT rowid, name FROM " + schema + ".sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite!_%' ESCAPE '!'";
                        using (var r = cmd.ExecuteReader())
                            while (r.Read()) tables.Add(new KeyValuePair<long, string>(r.GetInt64(0), r.GetString(1)));
                    }
                    foreach (var t in tables)
                    {
                        long rows = Convert.ToInt64(Scalar("SELECT count(*) FROM " + schema + "." + Q(t.Value)));
                        Exec("INSERT INTO temp." + Q(name) + " VALUES (" + t.Key + ", 1, @p, " + rows + ", " + rows + ")", t.Value);
                    }
                }
                else if (catalogs.Add(name))
                    Exec("CREATE TEMP VIEW IF NOT EXISTS " + Q(name) + " AS " + CatalogView(cat, schema, dbName));
            }
        }

        static string CatalogView(string cat, string schema, string dbName)
        {
            string user = "FROM " + schema + ".sqlite_master m WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!' ";
            string db = "'" + dbName.Replace("'", "''") + "'";
            switch (cat)
            {
                case "sys_tables":
                    return "SELECT m.name COLLATE NOCASE AS name, m.rowid AS object_id, 1 AS schema_id, 'U' AS type, 'USER_TABLE' AS type_desc " + user + "AND m.type = 'table'";
                case "sys_objects":
                    return "SELECT m.name COLLATE NOCASE AS name, m.rowid AS object_id, 1 AS schema_id, (CASE m.type WHEN 'table' THEN 'U ' ELSE 'V ' END) COLLATE RTRIM AS type, " +
                           "(CASE m.type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END) AS type_desc " + user;
                case "sysobjects":
                    return "SELECT m.name COLLATE NOCASE AS name, m.rowid AS id, (CASE m.type WHEN 'table' THEN 'U ' ELSE 'V ' END) COLLATE RTRIM AS xtype, " +
                           "(CASE m.type WHEN 'table' THEN 'U ' ELSE 'V ' END) COLLATE RTRIM AS type, 1 AS uid " + user;
                case "sys_columns":
                    return "SELECT m.rowid AS object_id, p.name COLLATE NOCASE AS name, p.cid + 1 AS column_id, (CASE WHEN p.\"notnull\" OR p.pk THEN 0 ELSE 1 END) AS is_nullable " +
                           "FROM " + schema + ".sqlite_master m, pragma_table_info(m.name, '" + schema.Trim('"') + "') p WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!'";
                case "information_schema_tables":
                    // Every table and view is reported under schema dbo here, with schema_id and
                    // uid fixed at 1 in the views above. SQL Server reports each object's actual
                    // schema.
                    return "SELECT " + db + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, " +
                           "(CASE m.type WHEN 'table' THEN 'BASE TABLE' ELSE 'VIEW' END) AS TABLE_TYPE " + user;
                default: // information_schema_columns
                    string type = "lower(trim(CASE WHEN instr(p.type, '(') > 0 THEN substr(p.type, 1, instr(p.type, '(') - 1) ELSE p.type END))";
                    return "SELECT " + db + " AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, p.name COLLATE NOCASE AS COLUMN_NAME, " +
                           "p.cid + 1 AS ORDINAL_POSITION, p.dflt_value AS COLUMN_DEFAULT, (CASE WHEN p.\"notnull\" OR p.pk THEN 'NO' ELSE 'YES' END) AS IS_NULLABLE, " +
                           "(CASE WHEN upper(p.type) = 'INTEGER' AND p.pk THEN (CASE WHEN m.sql LIKE '%/*identity int*/%' THEN 'int' ELSE 'bigint' END) ELSE " + type + " END) AS DATA_TYPE, " +
                           "(CASE WHEN " + type + " LIKE '%char' OR " + type + " LIKE '%binary' THEN (CASE WHEN instr(p.type, '(') > 0 THEN CAST(trim(substr(p.type, instr(p.type, '(') + 1)) AS INTEGER) ELSE 1 END) " +
                           "WHEN " + type + " IN ('text', 'image') THEN 2147483647 WHEN " + type + " = 'ntext' THEN 1073741823 END) AS CHARACTER_MAXIMUM_LENGTH " +
                           "FROM " + schema + ".sqlite_master m, pragma_table_info(m.name, '" + schema.Trim('"') + "') p WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite!_%' ESCAPE '!'";
            }
        }

        void Attach(string db)
        {
            if (attached.Contains(db)) return;
            string path = server.PathOf(db);
            if (path == null)
                throw new SqlFailure(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            Exec("ATTACH DATABASE @p AS " + Q(db), path);
            attached.Add(db);
        }

        /// <summary>ALTER TABLE ... ALTER COLUMN: the column's declaration in the schema is replaced (SQLite has no such statement).</summary>
        void AlterColumn(Stmt st)
        {
            string schema = "main";
            if (st.Db != null && !string.Equals(st.Db, Database, StringComparison.OrdinalIgnoreCase)) { Attach(st.Db); schema = Q(st.Db); }
            var found = Rows("SELECT name, sql FROM " + schema + ".sqlite_master WHERE type='table' AND name=@p COLLATE NOCASE", st.Name);
            if (found.Count == 0)
                throw new SqlFailure(4902, "Cannot find the object \"" + st.Name + "\" because it does not exist or you do not have permissions.");
            string table = (string)found[0][0];
            List<Tok> toks = SqlRewriter.Tokenize((string)found[0][1], true);
            int open = toks.FindIndex(t => t.IsOp("(")), depth = 0, start = -1, end = -1, itemStart = open + 1;
            for (int i = open; i < toks.Count && end < 0; i++)
            {
                if (toks[i].IsOp("(")) depth++;
                else if (toks[i].IsOp(")")) depth--;
                bool last = depth == 0 || (depth == 1 && toks[i].IsOp(","));
                if (!last || i == open) continue;
                int first = itemStart;
                while (first < i && toks[first].Kind == TokKind.Space) first++;
                if (first < i && toks[first].IsName && string.Equals(toks[first].Text, st.Arg, StringComparison.OrdinalIgnoreCase)) { start = first; end = i; }
                itemStart = i + 1;
                if (depth == 0) break;
            }
            if (start < 0)
                throw new SqlFailure(4924, "ALTER TABLE ALTER COLUMN failed because column '" + st.Arg + "' does not exist in table '" + st.Name + "'.");
            if (SqlRewriter.Join(toks.GetRange(start, end - start)).Contains("/*identity"))
                throw new SqlFailure(4928, "Cannot alter column '" + st.Arg + "' because it is 'IDENTITY'.");
            string body = SqlRewriter.Join(toks.GetRange(open, start - open)) + Q(toks[start].Text) + " " + st.Type + SqlRewriter.Join(toks.GetRange(end, toks.Count - end));
            string sql = "CREATE TABLE " + Q(table) + " " + body;
            try
            {
                Exec("CREATE TEMP TABLE \"#alter\" " + body);   // the new declaration must compile before it goes into the schema
                Exec("DROP TABLE temp.\"#alter\"");
                Exec("PRAGMA writable_schema=ON");
                Exec("UPDATE " + schema + ".sqlite_master SET sql=@p WHERE type='table' AND name=@q", sql, table);
                long version = Convert.ToInt64(Scalar("PRAGMA " + schema + ".schema_version"));
                Exec("PRAGMA " + schema + ".schema_version=" + (version + 1));
                Exec("PRAGMA writable_schema=OFF");
                Exec("UPDATE " + schema + "." + Q(table) + " SET " + Q(toks[start].Text) + " = " + Q(toks[start].Text));   // values take the new type
                Exec("REINDEX " + schema + "." + Q(table));
            }
            catch (SqliteException e)
            {
                throw Failure(e);
            }
        }

        #endregion

        #region SQLite helpers

        public static string Q(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        SqliteCommand Command(string sql, object[] args)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++) cmd.Parameters.Add(new SqliteParameter(i == 0 ? "@p" : "@q", args[i]));
            return cmd;
        }

        void Exec(string sql, params object[] args)
        {
            using (var cmd = Command(sql, args)) cmd.ExecuteNonQuery();
        }

        object Scalar(string sql, params object[] args)
        {
            using (var cmd = Command(sql, args)) return cmd.ExecuteScalar();
        }

        List<object[]> Rows(string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var cmd = Command(sql, args))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
            return rows;
        }

        /// <summary>SQLite's own message without the text of its result code.</summary>
        static string Message(SqliteException e)
        {
            string[] lines = e.Message.Replace("\r", "").Split('\n');
            return lines[lines.Length - 1].Trim();
        }

        static SqlFailure Failure(SqliteException e)
        {
            string m = Message(e);
            // Any message not in this mapping gets number 50000 with SQLite's text, where SQL
            // Server would report its own error number and message.
            int number = m.StartsWith("no such table") ? 208 : m.StartsWith("no such column") ? 207 : m.Contains("syntax error") ? 102
                       : m.StartsWith("UNIQUE constraint") ? 2627 : m.StartsWith("NOT NULL constraint") ? 515 : m.Contains("already exists") ? 2714
                       : m.StartsWith("no such function") ? 195 : 50000;
            return new SqlFailure(number, m);
        }

        #endregion
    }
}
