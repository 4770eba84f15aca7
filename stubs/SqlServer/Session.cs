// Stand-in for SQL Server: one client connection. Answers prelogin, login7, SQL batches, RPCs (sp_executesql and procedure
// calls) and transaction-manager requests, running the rewritten statements on its own PostgreSQL connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    sealed class Session
    {
        readonly TcpClient client;
        readonly TdsStream tds;
        readonly string pgConnectionString;
        NpgsqlConnection pg;
        NpgsqlTransaction tx;
        long txDescriptor, rowCount;
        Catalog cat;
        static long lastDescriptor = 0x1000;

        const int CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdExec = 0xE0;

        public Session(TcpClient client, string pgConnectionString)
        {
            this.client = client;
            this.pgConnectionString = pgConnectionString;
            tds = new TdsStream(client.GetStream());
        }

        public void Run()
        {
            try
            {
                byte[] payload;
                int type;
                while ((type = tds.ReadMessage(out payload)) >= 0)
                {
                    // The reset flag only rolls back the open transaction (unless told to keep it)
                    // and clears the row count. SQL Server also resets other session state, such
                    // as SET options and temporary tables.
                    if ((tds.LastStatus & 0x18) != 0) Reset((tds.LastStatus & 0x10) != 0);
                    if (pg != null && pg.State != System.Data.ConnectionState.Open)
                    {
                        pg.Dispose();                   // PostgreSQL ended the connection: the next request gets a new one
                        pg = new NpgsqlConnection(pgConnectionString);
                        pg.Open();
                        tx = null;
                    }
                    var w = new TokenWriter();
                    try
                    {
                        switch (type)
                        {
                            case 0x12: tds.WriteMessage(0x04, Prelogin()); continue;
                            case 0x10: Login(payload, w); continue;
                            case 0x01: Batch(payload, w); break;
                            case 0x03: Rpc(payload, w); break;
                            case 0x0E: TransactionManager(payload, w); break;
                            case 0x06: w.Done(0xFD, TokenWriter.DoneAttn, 0, 0); break;
                            default: throw new NotSupportedException("message type 0x" + type.ToString("X2"));
                        }
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        Console.Error.WriteLine(e);
                        w = new TokenWriter();
                        w.Message(true, 50000, 16, e.Message, null);
                        w.Done(0xFD, TokenWriter.DoneError, 0, 0);
                    }
                    tds.WriteMessage(0x04, w.ToArray());
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally
            {
                if (pg != null) pg.Dispose();
                client.Close();
            }
        }

        /// <summary>The reset-connection flag: a pooled connection is handed to a new user (keeping its transaction when asked).</summary>
        void Reset(bool keepTransaction)
        {
            if (tx != null && !keepTransaction) { tx.Rollback(); tx = null; }
            rowCount = 0;
        }

        static byte[] Prelogin()
        {
            var m = new MemoryStream();
            // The encryption option is always 2 (not supported) and MARS is always 0, whatever the
            // client asks. SQL Server can negotiate encryption instead.
            byte[][] options = { new byte[] { 10, 50, 0x06, 0x40, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                m.WriteByte((byte)i);
                m.WriteByte((byte)(offset >> 8)); m.WriteByte((byte)offset);
                m.WriteByte(0); m.WriteByte((byte)options[i].Length);
                offset += options[i].Length;
            }
            m.WriteByte(0xFF);
            foreach (var o in options) m.Write(o, 0, o.Length);
            return m.ToArray();
        }

        void Login(byte[] payload, TokenWriter w)
        {
            // Only the packet size and database name are read, so the user name and password are
            // never checked. SQL Server rejects a failed login with an error.
            var r = new PayloadReader(payload, 8);
            int packetSize = r.Int();
            r.Pos = 68;
            int dbOffset = r.UShort(), dbLength = r.UShort();
            string database = Encoding.Unicode.GetString(payload, dbOffset, dbLength * 2);
            pg = new NpgsqlConnection(pgConnectionString);
            pg.Open();
            cat = Catalog.Load(pg);
            // The database name is echoed back without checking that it exists, and an empty name
            // becomes master. SQL Server fails the login for a database it does not have.
            w.EnvChange(1, database.Length > 0 ? database : "master", "master");
            w.EnvChangeBytes(7, TokenWriter.Collation, new byte[0]);
            // The language is always reported as us_english, whatever the login asked for.
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            w.EnvChange(4, packetSize.ToString(), tds.PacketSize.ToString());
            w.Done(0xFD, 0, 0, 0);
            tds.WriteMessage(0x04, w.ToArray());
            tds.PacketSize = packetSize;
        }

        void Batch(byte[] payload, TokenWriter w)
        {
            var r = new PayloadReader(payload);
            r.AllHeaders();
            string sql = Encoding.Unicode.GetString(payload, r.Pos, payload.Length - r.Pos);
            Execute(sql, new Dictionary<string, RpcParam>(StringComparer.OrdinalIgnoreCase), w, false);
            w.ClearLastMore();
        }

        void Rpc(byte[] payload, TokenWriter w)
        {
            var r = new PayloadReader(payload);
            r.AllHeaders();
            int nameLength = r.UShort(), procId = 0;
            string procName = null;
            if (nameLength == 0xFFFF) procId = r.UShort(); else procName = r.Unicode(nameLength);
            r.UShort();
            var ps = new List<RpcParam>();
            while (!r.AtEnd && payload[r.Pos] != 0x80 && payload[r.Pos] != 0xFF) ps.Add(r.Param());
            var prms = new Dictionary<string, RpcParam>(StringComparer.OrdinalIgnoreCase);
            bool ok;
            int status = 0, first;
            if (procId == 10 || string.Equals(procName, "sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                first = 2;
                foreach (var p in ps.Skip(first)) prms[p.Name] = p;
                ok = Execute((string)ps[0].Value, prms, w, true);
            }
            else
            {
                first = 0;
                var call = new ExecCall { ProcName = procName.Split('.').Last().Trim('[', ']') };
                foreach (var p in ps)
                {
                    prms[p.Name] = p;
                    call.Args.Add(new ExecArg { Name = p.Name.TrimStart('@'), Output = p.IsOutput, Value = new List<Tok> { new Tok(TokKind.Param, p.Name) } });
                }
                ok = Guard(w, () => status = Exec(call, prms, w, true));
            }
            w.ReturnStatus(status);
            if (ok)
                for (int i = first; i < ps.Count; i++)
                    if (ps[i].IsOutput)
                    {
                        var v = ps[i].Value;
                        w.ReturnValue(i, ps[i].Name, v == null || v is DBNull ? ps[i].Type : TdsType.Of(v), v);
                    }
            w.Done(0xFE, ok ? 0 : TokenWriter.DoneError, CmdExec, 0);
        }

        void TransactionManager(byte[] payload, TokenWriter w)
        {
            var r = new PayloadReader(payload);
            r.AllHeaders();
            int request = r.UShort();
            byte[] empty = new byte[0];
            switch (request)
            {
                case 5:
                    // A begin request while a transaction is open keeps that transaction and hands
                    // out a new descriptor for it. The isolation level and name in the request are
                    // not read, unlike in SQL Server.
                    if (tx == null) tx = pg.BeginTransaction();
                    txDescriptor = System.Threading.Interlocked.Increment(ref lastDescriptor);
                    w.EnvChangeBytes(8, BitConverter.GetBytes(txDescriptor), empty);
                    break;
                case 7:
                case 8:
                    var done = tx;
                    tx = null;
                    if (done != null) { if (request == 7) done.Commit(); else done.Rollback(); }
                    w.EnvChangeBytes(request == 7 ? 9 : 10, empty, BitConverter.GetBytes(txDescriptor));
                    break;
                // Only begin (5), commit (7) and rollback (8) are answered. Any other request,
                // such as a savepoint, comes back as error 50000, where SQL Server would carry it
                // out.
                default:
                    throw new NotSupportedException("transaction manager request " + request);
            }
            w.Done(0xFD, 0, 0, 0);
        }

        /// <summary>Runs each statement of a batch; stops at the first error, which goes to the client as an ERROR token.</summary>
        bool Execute(string sql, Dictionary<string, RpcParam> prms, TokenWriter w, bool inProc)
        {
            var statements = Rewriter.Split(Rewriter.Tokenize(sql));
            if (statements.Count == 0) w.Done(inProc ? 0xFF : 0xFD, TokenWriter.DoneMore, 0, 0);
            foreach (var st in statements)
            {
                bool ok = Guard(w, () =>
                {
                    if (Rewriter.IsExec(st)) Exec(Rewriter.ParseExec(st), prms, w, inProc);
                    else
                    {
                        int curCmd = st[0].Is("insert") ? CmdInsert : st[0].Is("update") ? CmdUpdate : st[0].Is("delete") ? CmdDelete : CmdSelect;
                        Run(Rewriter.Rewrite(st, cat, rowCount), prms, w, inProc, curCmd, null);
                    }
                });
                if (!ok) return false;
            }
            return true;
        }

        bool Guard(TokenWriter w, Action body)
        {
            try
            {
                body();
                return true;
            }
            catch (PostgresException e)
            {
                Console.Error.WriteLine("PostgreSQL " + e.SqlState + ": " + e.MessageText + "\n  in: " + e.Statement?.SQL);
                w.Message(true, ErrorNumber(e.SqlState), 16, e.MessageText, null);
            }
            catch (SqlError e)
            {
                w.Message(true, e.Number, 16, e.Message, null);
            }
            w.Done(0xFD, TokenWriter.DoneError | TokenWriter.DoneMore, 0, 0);
            return false;
        }

        static int ErrorNumber(string state)
        {
            switch (state)
            {
                case "23505": return 2627;
                case "23503": return 547;
                case "23502": return 515;
                case "42P01": return 208;
                case "42703": return 207;
                case "42883": return 4121;
                case "22P02": return 245;
                case "22003": return 8115;
                case "22001": return 8152;
                case "22012": return 8134;
                case "40P01": return 1205;
                // Any PostgreSQL state not listed here is reported as 50000, not as the number SQL
                // Server would give for the same failure.
                default: return 50000;
            }
        }

        /// <summary>Runs one PostgreSQL statement and writes its rows (or its row count) as tokens.</summary>
        List<object[]> Run(string sql, Dictionary<string, RpcParam> prms, TokenWriter w, bool inProc, int curCmd,
            Func<List<string>, List<TdsType>, List<object[]>, bool> rowsHandler)
        {
            using (var cmd = new NpgsqlCommand())
            {
                cmd.Connection = pg;
                cmd.Transaction = tx;
                cmd.CommandText = BindParameters(sql, prms, cmd.Parameters);
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.FieldCount == 0)
                    {
                        rowCount = Math.Max(reader.RecordsAffected, 0);
                        w.Done(inProc ? 0xFF : 0xFD, TokenWriter.DoneMore | TokenWriter.DoneCount, curCmd, rowCount);
                        return null;
                    }
                    var names = new List<string>();
                    var pgTypes = new List<string>();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        names.Add(reader.GetName(i) == "?column?" ? "" : reader.GetName(i));
                        pgTypes.Add(reader.GetDataTypeName(i));
                    }
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            try { row[i] = reader.GetValue(i); }
                            catch (InvalidCastException) { row[i] = reader.GetProviderSpecificValue(i).ToString(); }
                        }
                        rows.Add(row);
                    }
                    rowCount = rows.Count;
                    var types = pgTypes.Select((t, i) => ColumnType(t, rows, i)).ToList();
                    if (rowsHandler != null && !rowsHandler(names, types, rows)) return rows;
                    WriteRows(w, names, types, rows, inProc);
                    return rows;
                }
            }
        }

        /// <summary>Each use of a parameter becomes a PostgreSQL parameter of its own, so that each use takes its type from
        /// its own context, as SQL Server converts the value where it is used.</summary>
        static string BindParameters(string sql, Dictionary<string, RpcParam> prms, NpgsqlParameterCollection target)
        {
            var sb = new StringBuilder();
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (quote != '\0') { if (c == quote) quote = '\0'; }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '@')
                {
                    int e = i + 1;
                    while (e < sql.Length && (char.IsLetterOrDigit(sql[e]) || sql[e] == '_')) e++;
                    RpcParam p;
                    if (e > i + 1 && prms.TryGetValue(sql.Substring(i, e - i), out p))
                    {
                        string name = "b" + target.Count;
                        target.Add(ToNpgsql(name, p));
                        sb.Append('@').Append(name);
                        i = e - 1;
                        continue;
                    }
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        static void WriteRows(TokenWriter w, List<string> names, List<TdsType> types, List<object[]> rows, bool inProc)
        {
            w.ColMetadata(names, types);
            foreach (var row in rows) w.Row(types, row);
            w.Done(inProc ? 0xFF : 0xFD, TokenWriter.DoneMore | TokenWriter.DoneCount, CmdSelect, rows.Count);
        }

        static NpgsqlParameter ToNpgsql(string name, RpcParam p)
        {
            var np = new NpgsqlParameter(name, p.Value ?? DBNull.Value);
            if (p.IsString) np.NpgsqlDbType = NpgsqlDbType.Unknown;   // typed by its context, as SQL Server converts implicitly
            else
                switch (p.Type.Kind)
                {
                    case TdsKind.Int: np.NpgsqlDbType = p.Type.Size == 8 ? NpgsqlDbType.Bigint : p.Type.Size == 4 ? NpgsqlDbType.Integer : NpgsqlDbType.Smallint; break;
                    case TdsKind.Bit: np.NpgsqlDbType = NpgsqlDbType.Boolean; break;
                    case TdsKind.Float: np.NpgsqlDbType = p.Type.Size == 4 ? NpgsqlDbType.Real : NpgsqlDbType.Double; break;
                    case TdsKind.Decimal: np.NpgsqlDbType = NpgsqlDbType.Numeric; break;
                    case TdsKind.Guid: np.NpgsqlDbType = NpgsqlDbType.Uuid; break;
                    case TdsKind.DateTime: np.NpgsqlDbType = NpgsqlDbType.Timestamp; break;
                    case TdsKind.Date: np.NpgsqlDbType = NpgsqlDbType.Date; break;
                    case TdsKind.VarBinary: np.NpgsqlDbType = NpgsqlDbType.Bytea; break;
                }
            if (p.Value is byte && np.NpgsqlDbType == NpgsqlDbType.Smallint) np.Value = (short)(byte)p.Value;
            return np;
        }

        /// <summary>The SQL Server type of a result column, from PostgreSQL's type name (with its modifiers).</summary>
        static TdsType ColumnType(string pgType, List<object[]> rows, int i)
        {
            var m = Regex.Match(pgType, @"\((\d+)(?:,\s*(\d+))?\)");        // numeric(19, 2), character varying(50), timestamp(3) without time zone
            string name = Regex.Replace(pgType, @"\(.*?\)", "").Trim();
            int size = m.Success ? int.Parse(m.Groups[1].Value) : -1;
            switch (name)
            {
                case "integer": return new TdsType(TdsKind.Int, 4);
                case "bigint": return new TdsType(TdsKind.Int, 8);
                case "smallint": return new TdsType(TdsKind.Int, 2);
                case "boolean": return new TdsType(TdsKind.Bit);
                case "double precision": return new TdsType(TdsKind.Float, 8);
                case "real": return new TdsType(TdsKind.Float, 4);
                case "uuid": return new TdsType(TdsKind.Guid);
                case "date": return new TdsType(TdsKind.Date);
                case "timestamp without time zone": case "timestamp with time zone": case "timestamp": case "timestamptz":
                    return new TdsType(TdsKind.DateTime);
                case "bytea": return new TdsType(TdsKind.VarBinary, -1);
                case "numeric":
                    if (size > 0) return new TdsType(TdsKind.Decimal, 17, (byte)Math.Min(size, 38), (byte)(m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0));
                    int scale = rows.Where(r => r[i] is decimal).Select(r => (decimal.GetBits((decimal)r[i])[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
                    return new TdsType(TdsKind.Decimal, 17, 38, (byte)scale);
                case "character varying": case "character":
                    if (size > 0 && size <= 4000) return new TdsType(TdsKind.NVarChar, size * 2);
                    break;
            }
            for (int r = 0; r < rows.Count; r++)
                if (!(rows[r][i] is DBNull) && !(rows[r][i] is string)) rows[r][i] = Convert.ToString(rows[r][i], System.Globalization.CultureInfo.InvariantCulture);
            int longest = rows.Select(r => r[i] is string ? ((string)r[i]).Length : 0).DefaultIfEmpty(0).Max();
            return new TdsType(TdsKind.NVarChar, longest <= 4000 ? 8000 : -1);
        }

        /// <summary>EXEC [@ret =] proc args: calls the PostgreSQL function (or procedure) of that name. Its OUT columns named
        /// like an OUTPUT argument go back into that parameter, a column RETURN_VALUE (or an integer scalar result) is the
        /// return status, other columns are the procedure's result set.</summary>
        int Exec(ExecCall call, Dictionary<string, RpcParam> prms, TokenWriter w, bool inProc)
        {
            Catalog.Proc proc;
            if (!cat.Procs.TryGetValue(call.ProcName.ToLowerInvariant(), out proc))
                throw new SqlError(2812, "Could not find stored procedure '" + call.ProcName + "'.");
            var modes = proc.ArgModes ?? proc.ArgNames.Select(_ => "i").ToArray();
            var inputs = Enumerable.Range(0, modes.Length).Where(k => modes[k] != "o" && modes[k] != "t").ToList();
            var args = new List<string>();
            var outputs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);   // PostgreSQL argument -> T-SQL variable
            for (int k = 0; k < call.Args.Count; k++)
            {
                var a = call.Args[k];
                int index = a.Name == null ? (k < inputs.Count ? inputs[k] : -1)
                    : Array.FindIndex(proc.ArgNames, n => string.Equals(n, a.Name, StringComparison.OrdinalIgnoreCase));
                string pgName = index >= 0 && index < proc.ArgNames.Length ? proc.ArgNames[index] : a.Name;
                if (a.Output && a.Value.Count == 1 && a.Value[0].Kind == TokKind.Param) outputs[pgName ?? ""] = a.Value[0].Text;
                if (index >= 0 && modes[index] == "o" && !proc.IsProcedure) continue;
                string value = Rewriter.Rewrite(a.Value, cat, rowCount);
                args.Add(a.Name == null || pgName == null ? value : "\"" + pgName + "\" => " + value);
            }
            if (proc.IsProcedure)
                foreach (int k in Enumerable.Range(0, modes.Length).Where(k => modes[k] == "o"))
                    if (!call.Args.Any(a => string.Equals(a.Name, proc.ArgNames[k], StringComparison.OrdinalIgnoreCase))) args.Add("\"" + proc.ArgNames[k] + "\" => NULL");
            string target = "\"" + proc.Schema + "\".\"" + proc.Name + "\"(" + string.Join(", ", args) + ")";
            bool scalar = !proc.IsProcedure && !proc.ReturnsSet && !modes.Any(x => x == "o" || x == "b" || x == "t") && proc.ReturnType != "record";
            string sql = proc.IsProcedure ? "CALL " + target : scalar ? "SELECT " + target + " AS \"" + proc.Name + "\"" : "SELECT * FROM " + target;
            int status = 0;
            bool wroteRows = false, ran = false;   // a call whose columns all went into parameters still ends with a DONE
            Run(sql, prms, w, inProc, CmdSelect, (names, types, rows) =>
            {
                ran = true;
                if (scalar)
                {
                    if (proc.ReturnType == "void") return false;
                    if (types[0].Kind != TdsKind.Int) return wroteRows = true;
                    status = rows.Count > 0 && !(rows[0][0] is DBNull) ? Convert.ToInt32(rows[0][0]) : 0;
                    return false;
                }
                var keep = new List<int>();
                for (int c = 0; c < names.Count; c++)
                {
                    string variable;
                    if (string.Equals(names[c], "RETURN_VALUE", StringComparison.OrdinalIgnoreCase))
                    {
                        if (rows.Count > 0 && !(rows[0][c] is DBNull)) status = Convert.ToInt32(rows[0][c]);
                    }
                    else if (outputs.TryGetValue(names[c], out variable))
                    {
                        RpcParam p;
                        if (prms.TryGetValue(variable, out p)) p.Value = rows.Count > 0 ? rows[0][c] : DBNull.Value;
                    }
                    else keep.Add(c);
                }
                if (keep.Count > 0)
                {
                    WriteRows(w, keep.Select(c => names[c]).ToList(), keep.Select(c => types[c]).ToList(),
                        rows.Select(r => keep.Select(c => r[c]).ToArray()).ToList(), inProc);
                    wroteRows = true;
                }
                return false;
            });
            if (ran && !wroteRows) w.Done(inProc ? 0xFF : 0xFD, TokenWriter.DoneMore, CmdExec, 0);
            RpcParam ret;
            if (call.ReturnVariable != null && prms.TryGetValue(call.ReturnVariable, out ret)) ret.Value = status;
            return status;
        }
    }

    /// <summary>An error the stand-in itself raises, with the number SQL Server gives it.</summary>
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }
}
