// Stand-in for SQL Server: rewrites the T-SQL this project's code sends (LINQ to SQL, SqlDataSource, DbHelperSQL and the raw
// SQL of the pages) into PostgreSQL. Only the constructs that code uses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace SqlServerStandIn
{
    enum TokKind { Word, Quoted, String, Number, Param, SysVar, Punct }

    sealed class Tok
    {
        public TokKind Kind;
        public string Text;     // Quoted: the name without quotes; String: the value without quotes

        public Tok(TokKind kind, string text) { Kind = kind; Text = text; }

        public bool Is(string word) { return Kind == TokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsPunct(string p) { return Kind == TokKind.Punct && Text == p; }

        public override string ToString()
        {
            switch (Kind)
            {
                case TokKind.Quoted: return "\"" + Text.Replace("\"", "\"\"") + "\"";
                case TokKind.String: return "'" + Text.Replace("'", "''") + "'";
                default: return Text;
            }
        }
    }

    /// <summary>The names of the database (tables, views, columns, functions) to resolve T-SQL's case-insensitive names.</summary>
    sealed class Catalog
    {
        public readonly Dictionary<string, string> Relations = new Dictionary<string, string>();
        public readonly Dictionary<string, List<KeyValuePair<string, string>>> Columns =
            new Dictionary<string, List<KeyValuePair<string, string>>>();   // lower name -> (actual name, lower relation)
        public readonly Dictionary<string, Proc> Procs = new Dictionary<string, Proc>();
        public static readonly string[] Schemas = { "dbo", "tsql" };

        public sealed class Proc
        {
            public string Schema, Name, ReturnType;
            public bool IsProcedure, ReturnsSet;
            public string[] ArgNames, ArgModes;
        }

        public static Catalog Load(NpgsqlConnection c)
        {
            var cat = new Catalog();
            using (var cmd = new NpgsqlCommand(
                "SELECT c.relname, a.attname FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace " +
                "LEFT JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped " +
                "WHERE n.nspname IN ('dbo','tsql') AND c.relkind IN ('r','v','m','p','f')", c))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    string rel = r.GetString(0);
                    cat.Relations[rel.ToLowerInvariant()] = rel;
                    if (r.IsDBNull(1)) continue;
                    string col = r.GetString(1), key = col.ToLowerInvariant();
                    List<KeyValuePair<string, string>> list;
                    if (!cat.Columns.TryGetValue(key, out list)) cat.Columns[key] = list = new List<KeyValuePair<string, string>>();
                    list.Add(new KeyValuePair<string, string>(col, rel.ToLowerInvariant()));
                }
            using (var cmd = new NpgsqlCommand(
                "SELECT n.nspname, p.proname, p.prokind::text, p.proretset, p.proargnames, p.proargmodes::text[], " +
                "format_type(p.prorettype, NULL) FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace " +
                "WHERE n.nspname IN ('dbo','tsql') ORDER BY n.nspname", c))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    var p = new Proc
                    {
                        Schema = r.GetString(0), Name = r.GetString(1), IsProcedure = r.GetString(2) == "p", ReturnsSet = r.GetBoolean(3),
                        ArgNames = r.IsDBNull(4) ? new string[0] : (string[])r.GetValue(4),
                        ArgModes = r.IsDBNull(5) ? null : (string[])r.GetValue(5), ReturnType = r.GetString(6)
                    };
                    if (!cat.Procs.ContainsKey(p.Name.ToLowerInvariant())) cat.Procs[p.Name.ToLowerInvariant()] = p;
                }
            return cat;
        }
    }

    /// <summary>An EXEC statement: EXEC [@ret =] proc [@name =] value [OUTPUT], ...</summary>
    sealed class ExecCall
    {
        public string ReturnVariable;
        public string ProcName;
        public readonly List<ExecArg> Args = new List<ExecArg>();
    }

    sealed class ExecArg
    {
        public string Name;         // the procedure's parameter name (without @), or null when positional
        public List<Tok> Value;
        public bool Output;
    }

    static class Rewriter
    {
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "from", "where", "and", "or", "not", "in", "is", "null", "like", "between", "order", "by", "group", "having",
            "union", "all", "distinct", "top", "as", "on", "join", "inner", "left", "right", "outer", "full", "cross", "case", "when",
            "then", "else", "end", "exists", "into", "values", "update", "set", "delete", "insert", "exec", "execute", "desc", "asc",
            "over", "partition", "escape", "with", "output", "out", "nulls", "first", "last", "limit", "offset", "true", "false"
        };

        public static List<Tok> Tokenize(string sql)
        {
            var toks = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(sql[i++]);
                    }
                    toks.Add(new Tok(TokKind.String, sb.ToString()));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == close) { if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; }
                        sb.Append(sql[i++]);
                    }
                    toks.Add(new Tok(TokKind.Quoted, sb.ToString()));
                    continue;
                }
                if (c == '@')
                {
                    int s = i;
                    i += i + 1 < n && sql[i + 1] == '@' ? 2 : 1;
                    while (i < n && IsWordChar(sql[i])) i++;
                    string t = sql.Substring(s, i - s);
                    toks.Add(new Tok(t.StartsWith("@@") ? TokKind.SysVar : TokKind.Param, t));
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    int s = i;
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    toks.Add(new Tok(TokKind.Number, sql.Substring(s, i - s)));
                    continue;
                }
                if (IsWordChar(c))
                {
                    int s = i;
                    while (i < n && IsWordChar(sql[i])) i++;
                    toks.Add(new Tok(TokKind.Word, sql.Substring(s, i - s)));
                    continue;
                }
                if (i + 1 < n && TwoCharOps.Contains(sql.Substring(i, 2)))
                {
                    toks.Add(new Tok(TokKind.Punct, sql.Substring(i, 2)));
                    i += 2;
                    continue;
                }
                toks.Add(new Tok(TokKind.Punct, c.ToString()));
                i++;
            }
            return toks;
        }

        static readonly HashSet<string> TwoCharOps = new HashSet<string> { "<>", "<=", ">=", "!=", "::" };

        static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$'; }

        /// <summary>Splits a batch into statements: at ';' and where a new statement's first keyword stands at depth 0.</summary>
        public static List<List<Tok>> Split(List<Tok> toks)
        {
            var result = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0;
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                if (t.IsPunct("(")) depth++;
                else if (t.IsPunct(")")) depth--;
                bool starts = false;
                if (depth == 0 && cur.Count > 0 && t.Kind == TokKind.Word)
                {
                    var prev = cur[cur.Count - 1];
                    if (t.Is("select"))
                        starts = !(prev.Is("union") || prev.Is("all") || prev.Is("except") || prev.Is("intersect") || prev.IsPunct("("))
                                 && !(cur[0].Is("insert") && !cur.Any(x => x.Is("values") || x.Is("select")));
                    else if (t.Is("insert") || t.Is("update") || t.Is("delete") || t.Is("exec") || t.Is("execute"))
                        starts = !prev.Is("on") && !prev.Is("for");
                }
                if (t.IsPunct(";") && depth == 0) { if (cur.Count > 0) result.Add(cur); cur = new List<Tok>(); continue; }
                if (starts) { result.Add(cur); cur = new List<Tok>(); }
                cur.Add(t);
            }
            if (cur.Count > 0) result.Add(cur);
            return result;
        }

        public static bool IsExec(List<Tok> st) { return st.Count > 0 && (st[0].Is("exec") || st[0].Is("execute")); }

        public static ExecCall ParseExec(List<Tok> st)
        {
            var call = new ExecCall();
            int i = 1;
            if (st[i].Kind == TokKind.Param && i + 1 < st.Count && st[i + 1].IsPunct("=")) { call.ReturnVariable = st[i].Text; i += 2; }
            var name = new StringBuilder();
            while (i < st.Count && (st[i].Kind == TokKind.Word || st[i].Kind == TokKind.Quoted || st[i].IsPunct(".")))
            {
                if (st[i].IsPunct(".")) name.Clear(); else name.Append(st[i].Text);
                i++;
            }
            call.ProcName = name.ToString();
            while (i < st.Count)
            {
                var arg = new ExecArg { Value = new List<Tok>() };
                if (st[i].Kind == TokKind.Param && i + 1 < st.Count && st[i + 1].IsPunct("=")) { arg.Name = st[i].Text.Substring(1); i += 2; }
                int depth = 0;
                while (i < st.Count && !(depth == 0 && st[i].IsPunct(",")))
                {
                    if (st[i].IsPunct("(")) depth++; else if (st[i].IsPunct(")")) depth--;
                    if (depth == 0 && (st[i].Is("output") || st[i].Is("out"))) arg.Output = true; else arg.Value.Add(st[i]);
                    i++;
                }
                i++;
                call.Args.Add(arg);
            }
            return call;
        }

        /// <summary>Rewrites one T-SQL statement into PostgreSQL.</summary>
        public static string Rewrite(List<Tok> st, Catalog cat, long rowCount)
        {
            var t = MapNames(st, cat);
            for (int i = t.Count - 1; i >= 0; i--)
            {
                var k = t[i];
                if (k.Kind == TokKind.SysVar && k.Text.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase))
                    t[i] = new Tok(TokKind.Number, rowCount.ToString(CultureInfo.InvariantCulture));
                else if (k.Is("isnull") && Next(t, i, "(")) t[i] = new Tok(TokKind.Word, "COALESCE");
                else if (k.Is("like")) t[i] = new Tok(TokKind.Word, "ILIKE");
                else if (k.Is("convert") && Next(t, i, "(")) Convert(t, i);
                else if (k.Is("dateadd") && Next(t, i, "(")) DateAdd(t, i);
                else if (k.Is("cast") && Next(t, i, "(")) CastType(t, i);
                else if ((k.Is("count") || k.Is("count_big")) && Next(t, i, "("))
                {
                    int close = Close(t, i + 1);
                    if (k.Is("count_big")) t[i] = new Tok(TokKind.Word, "COUNT");
                    else
                    {
                        t.Insert(close + 1, new Tok(TokKind.Punct, ")"));
                        t.InsertRange(close + 1, Words("AS integer"));
                        t.InsertRange(i, new[] { new Tok(TokKind.Word, "CAST"), new Tok(TokKind.Punct, "(") });
                    }
                }
            }
            for (int i = t.Count - 1; i >= 0; i--)
                if (t[i].Is("order") && i + 1 < t.Count && t[i + 1].Is("by")) NullsFirst(t, i + 2);
            for (int i = t.Count - 1; i >= 0; i--)
                if (t[i].Is("select")) Top(t, i);
            return Render(t);
        }

        static bool Next(List<Tok> t, int i, string punct) { return i + 1 < t.Count && t[i + 1].IsPunct(punct); }

        static IEnumerable<Tok> Words(string s) { return s.Split(' ').Select(w => new Tok(TokKind.Word, w)); }

        /// <summary>Index of the ')' that closes the '(' at open.</summary>
        static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsPunct("(")) depth++;
                else if (t[i].IsPunct(")") && --depth == 0) return i;
            }
            return t.Count - 1;
        }

        /// <summary>T-SQL names are case-insensitive: each bracketed or bare name becomes the database's quoted name.</summary>
        static List<Tok> MapNames(List<Tok> st, Catalog cat)
        {
            var rels = new HashSet<string>(st.Where(x => x.Kind == TokKind.Word || x.Kind == TokKind.Quoted)
                .Select(x => x.Text.ToLowerInvariant()).Where(cat.Relations.ContainsKey));
            var aliases = new Dictionary<string, string>();                 // T-SQL's ORDER BY may name a select alias in any case
            for (int i = 1; i < st.Count; i++)
                if (st[i - 1].Is("as") && (st[i].Kind == TokKind.Word || st[i].Kind == TokKind.Quoted)) aliases[st[i].Text.ToLowerInvariant()] = st[i].Text;
            var orderBy = new bool[st.Count];
            for (int i = 0; i + 1 < st.Count; i++)
                if (st[i].Is("order") && st[i + 1].Is("by"))
                    for (int j = i + 2, depth = 0; j < st.Count && depth >= 0; j++)
                    {
                        if (st[j].IsPunct("(")) depth++; else if (st[j].IsPunct(")")) depth--;
                        orderBy[j] = depth == 0;
                    }
            var t = new List<Tok>(st.Count);
            var inCast = new Stack<bool>();
            for (int i = 0; i < st.Count; i++)
            {
                var k = st[i];
                if (k.IsPunct("(")) inCast.Push(i > 0 && st[i - 1].Is("cast"));
                else if (k.IsPunct(")") && inCast.Count > 0) inCast.Pop();
                bool bare = k.Kind == TokKind.Word;
                if (bare && i > 0 && st[i - 1].Is("as") && inCast.Count > 0 && inCast.Peek()) { t.Add(k); continue; }
                if (!(bare || k.Kind == TokKind.Quoted) || (bare && Keywords.Contains(k.Text))) { t.Add(k); continue; }
                var prev = i > 0 ? st[i - 1] : null;
                string lower = k.Text.ToLowerInvariant(), actual = null;
                bool afterDot = prev != null && prev.IsPunct(".");
                if (prev != null && prev.IsPunct("(") && i > 1 && (st[i - 2].Is("convert") || st[i - 2].Is("dateadd"))) { t.Add(k); continue; }
                if (orderBy[i] && !afterDot && !Next(st, i, ".") && aliases.ContainsKey(lower)) actual = aliases[lower];
                else if (Next(st, i, "("))
                {
                    Catalog.Proc p;
                    if (cat.Procs.TryGetValue(lower, out p)) actual = p.Name;
                    else if (cat.Relations.ContainsKey(lower)) actual = cat.Relations[lower];   // INSERT INTO t (cols)
                }
                else if (prev != null && prev.Is("as") && !afterDot) actual = k.Text;
                else if (Next(st, i, ".") && Catalog.Schemas.Contains(lower)) actual = lower;
                else if ((afterDot && i > 1 && Catalog.Schemas.Contains(st[i - 2].Text.ToLowerInvariant()))
                         || (prev != null && (prev.Is("from") || prev.Is("join") || prev.Is("into") || prev.Is("update"))) || Next(st, i, "."))
                    actual = cat.Relations.TryGetValue(lower, out actual) ? actual : null;
                if (actual == null && !Next(st, i, "(") && !(prev != null && prev.Is("as")))
                {
                    List<KeyValuePair<string, string>> cols;
                    if (cat.Columns.TryGetValue(lower, out cols))
                    {
                        var inScope = cols.Where(c => rels.Contains(c.Value)).Select(c => c.Key).Distinct().ToList();
                        var pick = inScope.Count > 0 ? inScope : cols.Select(c => c.Key).Distinct().ToList();
                        actual = pick.Contains(k.Text) ? k.Text : pick[0];
                    }
                    else if (!Next(st, i, ".") && cat.Relations.ContainsKey(lower)) actual = cat.Relations[lower];
                }
                t.Add(actual != null ? new Tok(TokKind.Quoted, actual) : k);
            }
            return t;
        }

        /// <summary>CONVERT(type, expr [, style]) becomes CAST(expr AS pgtype).</summary>
        static void Convert(List<Tok> t, int i)
        {
            int close = Close(t, i + 1);
            var args = Args(t, i + 1, close);
            var repl = new List<Tok> { new Tok(TokKind.Word, "CAST"), new Tok(TokKind.Punct, "(") };
            repl.AddRange(args[1]);
            repl.Add(new Tok(TokKind.Word, "AS"));
            repl.Add(new Tok(TokKind.Word, PgType(args[0])));
            repl.Add(new Tok(TokKind.Punct, ")"));
            t.RemoveRange(i, close - i + 1);
            t.InsertRange(i, repl);
        }

        static List<List<Tok>> Args(List<Tok> t, int open, int close)
        {
            var args = new List<List<Tok>> { new List<Tok>() };
            int depth = 0;
            for (int j = open + 1; j < close; j++)
            {
                if (t[j].IsPunct("(")) depth++; else if (t[j].IsPunct(")")) depth--;
                if (depth == 0 && t[j].IsPunct(",")) { args.Add(new List<Tok>()); continue; }
                args[args.Count - 1].Add(t[j]);
            }
            return args;
        }

        /// <summary>CAST(x AS nvarchar(50)): the T-SQL type becomes PostgreSQL's.</summary>
        static void CastType(List<Tok> t, int i)
        {
            int close = Close(t, i + 1), depth = 0, at = -1;
            for (int j = i + 2; j < close; j++)
            {
                if (t[j].IsPunct("(")) depth++; else if (t[j].IsPunct(")")) depth--;
                else if (depth == 0 && t[j].Is("as")) at = j;
            }
            if (at < 0 || at + 1 >= close) return;
            string type = PgType(t.GetRange(at + 1, close - at - 1));
            t.RemoveRange(at + 1, close - at - 1);
            t.Insert(at + 1, new Tok(TokKind.Word, type));
        }

        static readonly Dictionary<string, string> DateParts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "year", "year" }, { "yy", "year" }, { "yyyy", "year" }, { "month", "month" }, { "mm", "month" }, { "m", "month" },
            { "day", "day" }, { "dd", "day" }, { "d", "day" }, { "week", "week" }, { "wk", "week" }, { "hour", "hour" }, { "hh", "hour" },
            { "minute", "minute" }, { "mi", "minute" }, { "n", "minute" }, { "second", "second" }, { "ss", "second" }, { "s", "second" },
            { "millisecond", "millisecond" }, { "ms", "millisecond" }
        };

        /// <summary>DATEADD(part, n, date) becomes (date + (n) * INTERVAL '1 part').</summary>
        static void DateAdd(List<Tok> t, int i)
        {
            int close = Close(t, i + 1);
            var args = Args(t, i + 1, close);
            // The date is always cast to timestamp, so the result is a timestamp even when the
            // argument is a date, unlike SQL Server, where DATEADD returns the type of its date
            // argument.
            var repl = new List<Tok> { new Tok(TokKind.Punct, "("), new Tok(TokKind.Word, "CAST"), new Tok(TokKind.Punct, "(") };
            repl.AddRange(args[2]);
            repl.AddRange(Words("AS timestamp ) + ("));
            repl.AddRange(args[1]);
            repl.AddRange(Words(") * INTERVAL"));
            repl.Add(new Tok(TokKind.String, "1 " + DateParts[args[0][0].Text]));
            repl.Add(new Tok(TokKind.Punct, ")"));
            t.RemoveRange(i, close - i + 1);
            t.InsertRange(i, repl);
        }

        public static string PgType(List<Tok> type)
        {
            string name = type[0].Text.ToLowerInvariant();
            var size = type.Skip(1).Where(x => x.Kind == TokKind.Number || x.Kind == TokKind.Word).Select(x => x.Text).ToList();
            switch (name)
            {
                // Fixed-length char and nchar become varchar, so values are not padded with blanks
                // to the declared length the way SQL Server pads them.
                case "nvarchar": case "varchar": case "nchar": case "char": case "sysname":
                    if (size.Count == 0) return "varchar(30)";
                    return size[0].Equals("max", StringComparison.OrdinalIgnoreCase) ? "text" : "varchar(" + size[0] + ")";
                case "ntext": case "text": return "text";
                case "int": return "integer";
                case "bigint": return "bigint";
                // tinyint becomes smallint, which accepts negative values and values above 255
                // that SQL Server's tinyint rejects.
                case "smallint": case "tinyint": return "smallint";
                case "bit": return "boolean";
                case "float": return "double precision";
                case "real": return "real";
                case "decimal": case "numeric": return size.Count == 0 ? "numeric(18,0)" : "numeric(" + string.Join(",", size) + ")";
                case "money": return "numeric(19,4)";
                // All three become timestamp: SQL Server rounds datetime to steps of about 3 ms
                // and smalldatetime to the minute, and that rounding is not applied here.
                case "datetime": case "smalldatetime": case "datetime2": return "timestamp";
                case "date": return "date";
                case "uniqueidentifier": return "uuid";
                case "varbinary": case "binary": case "image": return "bytea";
                default: return name;
            }
        }

        /// <summary>SQL Server sorts NULLs first: each ORDER BY item gets NULLS FIRST (ascending) or NULLS LAST (descending).</summary>
        static void NullsFirst(List<Tok> t, int start)
        {
            int depth = 0, j = start;
            var ends = new List<int>();
            for (; j < t.Count; j++)
            {
                if (t[j].IsPunct("(")) depth++;
                else if (t[j].IsPunct(")")) { if (depth == 0) break; depth--; }
                else if (depth == 0 && (t[j].IsPunct(",") )) ends.Add(j);
                else if (depth == 0 && (t[j].Is("limit") || t[j].Is("offset") || t[j].Is("for") || t[j].Is("union"))) break;
            }
            ends.Add(j);
            for (int e = ends.Count - 1; e >= 0; e--)
            {
                int end = ends[e];
                var last = t[end - 1];
                if (last.Is("first") || last.Is("last")) continue;
                t.InsertRange(end, Words(last.Is("desc") ? "NULLS LAST" : "NULLS FIRST"));
            }
        }

        /// <summary>SELECT [DISTINCT] TOP (n) ... becomes SELECT [DISTINCT] ... LIMIT n at the end of that query.</summary>
        static void Top(List<Tok> t, int sel)
        {
            int i = sel + 1;
            if (i < t.Count && (t[i].Is("distinct") || t[i].Is("all"))) i++;
            if (i >= t.Count || !t[i].Is("top")) return;
            List<Tok> limit;
            if (t[i + 1].IsPunct("("))
            {
                int close = Close(t, i + 1);
                limit = t.GetRange(i + 2, close - i - 2);
                t.RemoveRange(i, close - i + 1);
            }
            else
            {
                limit = new List<Tok> { t[i + 1] };
                t.RemoveRange(i, 2);
            }
            int depth = 0, j = sel;
            for (; j < t.Count; j++)
            {
                if (t[j].IsPunct("(")) depth++;
                else if (t[j].IsPunct(")")) { if (depth == 0) break; depth--; }
            }
            t.InsertRange(j, new[] { new Tok(TokKind.Word, "LIMIT"), new Tok(TokKind.Punct, "(") }.Concat(limit).Concat(new[] { new Tok(TokKind.Punct, ")") }));
        }

        public static string Render(IList<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                if (i > 0)
                {
                    var p = t[i - 1];
                    bool tight = t[i].IsPunct(",") || t[i].IsPunct(")") || t[i].IsPunct(".") || p.IsPunct("(") || p.IsPunct(".")
                                 || (t[i].IsPunct("(") && (p.Kind == TokKind.Word || p.Kind == TokKind.Quoted) && !Keywords.Contains(p.Text));
                    if (!tight) sb.Append(' ');
                }
                sb.Append(t[i]);
            }
            return sb.ToString();
        }
    }
}
