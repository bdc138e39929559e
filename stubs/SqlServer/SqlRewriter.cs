// Stand-in for SQL Server: rewrites the T-SQL dialect that CaseManager sends into statements that SQLite runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace City.SqlServerStandIn
{
    enum TokKind { Space, Word, Ident, Str, Num, Param, Op }

    sealed class Tok
    {
        public readonly TokKind Kind;
        public readonly string Text;   // source text (words, numbers, operators, spaces) or content (identifiers, strings)

        public Tok(TokKind kind, string text) { Kind = kind; Text = text; }

        public bool IsName { get { return Kind == TokKind.Word || Kind == TokKind.Ident; } }
        public bool Is(string word) { return Kind == TokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsOp(string op) { return Kind == TokKind.Op && Text == op; }
        public string Lower { get { return Text.ToLowerInvariant(); } }

        public override string ToString()
        {
            if (Kind == TokKind.Ident) return "\"" + Text.Replace("\"", "\"\"") + "\"";
            if (Kind == TokKind.Str) return "'" + Text.Replace("'", "''") + "'";
            return Text;
        }

        public static Tok Raw(string text) { return new Tok(TokKind.Word, text); }
        public static Tok Name(string name) { return new Tok(TokKind.Ident, name); }
    }

    enum StmtKind { Sql, CreateDatabase, DropDatabase, Use, Set, Begin, Commit, Rollback, AlterColumn }

    /// <summary>One T-SQL statement as SQLite runs it (or as the stand-in handles it itself).</summary>
    sealed class Stmt
    {
        public StmtKind Kind = StmtKind.Sql;
        public readonly List<string> Sql = new List<string>();
        public string Name, Db, Arg, Type;                   // database / table / SET option, table's database, column, new type
        public byte Cmd;                                     // TDS current command of the DONE token
        public readonly List<string> Params = new List<string>();
        public readonly HashSet<string> Catalogs = new HashSet<string>();   // "cat" or "cat$db"
        public readonly HashSet<string> Attach = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    }

    static class SqlRewriter
    {
        public const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
        static readonly HashSet<string> TableHints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "nolock", "readuncommitted", "readcommitted", "rowlock", "updlock", "holdlock", "tablock", "tablockx", "paglock", "xlock", "readpast", "serializable", "repeatableread", "index", "noexpand", "forceseek" };
        static readonly HashSet<string> TextTypes = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "varchar", "nvarchar", "char", "nchar", "text", "ntext", "xml", "sysname", "uniqueidentifier" };

        #region Tokens

        public static List<Tok> Tokenize(string s, bool keepComments = false)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new Tok(TokKind.Space, s.Substring(start, i - start)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n') i++;
                    list.Add(new Tok(TokKind.Space, keepComments ? s.Substring(start, i - start) : " "));
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? n : end + 2;
                    list.Add(new Tok(TokKind.Space, keepComments ? s.Substring(start, i - start) : " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    list.Add(new Tok(TokKind.Str, ReadQuoted(s, ref i, '\'')));
                }
                else if (c == '[')
                    list.Add(new Tok(TokKind.Ident, ReadQuoted(s, ref i, ']')));
                else if (c == '"')
                    list.Add(new Tok(TokKind.Ident, ReadQuoted(s, ref i, '"')));
                else if (c == '@')
                {
                    i++;
                    while (i < n && (IsWordChar(s[i]) || s[i] == '@')) i++;
                    list.Add(new Tok(TokKind.Param, s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X')) i += 2;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.' ||
                                     ((s[i] == '+' || s[i] == '-') && (s[i - 1] == 'e' || s[i - 1] == 'E')))) i++;
                    list.Add(new Tok(TokKind.Num, s.Substring(start, i - start)));
                }
                else if (IsWordChar(c))
                {
                    while (i < n && IsWordChar(s[i])) i++;
                    list.Add(new Tok(TokKind.Word, s.Substring(start, i - start)));
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    int len = (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "||") ? 2 : 1;
                    i += len;
                    list.Add(new Tok(TokKind.Op, s.Substring(start, len)));
                }
            }
            return list;
        }

        static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c > 0x7f; }

        static string ReadQuoted(string s, ref int i, char close)
        {
            var sb = new StringBuilder();
            i++;
            while (i < s.Length)
            {
                if (s[i] == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    break;
                }
                sb.Append(s[i++]);
            }
            return sb.ToString();
        }

        public static string Join(IEnumerable<Tok> toks)
        {
            var sb = new StringBuilder();
            foreach (Tok t in toks) sb.Append(t.ToString());
            return sb.ToString().Trim();
        }

        static int NextSig(List<Tok> t, int i)
        {
            while (i < t.Count && t[i].Kind == TokKind.Space) i++;
            return i;
        }

        static bool SigIs(List<Tok> t, int i, string word)
        {
            i = NextSig(t, i);
            return i < t.Count && (t[i].Is(word) || t[i].IsOp(word));
        }

        /// <summary>Index of the ')' matching the '(' at i.</summary>
        static int Close(List<Tok> t, int i)
        {
            int depth = 0;
            for (; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")") && --depth == 0) return i;
            }
            return t.Count;
        }

        /// <summary>Splits the tokens between open+1 and close at the commas of depth 0.</summary>
        static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
        {
            var parts = new List<List<Tok>> { new List<Tok>() };
            int depth = 0;
            for (int i = from; i < to && i < t.Count; i++)
            {
                if (t[i].IsOp("(")) depth++;
                else if (t[i].IsOp(")")) depth--;
                if (depth == 0 && t[i].IsOp(",")) { parts.Add(new List<Tok>()); continue; }
                parts[parts.Count - 1].Add(t[i]);
            }
            return parts;
        }

        static List<Tok> Sig(List<Tok> t) { return t.Where(x => x.Kind != TokKind.Space).ToList(); }

        #endregion

        #region Batches

        /// <summary>Splits a batch into statements, at ';' and where a new statement starts (T-SQL needs no ';').</summary>
        public static List<List<Tok>> SplitBatch(string batch)
        {
            var result = new List<List<Tok>>();
            var cur = new List<Tok>();
            Tok first = null, prev = null;
            int depth = 0;
            foreach (Tok t in Tokenize(batch))
            {
                if (t.IsOp("(")) depth++;
                else if (t.IsOp(")")) depth--;
                bool split = false;
                if (depth == 0 && t.IsOp(";"))
                {
                    if (first != null) result.Add(cur);
                    cur = new List<Tok>(); first = prev = null;
                    continue;
                }
                if (depth == 0 && first != null && t.Kind == TokKind.Word)
                    split = StartsStatement(t, first, prev, cur);
                if (split) { result.Add(cur); cur = new List<Tok>(); first = prev = null; }
                cur.Add(t);
                if (t.Kind != TokKind.Space) { if (first == null) first = t; prev = t; }
            }
            if (first != null) result.Add(cur);
            return result;
        }

        static bool StartsStatement(Tok t, Tok first, Tok prev, List<Tok> cur)
        {
            string w = t.Lower, f = first.Lower, p = prev.Kind == TokKind.Word ? prev.Lower : "";
            switch (w)
            {
                case "select":
                    if (p == "union" || p == "all" || p == "except" || p == "intersect" || f == "with" || f == "create") return false;
                    return !(f == "insert" && !cur.Any(x => x.Is("values")));
                case "insert": case "create": case "use": case "declare": case "truncate": case "exec": case "execute": case "print": case "commit": case "go":
                    return true;
                case "delete": case "update":
                    return p != "on" && p != "for";
                case "set":
                    return f != "update" && p != "delete" && p != "update";
                case "alter": case "drop":
                    return f != "alter";
                case "begin":
                    return true;
                case "rollback":
                    return true;
            }
            return false;
        }

        /// <summary>Splits a script at its GO lines.</summary>
        public static IEnumerable<string> SplitScript(string script)
        {
            var sb = new StringBuilder();
            foreach (string line in script.Replace("\r\n", "\n").Split('\n'))
            {
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { yield return sb.ToString(); sb.Clear(); }
                else sb.Append(line).Append('\n');
            }
            if (sb.ToString().Trim().Length > 0) yield return sb.ToString();
        }

        #endregion

        #region Statements

        /// <summary>Rewrites one statement; currentDb is the database the session works in.</summary>
        public static Stmt Rewrite(List<Tok> source, string currentDb)
        {
            var st = new Stmt();
            var ctx = new Context { Stmt = st, CurrentDb = currentDb };
            List<Tok> toks = ctx.Pass(source);
            List<Tok> sig = Sig(toks);
            string w0 = sig.Count > 0 ? sig[0].Lower : "", w1 = sig.Count > 1 ? sig[1].Lower : "";
            foreach (Tok t in toks) if (t.Kind == TokKind.Param && !t.Text.StartsWith("@@") && !st.Params.Contains(t.Text)) st.Params.Add(t.Text);

            if ((w0 == "create" || w0 == "drop") && w1 == "database" && sig.Count > 2)
            {
                st.Kind = w0 == "create" ? StmtKind.CreateDatabase : StmtKind.DropDatabase;
                st.Name = sig[2].Text;
            }
            else if (w0 == "use" && sig.Count > 1) { st.Kind = StmtKind.Use; st.Name = sig[1].Text; }
            else if (w0 == "set" && sig.Count > 1)
            {
                st.Kind = StmtKind.Set;
                st.Name = w1;
                st.Arg = sig[sig.Count - 1].Lower;
            }
            else if (w0 == "begin" && (w1 == "tran" || w1 == "transaction"))
                st.Kind = StmtKind.Begin;
            else if (w0 == "commit") st.Kind = StmtKind.Commit;
            else if (w0 == "rollback") st.Kind = StmtKind.Rollback;
            else if (w0 == "create" && w1 == "table")
                st.Sql.Add(CreateTable(toks));
            else if (w0 == "alter" && w1 == "table")
                AlterTable(st, sig);
            else if (w0 == "truncate" && w1 == "table")
                st.Sql.Add("DELETE FROM " + Join(sig.Skip(2)));
            else if (w0 == "create" && (sig.Any(x => x.Is("index"))))
                st.Sql.Add(CreateIndex(sig));
            else
                st.Sql.Add(Join(toks));

            st.Cmd = w0 == "select" || w0 == "with" ? (byte)0xC1 : w0 == "insert" ? (byte)0xC3 : w0 == "delete" ? (byte)0xC4 : w0 == "update" ? (byte)0xC5 : (byte)0;
            return st;
        }

        static string CreateTable(List<Tok> toks)
        {
            int open = toks.FindIndex(t => t.IsOp("("));
            if (open < 0) return Join(toks);
            int close = Close(toks, open);
            var items = SplitCommas(toks, open + 1, close).Select(Sig).Where(x => x.Count > 0).ToList();
            string identity = null;
            var defs = new List<string>();
            foreach (var item in items)
            {
                if (item.Count > 1 && !IsConstraintStart(item[0]) && item.Any(x => x.Is("identity")))
                {
                    identity = item[0].Text;
                    // The seed and increment of IDENTITY(seed, increment) survive only inside a
                    // SQL comment. SQLite therefore numbers new rows from 1 in steps of 1, while
                    // SQL Server starts at the seed and adds the increment each time.
                    defs.Add(Tok.Name(identity) + " INTEGER PRIMARY KEY AUTOINCREMENT /*identity " + item[1].Lower + "*/");
                }
            }
            foreach (var item in items)
            {
                if (IsConstraintStart(item[0]))
                {
                    var c = StripStorage(item);
                    int pk = c.FindIndex(x => x.Is("primary"));
                    if (identity != null && pk >= 0)
                    {
                        int p = c.FindIndex(x => x.IsOp("("));
                        var cols = p < 0 ? new List<List<Tok>>() : SplitCommas(c, p + 1, Close(c, p));
                        if (cols.Count == 1 && Sig(cols[0]).Count > 0 && string.Equals(Sig(cols[0])[0].Text, identity, StringComparison.OrdinalIgnoreCase))
                            continue;
                    }
                    defs.Add(Join(Spaced(c)));
                }
                else if (identity == null || !string.Equals(item[0].Text, identity, StringComparison.OrdinalIgnoreCase))
                    defs.Add(ColumnDef(item));
            }
            return Join(toks.Take(open)) + " (\n\t" + string.Join(",\n\t", defs) + "\n)";
        }

        static bool IsConstraintStart(Tok t)
        {
            return t.Is("constraint") || t.Is("primary") || t.Is("unique") || t.Is("foreign") || t.Is("check") || t.Is("index");
        }

        /// <summary>Drops CLUSTERED, WITH (...) and ON [filegroup] that SQLite does not know.</summary>
        static List<Tok> StripStorage(List<Tok> item)
        {
            var r = new List<Tok>();
            for (int i = 0; i < item.Count; i++)
            {
                if (item[i].Is("clustered") || item[i].Is("nonclustered")) continue;
                if (item[i].Is("with") && i + 1 < item.Count && item[i + 1].IsOp("(")) { i = Close(item, i + 1); continue; }
                if (item[i].Is("on") && i + 1 < item.Count && item[i + 1].IsName && (i + 2 >= item.Count || item[i + 2].IsOp(",")) && !item[i + 1].Is("delete") && !item[i + 1].Is("update") && !item[i + 1].Is("conflict")) { i++; continue; }
                if (item[i].Is("textimage_on")) { i++; continue; }
                r.Add(item[i]);
            }
            return r;
        }

        static List<Tok> Spaced(List<Tok> sig)
        {
            var r = new List<Tok>();
            foreach (Tok t in sig)
            {
                if (r.Count > 0 && !t.IsOp(",") && !t.IsOp(")") && !t.IsOp("(") && !r[r.Count - 1].IsOp("(")) r.Add(new Tok(TokKind.Space, " "));
                r.Add(t);
            }
            return r;
        }

        /// <summary>Column definition: name, type (max as -1), text columns compare without case.</summary>
        static string ColumnDef(List<Tok> item)
        {
            item = StripStorage(item);
            if (item.Count < 2) return Join(item);
            int i = 1;
            string type = DeclType(item, ref i);
            var rest = new List<Tok>();
            bool collate = false;
            for (; i < item.Count; i++)
            {
                // Any named collation becomes NOCASE, so a case-sensitive collation still compares
                // without case here, unlike SQL Server, which honours the collation named.
                if (item[i].Is("collate") && i + 1 < item.Count) { i++; collate = true; rest.Add(Tok.Raw("COLLATE NOCASE")); continue; }
                if (item[i].Is("rowguidcol") || item[i].Is("sparse")) continue;
                rest.Add(item[i]);
                if (item[i].Is("default") && i + 1 < item.Count && item[i + 1].Kind == TokKind.Word && !item[i + 1].Is("null"))
                    rest.Add(Tok.Raw("(" + item[++i] + ")"));   // DEFAULT getdate(): SQLite wants an expression in parentheses
            }
            string baseType = type.Split('(')[0];
            if (!collate && TextTypes.Contains(baseType)) rest.Insert(0, Tok.Raw("COLLATE NOCASE"));
            return (Tok.Name(item[0].Text) + " " + type + " " + Join(Spaced(rest))).Trim();
        }

        /// <summary>Reads a T-SQL type at item[i] and returns it as SQLite keeps it: varchar(max) becomes varchar(-1).</summary>
        static string DeclType(List<Tok> item, ref int i)
        {
            string type = item[i].Lower;
            if (type == "integer") type = "int";
            if (type == "double" && i + 1 < item.Count && item[i + 1].Is("precision")) { i++; type = "float"; }
            i++;
            if (i < item.Count && item[i].IsOp("("))
            {
                int close = Close(item, i);
                var args = SplitCommas(item, i + 1, close).Select(a => Join(a).ToLowerInvariant() == "max" ? "-1" : Join(a));
                type += "(" + string.Join(",", args) + ")";
                i = close + 1;
            }
            return type;
        }

        static void AlterTable(Stmt st, List<Tok> sig)
        {
            // alter table T add c1 def, c2 def | alter table T alter column c type | alter table T drop column c
            int i = 2;
            var name = new List<Tok>();
            while (i < sig.Count && (name.Count == 0 || sig[i].IsOp(".") || sig[i - 1].IsOp("."))) name.Add(sig[i++]);
            string table = Join(name);
            string verb = i < sig.Count ? sig[i].Lower : "";
            if (verb == "add" && !(i + 1 < sig.Count && (sig[i + 1].Is("constraint") || sig[i + 1].Is("primary") || sig[i + 1].Is("foreign") || sig[i + 1].Is("unique"))))
            {
                foreach (var col in SplitCommas(sig, i + 1, sig.Count).Where(c => c.Count > 0))
                    st.Sql.Add("ALTER TABLE " + table + " ADD COLUMN " + ColumnDef(col.Where(x => !x.Is("column")).ToList()));
            }
            else if (verb == "alter" && i + 2 < sig.Count && sig[i + 1].Is("column"))
            {
                st.Kind = StmtKind.AlterColumn;
                st.Name = name[name.Count - 1].Text;
                st.Db = name.Count > 2 ? name[0].Text : null;
                st.Arg = sig[i + 2].Text;
                int j = i + 3;
                string def = ColumnDef(new[] { Tok.Name(st.Arg) }.Concat(sig.Skip(j)).ToList());
                st.Type = def.Substring(Tok.Name(st.Arg).ToString().Length).Trim();
            }
            else
                st.Sql.Add(Join(Spaced(sig)));
        }

        static string CreateIndex(List<Tok> sig)
        {
            var c = sig.Where(x => !x.Is("clustered") && !x.Is("nonclustered")).ToList();
            int open = c.FindIndex(x => x.IsOp("("));
            if (open < 0) return Join(Spaced(c));
            int close = Close(c, open);
            return Join(Spaced(c.Take(close + 1).ToList()));
        }

        #endregion

        #region Expressions

        sealed class Context
        {
            public Stmt Stmt;
            public string CurrentDb;

            bool IsCurrent(string db) { return db == null || string.Equals(db, CurrentDb, StringComparison.OrdinalIgnoreCase); }

            /// <summary>Rewrites names, functions, hints and TOP of a token list.</summary>
            public List<Tok> Pass(List<Tok> t)
            {
                var o = new List<Tok>();
                var limits = new Dictionary<int, List<Tok>>();
                int depth = 0;
                for (int i = 0; i < t.Count; i++)
                {
                    Tok k = t[i];
                    if (k.IsOp("(")) { depth++; o.Add(k); continue; }
                    if (k.IsOp(")"))
                    {
                        AddLimit(o, limits, depth);
                        depth--; o.Add(k); continue;
                    }
                    if (k.Kind == TokKind.Param)
                    {
                        string p = k.Text.ToLowerInvariant();
                        // @@TRANCOUNT always reads 0, even after BEGIN TRAN, where SQL Server
                        // counts the open transactions. @@ROWCOUNT maps to changes(), which counts
                        // only rows changed by the last INSERT, UPDATE or DELETE, while SQL Server
                        // also counts the rows a SELECT returned. @@VERSION is a fixed string.
                        if (p == "@@identity") o.Add(Tok.Raw("last_insert_rowid()"));
                        else if (p == "@@rowcount") o.Add(Tok.Raw("changes()"));
                        else if (p == "@@version") o.Add(new Tok(TokKind.Str, "Microsoft SQL Server stand-in on SQLite"));
                        else if (p == "@@trancount") o.Add(Tok.Raw("0"));
                        else o.Add(k);
                        continue;
                    }
                    if (!k.IsName) { o.Add(k); continue; }

                    // dotted names: db..T, db.dbo.T, sys.tables, information_schema.columns.TABLE_NAME ...
                    var parts = new List<string> { k.Text };
                    int j = i + 1;
                    while (j + 1 < t.Count && t[j].IsOp(".") && (t[j + 1].IsName || t[j + 1].IsOp(".")))
                    {
                        if (t[j + 1].IsOp(".")) { parts.Add(""); j++; }
                        else { parts.Add(t[j + 1].Text); j += 2; }
                    }
                    List<Tok> resolved = Resolve(parts);
                    if (resolved != null) { o.AddRange(resolved); i = j - 1; continue; }
                    if (parts.Count > 1 || k.Kind == TokKind.Ident) { o.Add(k); continue; }

                    int n = NextSig(t, i + 1);
                    bool call = n < t.Count && t[n].IsOp("(");
                    string w = k.Lower;
                    int prev = o.Count - 1;
                    while (prev >= 0 && o[prev].Kind == TokKind.Space) prev--;
                    // LEN and DATALENGTH both become length(), which counts characters including
                    // trailing spaces. SQL Server's LEN ignores trailing spaces, and DATALENGTH
                    // counts bytes (two per character for nvarchar).
                    if (call && (w == "getdate" || w == "sysdatetime" || w == "getutcdate") && SigIs(t, n + 1, ")"))
                    {
                        o.Add(Tok.Raw(w == "getutcdate" ? "strftime('%Y-%m-%d %H:%M:%f','now')" : Now));
                        i = NextSig(t, n + 1);
                    }
                    else if (w == "current_timestamp") o.Add(Tok.Raw(Now));
                    else if (call && w == "db_name" && SigIs(t, n + 1, ")")) { o.Add(new Tok(TokKind.Str, CurrentDb)); i = NextSig(t, n + 1); }
                    else if (call && w == "scope_identity") { o.Add(Tok.Raw("last_insert_rowid()")); i = NextSig(t, n + 1); }
                    else if (call && w == "isnull") o.Add(Tok.Raw("ifnull"));
                    else if (call && (w == "len" || w == "datalength")) o.Add(Tok.Raw("length"));
                    else if (call && w == "substring") o.Add(Tok.Raw("substr"));
                    else if (call && w == "count_big") o.Add(Tok.Raw("count"));
                    else if (call && (w == "convert" || w == "cast" || w == "object_name" || w == "charindex" || w == "year" || w == "month" || w == "day"))
                    {
                        int close = Close(t, n);
                        var args = SplitCommas(t, n + 1, close);
                        o.AddRange(Function(w, args));
                        i = close;
                    }
                    else if (w == "with" && call && NextSig(t, n + 1) < t.Count && TableHints.Contains(t[NextSig(t, n + 1)].Text))
                        i = Close(t, n);
                    else if ((w == "clustered" || w == "nonclustered")) { }
                    else if (w == "top" && prev >= 0 && (o[prev].Is("select") || o[prev].Is("distinct") || o[prev].Is("all")))
                    {
                        List<Tok> limit;
                        if (call) { int close = Close(t, n); limit = Pass(t.GetRange(n + 1, close - n - 1)); i = close; }
                        else { limit = new List<Tok> { t[n] }; i = n; }
                        // PERCENT is skipped, so TOP 10 PERCENT becomes LIMIT 10 and yields ten
                        // rows, where SQL Server returns ten percent of the rows.
                        if (SigIs(t, i + 1, "percent")) i = NextSig(t, i + 1);
                        limits[depth] = limit;
                    }
                    else o.Add(k);
                }
                AddLimit(o, limits, 0);
                return o;
            }

            static void AddLimit(List<Tok> o, Dictionary<int, List<Tok>> limits, int depth)
            {
                List<Tok> limit;
                if (!limits.TryGetValue(depth, out limit)) return;
                limits.Remove(depth);
                o.Add(Tok.Raw(" LIMIT "));
                o.AddRange(limit);
                o.Add(new Tok(TokKind.Space, " "));
            }

            List<Tok> Function(string w, List<List<Tok>> args)
            {
                var o = new List<Tok>();
                // A third CONVERT argument, the style, is never read. convert(varchar(10), x, 103)
                // gives the same text as style 120 would, cut to 10 characters, while SQL Server
                // formats the value by the style.
                if (w == "convert" && args.Count >= 2)
                    Cast(o, args[1], args[0]);
                else if (w == "cast" && args.Count == 1)
                {
                    var a = args[0];
                    int depth = 0, asAt = -1;
                    for (int i = 0; i < a.Count; i++)
                    {
                        if (a[i].IsOp("(")) depth++;
                        else if (a[i].IsOp(")")) depth--;
                        else if (depth == 0 && a[i].Is("as")) asAt = i;
                    }
                    if (asAt < 0) { o.Add(Tok.Raw("CAST(")); o.AddRange(Pass(a)); o.Add(Tok.Raw(")")); }
                    else Cast(o, a.GetRange(0, asAt), a.GetRange(asAt + 1, a.Count - asAt - 1));
                }
                else if (w == "object_name" && args.Count == 1)
                {
                    Stmt.Catalogs.Add("sysobjects");
                    o.Add(Tok.Raw("(SELECT name FROM sysobjects WHERE id = "));
                    o.AddRange(Pass(args[0]));
                    o.Add(Tok.Raw(")"));
                }
                else if (w == "charindex" && args.Count == 2)
                {
                    o.Add(Tok.Raw("instr("));
                    o.AddRange(Pass(args[1]));
                    o.Add(Tok.Raw(", "));
                    o.AddRange(Pass(args[0]));
                    o.Add(Tok.Raw(")"));
                }
                else if ((w == "year" || w == "month" || w == "day") && args.Count == 1)
                {
                    o.Add(Tok.Raw("CAST(strftime('" + (w == "year" ? "%Y" : w == "month" ? "%m" : "%d") + "', "));
                    o.AddRange(Pass(args[0]));
                    o.Add(Tok.Raw(") AS INTEGER)"));
                }
                else
                {
                    o.Add(Tok.Raw(w + "("));
                    for (int i = 0; i < args.Count; i++)
                    {
                        if (i > 0) o.Add(Tok.Raw(","));
                        o.AddRange(Pass(args[i]));
                    }
                    o.Add(Tok.Raw(")"));
                }
                return o;
            }

            /// <summary>CAST(expr AS type); a text of a given length is cut to it, as convert(varchar(10), getdate(), 120) is.</summary>
            void Cast(List<Tok> o, List<Tok> expr, List<Tok> type)
            {
                var sig = Sig(type);
                int length;
                // Only a char type with an explicit length is cut. A varchar without length keeps
                // the whole text, whereas SQL Server's CAST and CONVERT give such a varchar a
                // length of 30.
                bool cut = sig.Count == 4 && sig[0].Lower.Contains("char") && sig[1].IsOp("(") && int.TryParse(sig[2].Text, out length);
                o.Add(Tok.Raw(cut ? "substr(CAST(" : "CAST("));
                o.AddRange(Pass(expr));
                o.Add(Tok.Raw(" AS " + CastType(sig) + (cut ? "), 1, " + sig[2].Text + ")" : ")")));
            }

            /// <summary>CAST target: dates and long texts stay text in SQLite.</summary>
            static string CastType(List<Tok> sig)
            {
                if (sig.Count == 0) return "TEXT";
                string t = sig[0].Lower;
                if (t.Contains("char") || t.Contains("text") || t.StartsWith("date") || t == "smalldatetime" || t == "time" || t == "uniqueidentifier" || t == "xml" || t == "sysname") return "TEXT";
                if (t.Contains("int") || t == "bit") return "INTEGER";
                if (t == "float" || t == "real" || t == "decimal" || t == "numeric" || t.Contains("money")) return "REAL";
                if (t.Contains("binary") || t == "image") return "BLOB";
                return Join(Spaced(sig));
            }

            /// <summary>Catalog views and database prefixes; null when the name stays as written.</summary>
            List<Tok> Resolve(List<string> parts)
            {
                var lower = parts.Select(p => p.ToLowerInvariant()).ToList();
                int n = parts.Count;
                for (int k = 0; k < n; k++)
                {
                    string cat = null;
                    int dbAt = -1;
                    if (k >= 1 && lower[k - 1] == "sys" && (lower[k] == "tables" || lower[k] == "columns" || lower[k] == "objects" || lower[k] == "databases"))
                    { cat = lower[k] == "databases" ? "sysdatabases" : "sys_" + lower[k]; dbAt = k - 2; }
                    else if (k >= 1 && lower[k - 1] == "information_schema" && (lower[k] == "columns" || lower[k] == "tables"))
                    { cat = "information_schema_" + lower[k]; dbAt = k - 2; }
                    else if ((lower[k] == "sysdatabases" || lower[k] == "sysindexes" || lower[k] == "sysobjects") && (k == 0 || lower[k - 1] == "dbo" || lower[k - 1] == ""))
                    { cat = lower[k]; dbAt = k - 2; }
                    if (cat == null) continue;
                    string db = dbAt >= 0 && parts[dbAt] != "" ? parts[dbAt] : null;
                    if (cat != "sysdatabases" && !IsCurrent(db)) { Stmt.Attach.Add(db); cat += "$" + db.ToLowerInvariant(); }
                    Stmt.Catalogs.Add(cat);
                    var r = new List<Tok> { Tok.Name(cat) };
                    foreach (string p in parts.Skip(k + 1)) { r.Add(new Tok(TokKind.Op, ".")); r.Add(Tok.Name(p)); }
                    return r;
                }
                for (int i = 0; i < n - 1; i++)
                {
                    if (lower[i] != "dbo" && lower[i] != "") continue;
                    string db = i >= 1 ? parts[i - 1] : null;
                    var r = new List<Tok>();
                    if (!IsCurrent(db)) { Stmt.Attach.Add(db); r.Add(Tok.Name(db)); r.Add(new Tok(TokKind.Op, ".")); }
                    for (int p = i + 1; p < n; p++)
                    {
                        if (p > i + 1) r.Add(new Tok(TokKind.Op, "."));
                        r.Add(Tok.Name(parts[p]));
                    }
                    return r;
                }
                return null;
            }
        }

        #endregion
    }
}
