// Stand-in for SQL Server: one client connection. Answers PRELOGIN and LOGIN7, runs SQL batches,
// RPCs (sp_executesql and stored procedures by name), transaction-manager requests and bulk loads
// on its own PostgreSQL connection, and runs IF/BEGIN/END, DECLARE/SET and EXEC itself.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Npgsql;
using StatementType = Npgsql.StatementType;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves one client connection: Run reads each TDS message, and Request sends it to the batch,
    /// RPC, transaction or bulk-load path, which writes its reply into a fresh TdsWriter. Unlike
    /// SQL Server, it never encrypts and never checks a password, and each batch or RPC begins with
    /// an empty variable dictionary.
    /// </summary>
    sealed class Variable
    {
        public string PgType;
        public object Value;
    }

    sealed class BatchAbort : Exception { }
    sealed class ReturnSignal : Exception { }

    sealed class Session : IRewriteContext
    {
        readonly TcpClient _client;
        readonly string _pgConnectionString;
        TdsWire _wire;
        NpgsqlConnection _pg;
        TdsWriter _out;
        string _database = "master", _login = "";
        int _tranCount;
        long _tranId, _rowCount;
        int _lastError;
        bool _noCount, _fmtOnly;
        (string Table, bool KeepNulls)? _bulk;
        Dictionary<string, Variable> _env = new(StringComparer.OrdinalIgnoreCase);
        byte _doneToken = Tds.Done;

        public Session(TcpClient client, string pg) { _client = client; _pgConnectionString = pg; }

        public string Database => _database;

        public void Run()
        {
            try
            {
                using (_client)
                {
                    _wire = new TdsWire(_client.GetStream());
                    TdsMessage m;
                    while ((m = _wire.Read()) != null)
                    {
                        _out = new TdsWriter();
                        switch (m.Type)
                        {
                            case Tds.PreLogin: _wire.Write(Tds.Reply, PreLoginReply()); continue;
                            case Tds.Login7: Login(m.Data); continue;
                            case Tds.Attention:
                                // SqlClient sends it after the reply it cancels has come in (a bulk
                                // copy's end, SqlCommand.Cancel): only the acknowledgement is owed.
                                Program.Trace("attention");
                                _out.Done(Tds.Done, Tds.DoneAttn, 0, 0);
                                break;
                            default:
                                Request(m);
                                break;
                        }
                        _wire.Write(Tds.Reply, _out.Finish());
                    }
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine("session ended: " + e); }
            finally { _pg?.Dispose(); }
        }

        void Request(TdsMessage m)
        {
            try
            {
                if (m.ResetConnection || m.ResetKeepTransaction) Reset(m.ResetConnection);
                switch (m.Type)
                {
                    case Tds.SqlBatch: Batch(m.Data); break;
                    case Tds.Rpc: Rpc(m.Data); break;
                    case Tds.TransMgr: TransactionRequest(m.Data); break;
                    case Tds.BulkLoad: BulkLoad(m.Data); break;
                    default: throw new TsqlException(4002, $"The incoming tabular data stream (TDS) message type {m.Type} is not supported.");
                }
            }
            catch (TsqlException e)
            {
                Error(e.Number, e.Message);
                _out.Done(Tds.Done, Tds.DoneError, 0, 0);
            }
            catch (PostgresException e)
            {
                Error(e);
                _out.Done(Tds.Done, Tds.DoneError, 0, 0);
            }
            catch (Exception e) when (e is not IOException)
            {
                Console.Error.WriteLine("request failed: " + e);
                Error(50000, e.Message);
                _out.Done(Tds.Done, Tds.DoneError, 0, 0);
            }
        }

        static byte[] PreLoginReply()
        {
            // VERSION 15.0.2000, ENCRYPTION not supported (2), INSTOPT ok, THREADID none, MARS off.
            var options = new (byte Id, byte[] Data)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
            var w = new TdsWriter();
            int offset = options.Length * 5 + 1;
            foreach (var o in options)
            {
                w.Byte(o.Id);
                w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte((byte)(o.Data.Length >> 8)); w.Byte((byte)o.Data.Length);
                offset += o.Data.Length;
            }
            w.Byte(0xFF);
            foreach (var o in options) w.Raw(o.Data);
            return w.Bytes();
        }

        /// <summary>
        /// Reads only the login name and database from LOGIN7 and never reads or checks a password,
        /// whereas SQL Server fails a login whose credentials don't match. Any database name is
        /// accepted too, and error 4060 goes out only when the PostgreSQL connection fails; SQL
        /// Server answers a database that doesn't exist with that error.
        /// </summary>
        void Login(byte[] data)
        {
            int requestedPacketSize = BitConverter.ToInt32(data, 8);
            string Field(int at)
            {
                int offset = BitConverter.ToUInt16(data, at), length = BitConverter.ToUInt16(data, at + 2);
                return Encoding.Unicode.GetString(data, offset, length * 2);
            }
            _login = Field(40);
            string database = Field(68);
            if (database.Length > 0) _database = database;
            try
            {
                _pg = new NpgsqlConnection(_pgConnectionString);
                _pg.Open();
                using (var cmd = Command("SELECT set_config('tsql.database', $1, false), set_config('tsql.login', $2, false), pg_backend_pid(), EXISTS (SELECT 1 FROM pg_namespace WHERE nspname = lower($1) AND nspname <> 'public')", _database, _login))
                using (var rd = cmd.ExecuteReader())
                {
                    rd.Read();
                    _wire.Spid = (ushort)rd.GetInt32(2);
                    bool ownSchema = rd.GetBoolean(3);
                    rd.Close();
                    // A database held as a schema of its own (DORLEVEL) sees its tables first.
                    if (ownSchema)
                    {
                        using var path = Command("SELECT set_config('search_path', format('%I, public, tsql', lower($1)), false)", _database);
                        path.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("login: " + e.Message);
                _out.Message(true, 4060, 11, $"Cannot open database \"{_database}\" requested by the login. The login failed.", Environment.MachineName, "");
                _out.Done(Tds.Done, Tds.DoneError, 0, 0);
                _wire.Write(Tds.Reply, _out.Finish());
                return;
            }
            int size = Math.Clamp(requestedPacketSize == 0 ? 4096 : requestedPacketSize, 512, 32767);
            _out.EnvChange(1, _database, "master");
            _out.EnvChange(7, Tds.Collation, new byte[0]);
            _out.EnvChange(2, "us_english", "");
            _out.LoginAck("Microsoft SQL Server");
            _out.EnvChange(4, size.ToString(CultureInfo.InvariantCulture), "4096");
            _out.Done(Tds.Done, 0, 0, 0);
            _wire.Write(Tds.Reply, _out.Finish());
            _wire.PacketSize = size;
        }

        /// <summary>
        /// Resets only NOCOUNT, FMTONLY and a pending bulk target, and rolls back when asked to.
        /// SQL Server's connection reset also drops temporary tables and restores every other SET
        /// option.
        /// </summary>
        void Reset(bool rollback)
        {
            if (rollback && _tranCount > 0)
            {
                Exec("ROLLBACK");
                _tranCount = 0;
            }
            _noCount = _fmtOnly = false;
            _bulk = null;
            _out.EnvChange(18, new byte[0], new byte[0]);
        }

        NpgsqlCommand Command(string sql, params object[] args)
        {
            var cmd = new NpgsqlCommand(sql, _pg) { CommandTimeout = 0 };
            foreach (var a in args) cmd.Parameters.Add(new NpgsqlParameter { Value = a ?? DBNull.Value });
            return cmd;
        }

        void Exec(string sql) { using var cmd = Command(sql); cmd.ExecuteNonQuery(); }

        /// <summary>Runs PostgreSQL work; inside a transaction under a savepoint, so a failing statement
        /// leaves the transaction usable as in SQL Server.</summary>
        T Pg<T>(Func<T> work)
        {
            if (_tranCount == 0) return work();
            Exec("SAVEPOINT tsql_statement");
            try
            {
                T result = work();
                Exec("RELEASE SAVEPOINT tsql_statement");
                return result;
            }
            catch (PostgresException)
            {
                Exec("ROLLBACK TO SAVEPOINT tsql_statement");
                Exec("RELEASE SAVEPOINT tsql_statement");
                throw;
            }
        }

        // ---- messages -------------------------------------------------------------------------

        void Error(int number, string message)
        {
            _lastError = number;
            // Every error goes out with severity 16, whereas SQL Server gives each message its own
            // severity.
            _out.Message(true, number, 16, message, Environment.MachineName, "");
        }

        void Error(PostgresException e)
        {
            var (number, text) = Errors.Map(e, _database, n => _statement != null && _statement.Spellings.TryGetValue(n, out var s) ? s : n);
            Console.Error.WriteLine($"error {number}: {e.MessageText}");
            Error(number, text);
        }

        // ---- SQL batch and RPC ----------------------------------------------------------------

        void Batch(byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            string sql = Encoding.Unicode.GetString(data, r.Pos, data.Length - r.Pos);
            Program.Trace("batch: " + sql);
            _doneToken = Tds.Done;
            _env = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            RunBatch(sql);
        }

        void RunBatch(string sql)
        {
            List<Stmt> statements;
            try { statements = Parser.Parse(sql); }
            catch (TsqlException e)
            {
                Error(e.Number, e.Message);
                _out.Done(_doneToken, Tds.DoneError | Tds.DoneMore, 0, 0);
                return;
            }
            try
            {
                foreach (var s in statements) Execute(s);
            }
            catch (BatchAbort) { }
            catch (ReturnSignal) { }
        }

        void Rpc(byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            while (!r.End)
            {
                int nameLength = r.UShort();
                string name = nameLength == 0xFFFF ? null : r.Chars(nameLength);
                int procId = name == null ? r.UShort() : 0;
                r.UShort();   // option flags
                var args = new List<(string Name, object Value)>();
                while (!r.End && r.Peek() != 0x80 && r.Peek() != 0xFF)
                {
                    string argName = r.BVarChar();
                    r.Byte();   // status flags
                    var type = TypeInfo.Read(r);
                    args.Add((argName, type.ReadValue(r)));
                }
                if (!r.End) r.Byte();
                RunRpc(name, procId, args);
            }
        }

        void RunRpc(string name, int procId, List<(string Name, object Value)> args)
        {
            _doneToken = Tds.DoneInProc;
            _env = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            bool failed = false;
            try
            {
                if (procId == 10 || (name != null && ProcName(name).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)))
                {
                    string sql = args.Count > 0 ? args[0].Value as string : null;
                    foreach (var a in args.Skip(2)) _env[a.Name] = new Variable { Value = a.Value };
                    Program.Trace("rpc: " + sql + " | " + string.Join(", ", args.Skip(2).Select(a => a.Name + "=" + Literals.Of(a.Value))));
                    int errors = _errorCount;
                    RunBatch(sql ?? "");
                    failed = _errorCount != errors;
                }
                else if (name == null)
                    throw new TsqlException(2812, $"The stand-in does not run system procedure {procId}.");
                else
                {
                    Program.Trace("rpc: " + name + " " + string.Join(", ", args.Select(a => a.Name + "=" + Literals.Of(a.Value))));
                    CallProcedure(name, args.Select(a => (string.IsNullOrEmpty(a.Name) ? null : a.Name, Literals.Of(a.Value), a.Value)).ToList());
                }
            }
            catch (TsqlException e) { Error(e.Number, e.Message); failed = true; }
            catch (PostgresException e) { Error(e); failed = true; }
            catch (BatchAbort) { failed = true; }
            // A call that succeeds always gets return status 0, whereas SQL Server sends the value
            // that the procedure's RETURN gave.
            if (!failed) _out.ReturnStatus(0);
            _out.Done(Tds.DoneProc, (ushort)(Tds.DoneMore | (failed ? Tds.DoneError : 0)), 0, 0);
        }

        int _errorCount;

        static string ProcName(string name)
        {
            var parts = Lexer.Lex(name).Where(t => t.IsName).ToList();
            return parts.Count == 0 ? name : parts[^1].Text;
        }

        // ---- statements -----------------------------------------------------------------------

        void Execute(Stmt s)
        {
            try
            {
                switch (s)
                {
                    case SqlStmt q: RunSql(q.Toks); break;
                    case IfStmt i:
                        if (Condition(i.Condition)) Execute(i.Then);
                        else if (i.Else != null) Execute(i.Else);
                        break;
                    case BlockStmt b: foreach (var x in b.Body) Execute(x); break;
                    case DeclareStmt d:
                        foreach (var v in d.Vars)
                        {
                            if (v.Type.Count > 0 && v.Type[0].IsWord("TABLE")) throw new TsqlException(102, "The stand-in has no table variables.");
                            string pgType = Rewriter.MapType(v.Type, false);
                            // A name declared twice simply replaces the earlier variable, while
                            // SQL Server rejects the batch with error 134.
                            _env[v.Name] = new Variable { PgType = pgType, Value = v.Init == null ? null : Scalar(v.Init, pgType) };
                        }
                        break;
                    case SetVarStmt v:
                        {
                            if (!_env.TryGetValue(v.Name, out var variable)) throw Undeclared(v.Name);
                            var expr = v.Expr;
                            if (v.Op != "=")
                                expr = new List<Tok> { new Tok(TokKind.Variable, v.Name), new Tok(TokKind.Symbol, v.Op.Substring(0, 1)), new Tok(TokKind.Symbol, "(") }
                                    .Concat(v.Expr).Append(new Tok(TokKind.Symbol, ")")).ToList();
                            variable.Value = Scalar(expr, variable.PgType);
                            break;
                        }
                    case SetOptionStmt o: SetOption(o.Toks); break;
                    case ExecStmt e when e.Dynamic != null:
                        {
                            string sql = Concat(e.Dynamic);
                            if (sql == null) break;
                            var outer = _env;
                            _env = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
                            try { RunBatch(sql); }
                            finally { _env = outer; }
                            break;
                        }
                    case ExecStmt e: ExecProcedure(e); break;
                    case TranStmt t: Transaction(t.Kind, t.Name, 0); break;
                    case InsertBulkStmt b: InsertBulk(b.Toks); break;
                    case ReturnStmt: throw new ReturnSignal();
                    case PrintStmt p:
                        _out.Message(false, 0, 0, Convert.ToString(Scalar(p.Expr, "text"), CultureInfo.InvariantCulture) ?? "", Environment.MachineName, "");
                        break;
                }
            }
            catch (TsqlException e)
            {
                Error(e.Number, e.Message);
                _errorCount++;
                _out.Done(_doneToken, Tds.DoneError | Tds.DoneMore, 0, 0);
                if (e.AbortsBatch) throw new BatchAbort();
            }
            catch (PostgresException e)
            {
                Error(e);
                _errorCount++;
                _out.Done(_doneToken, Tds.DoneError | Tds.DoneMore, 0, 0);
                if (!Errors.StatementOnly(_lastError)) throw new BatchAbort();
            }
        }

        static TsqlException Undeclared(string name) => new TsqlException(137, $"Must declare the scalar variable \"{name}\".");

        public string Variable(string name)
        {
            if (!_env.TryGetValue(name, out var v)) throw Undeclared(name);
            return Literals.Of(v.Value);
        }

        public string SysVariable(string name) => name switch
        {
            "TRANCOUNT" => _tranCount.ToString(CultureInfo.InvariantCulture),
            "SPID" => "pg_backend_pid()",
            "ROWCOUNT" => _rowCount.ToString(CultureInfo.InvariantCulture),
            "IDENTITY" => "tsql.scope_identity()",
            "ERROR" => _lastError.ToString(CultureInfo.InvariantCulture),
            "VERSION" => Literals.String("Microsoft SQL Server 2019 (stand-in on PostgreSQL)"),
            "SERVERNAME" => Literals.String(Environment.MachineName),
            "LANGUAGE" => "'us_english'",
            "DATEFIRST" => "7",
            "FETCH_STATUS" => "(-1)",
            _ => "NULL",
        };

        bool Condition(List<Tok> toks)
        {
            string sql = "SELECT CASE WHEN " + Rewriter.Expression(toks, this) + " THEN 1 ELSE 0 END";
            Program.Trace("  if: " + sql);
            return Pg(() => { using var cmd = Command(sql); return Convert.ToInt32(cmd.ExecuteScalar()) == 1; });
        }

        object Scalar(List<Tok> toks, string pgType)
        {
            string expr = Rewriter.Expression(toks, this);
            string sql = pgType == null ? "SELECT " + expr : $"SELECT CAST(({expr}) AS {pgType})";
            Program.Trace("  value: " + sql);
            object v = Pg(() => { using var cmd = Command(sql); return cmd.ExecuteScalar(); });
            return v is DBNull ? null : v;
        }

        /// <summary>EXEC('...' + @x): string literals and variables joined, each variable written as
        /// CONVERT(nvarchar, @x) writes it. NULL when any piece is NULL.</summary>
        string Concat(List<Tok> toks)
        {
            var sb = new StringBuilder();
            foreach (var t in toks)
            {
                if (t.IsSymbol("+")) continue;
                if (t.Kind == TokKind.String) sb.Append(t.Text);
                else if (t.Kind == TokKind.Variable)
                {
                    if (!_env.TryGetValue(t.Text, out var v)) throw Undeclared(t.Text);
                    string s = Literals.TsqlText(v.Value);
                    if (s == null) return null;
                    sb.Append(s);
                }
                else throw new TsqlException(102, $"Incorrect syntax near '{t.Text}'.");
            }
            return sb.ToString();
        }

        void SetOption(List<Tok> toks)
        {
            if (toks.Count < 2) return;
            bool on = toks[^1].IsWord("ON");
            if (toks[0].IsWord("NOCOUNT")) _noCount = on;
            else if (toks[0].IsWord("FMTONLY")) _fmtOnly = on;
        }

        // ---- plain statements -----------------------------------------------------------------

        Rewritten _statement;

        void RunSql(List<Tok> toks)
        {
            var rw = _statement = Rewriter.Statement(toks, this);
            Program.Trace("  sql: " + rw.Sql);
            if (_fmtOnly)
            {
                if (toks[0].IsWord("SELECT") || toks[0].IsWord("WITH")) Metadata(rw);
                return;
            }
            var result = Pg(() => Query(rw.Sql, rw));
            if (rw.NewNames.Count > 0) RecordSpellings(rw.NewNames);
            Write(result);
        }

        sealed class QueryResult
        {
            public List<ResultColumn> Columns;
            public List<object[]> Rows;
            public StatementType Type;
            public long Affected;
        }

        QueryResult Query(string sql, Rewritten names)
        {
            using var batch = new NpgsqlBatch(_pg) { Timeout = 0 };
            var command = new NpgsqlBatchCommand(sql);
            batch.BatchCommands.Add(command);
            var result = new QueryResult();
            using (var rd = batch.ExecuteReader())
            {
                if (rd.FieldCount > 0)
                {
                    result.Rows = new List<object[]>();
                    while (rd.Read())
                    {
                        var row = new object[rd.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = Value(rd, i);
                        result.Rows.Add(row);
                    }
                    result.Columns = Enumerable.Range(0, rd.FieldCount)
                        .Select(i => Column(rd.GetFieldType(i), rd.GetDataTypeName(i), names != null ? names.ColumnName(rd.GetName(i)) : Program.Spelling(rd.GetName(i)), result.Rows.Select(r => r[i]))).ToList();
                }
                while (rd.NextResult()) { }
            }
            result.Type = command.StatementType;
            result.Affected = command.RecordsAffected;
            return result;
        }

        static object Value(NpgsqlDataReader rd, int i)
        {
            if (rd.IsDBNull(i)) return null;
            try
            {
                object v = rd.GetValue(i);
                return v switch
                {
                    DateTime d when d.Kind == DateTimeKind.Utc => d.ToLocalTime(),
                    DateTimeOffset o => o.LocalDateTime,
                    string or bool or short or int or long or decimal or double or float or DateTime or TimeSpan or Guid or byte[] => v,
                    _ => Convert.ToString(v, CultureInfo.InvariantCulture),
                };
            }
            catch (Exception) when (rd.GetFieldType(i) == typeof(decimal))
            {
                return (decimal)rd.GetFieldValue<double>(i);
            }
        }

        static ResultColumn Column(Type type, string pgType, string name, IEnumerable<object> values)
        {
            var c = new ResultColumn { Name = name };
            if (type == typeof(int)) c.Type = TypeInfo.Int(4);
            else if (type == typeof(long)) c.Type = TypeInfo.Int(8);
            else if (type == typeof(short)) c.Type = TypeInfo.Int(2);
            else if (type == typeof(bool)) c.Type = new TypeInfo { Type = Tds.BitN, MaxLength = 1 };
            else if (type == typeof(double) || type == typeof(float)) c.Type = new TypeInfo { Type = Tds.FltN, MaxLength = 8 };
            else if (type == typeof(decimal))
            {
                var m = System.Text.RegularExpressions.Regex.Match(pgType, @"\((\d+),(\d+)\)");
                byte scale = m.Success ? byte.Parse(m.Groups[2].Value) : (byte)Math.Min(38, values.OfType<decimal>().Select(d => (decimal.GetBits(d)[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max());
                byte precision = m.Success ? byte.Parse(m.Groups[1].Value) : (byte)38;
                c.Type = new TypeInfo { Type = Tds.DecimalN, MaxLength = 17, Precision = precision, Scale = scale };
            }
            else if (type == typeof(DateTime)) c.Type = pgType == "date" ? new TypeInfo { Type = Tds.DateN } : new TypeInfo { Type = Tds.DateTimN, MaxLength = 8 };
            else if (type == typeof(TimeSpan) && pgType.StartsWith("time")) c.Type = new TypeInfo { Type = Tds.TimeN, Scale = 7 };
            else if (type == typeof(Guid)) c.Type = new TypeInfo { Type = Tds.GuidN, MaxLength = 16 };
            else if (type == typeof(byte[])) c.Type = new TypeInfo { Type = Tds.BigVarBinary, MaxLength = values.OfType<byte[]>().Any(b => b.Length > 8000) ? 0xFFFF : 8000 };
            else c.Type = TypeInfo.NVarChar(values.Any(v => v != null && Convert.ToString(v, CultureInfo.InvariantCulture).Length > 4000));
            return c;
        }

        void Write(QueryResult r)
        {
            ushort count = (ushort)(_noCount ? 0 : Tds.DoneCount);
            if (r.Columns != null)
            {
                _out.ColumnMetadata(r.Columns);
                foreach (var row in r.Rows) _out.Row(r.Columns, row);
                _rowCount = r.Rows.Count;
                _out.Done(_doneToken, (ushort)(Tds.DoneMore | count), Tds.CmdSelect, r.Rows.Count);
                return;
            }
            switch (r.Type)
            {
                case StatementType.Insert: case StatementType.Update: case StatementType.Delete: case StatementType.Merge: case StatementType.CreateTableAs:
                    _rowCount = r.Affected;
                    ushort cmd = r.Type switch { StatementType.Insert or StatementType.CreateTableAs => Tds.CmdInsert, StatementType.Delete => Tds.CmdDelete, _ => Tds.CmdUpdate };
                    _out.Done(_doneToken, (ushort)(Tds.DoneMore | count), cmd, r.Affected);
                    break;
                default:
                    _rowCount = 0;
                    _out.Done(_doneToken, Tds.DoneMore, Tds.CmdOther, 0);
                    break;
            }
        }

        /// <summary>SET FMTONLY ON: the columns of a SELECT, with nullability and identity, no rows.</summary>
        void Metadata(Rewritten rw)
        {
            var columns = Pg(() =>
            {
                using var cmd = Command(rw.Sql);
                using var rd = cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
                return rd.GetColumnSchema().Select(c =>
                {
                    var col = Column(c.DataType, c.DataTypeName ?? "", rw.ColumnName(c.ColumnName), Array.Empty<object>());
                    if (col.Type.Type == Tds.NVarChar && !(c.ColumnSize > 0 && c.ColumnSize <= 4000)) col.Type = TypeInfo.NVarChar(true);
                    if (col.Type.Type == Tds.DecimalN)
                    {
                        col.Type.Precision = (byte)(c.NumericPrecision > 0 ? c.NumericPrecision.Value : 38);
                        col.Type.Scale = (byte)(c.NumericPrecision > 0 ? c.NumericScale ?? 0 : 10);
                    }
                    col.Nullable = c.AllowDBNull != false;
                    col.Identity = c.IsIdentity == true || c.IsAutoIncrement == true;
                    return col;
                }).ToList();
            });
            _out.ColumnMetadata(columns);
            _out.Done(_doneToken, Tds.DoneMore, Tds.CmdSelect, 0);
        }

        void RecordSpellings(List<string> names)
        {
            foreach (var n in names)
            {
                Program.Spellings[n.ToLowerInvariant()] = n;
                Pg(() =>
                {
                    using var cmd = Command("INSERT INTO tsql.spelling (name, spelling) VALUES ($1, $2) ON CONFLICT (name) DO UPDATE SET spelling = excluded.spelling", n.ToLowerInvariant(), n);
                    return cmd.ExecuteNonQuery();
                });
            }
        }

        // ---- procedures -----------------------------------------------------------------------

        void ExecProcedure(ExecStmt e)
        {
            var args = new List<(string Name, string Sql, object Value)>();
            foreach (var (name, value) in e.Args)
            {
                object v = value.Count == 1 && value[0].Kind == TokKind.String ? value[0].Text
                    : value.Count == 1 && value[0].Kind == TokKind.Variable && _env.TryGetValue(value[0].Text, out var var) ? var.Value
                    : Scalar(value, null);
                args.Add((name, Literals.Of(v), v));
            }
            string proc = ProcName(e.Procedure);
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                var outer = _env;
                _env = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
                foreach (var a in args.Skip(2)) _env[a.Name] = new Variable { Value = a.Value };
                try { RunBatch(args.Count > 0 ? args[0].Value as string ?? "" : ""); }
                finally { _env = outer; }
                return;
            }
            CallProcedure(e.Procedure, args);
        }

        /// <summary>A stored procedure by name: sp_tablecollations_100 here, any other from pg_proc
        /// (a PROCEDURE is CALLed, a function SELECTed from), named arguments by parameter name.</summary>
        void CallProcedure(string name, List<(string Name, string Sql, object Value)> args)
        {
            var parts = new List<Tok>();
            foreach (var t in Lexer.Lex(name))
            {
                if (t.IsName) parts.Add(t);
                else if (t.IsSymbol(".") && (parts.Count == 0 || parts[^1] == null)) parts.Add(null);
            }
            string proc = parts[^1].Text;
            if (proc.StartsWith("sp_tablecollations", StringComparison.OrdinalIgnoreCase))
            {
                TableCollations(args.Count > 0 ? args[0].Value as string : null);
                return;
            }
            string db = parts.Count >= 3 ? parts[^3]?.Text : null;
            string schema = string.IsNullOrEmpty(db) || db.Equals(_database, StringComparison.OrdinalIgnoreCase) ? "public" : db.ToLowerInvariant();
            string kind = null;
            string[] argNames = null;
            bool isVoid = false;
            Pg(() =>
            {
                using var cmd = Command("SELECT p.prokind::text, p.proargnames, p.prorettype = 'void'::regtype FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = $1 AND p.proname = $2 LIMIT 1", schema, proc.ToLowerInvariant());
                using var rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    kind = rd.GetString(0);
                    argNames = rd.IsDBNull(1) ? null : rd.GetFieldValue<string[]>(1);
                    isVoid = rd.GetBoolean(2);
                }
                return 0;
            });
            if (kind == null) throw new TsqlException(2812, $"Could not find stored procedure '{proc}'.");
            bool named = argNames != null && args.All(a => a.Name != null && argNames.Contains(a.Name.TrimStart('@').ToLowerInvariant()));
            string list = string.Join(", ", args.Select(a => named ? Rewriter.Quote(a.Name.TrimStart('@')) + " => " + a.Sql : a.Sql));
            string target = Rewriter.Quote(schema) + "." + Rewriter.Quote(proc);
            string sql = kind == "p" ? $"CALL {target}({list})" : isVoid ? $"SELECT {target}({list})" : $"SELECT * FROM {target}({list})";
            Program.Trace("  call: " + sql);
            var result = Pg(() => Query(sql, null));
            if (kind == "p" || isVoid) result.Columns = null;
            Write(result);
        }

        /// <summary>What SqlBulkCopy asks before a load: each column's collation, in column order.</summary>
        void TableCollations(string table)
        {
            var rows = Pg(() =>
            {
                using var cmd = Command("SELECT a.attnum::integer, a.attname::text, t.typcategory = 'S' FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid WHERE a.attrelid = tsql.object_regclass($1) AND a.attnum > 0 AND NOT a.attisdropped ORDER BY a.attnum", table ?? "");
                using var rd = cmd.ExecuteReader();
                var list = new List<object[]>();
                while (rd.Read())
                {
                    bool text = rd.GetBoolean(2);
                    list.Add(new object[] { rd.GetInt32(0), Program.Spelling(rd.GetString(1)), text ? Tds.Collation : null, text ? Tds.CollationName : null });
                }
                return list;
            });
            if (rows.Count == 0) throw new TsqlException(208, $"Invalid object name '{table}'.");
            var columns = new List<ResultColumn>
            {
                new ResultColumn { Name = "colid", Type = TypeInfo.Int(4) },
                new ResultColumn { Name = "name", Type = TypeInfo.NVarChar(false) },
                new ResultColumn { Name = "tds_collation_100", Type = new TypeInfo { Type = Tds.BigVarBinary, MaxLength = 5 } },
                new ResultColumn { Name = "collation_100", Type = TypeInfo.NVarChar(false) },
            };
            Write(new QueryResult { Columns = columns, Rows = rows });
        }

        // ---- transactions ---------------------------------------------------------------------

        void TransactionRequest(byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            int request = r.UShort();
            string Name() => r.Chars(r.Byte() / 2);   // the length is in bytes here
            switch (request)
            {
                case 5:
                    {
                        int isolation = r.Byte();
                        Transaction("BEGIN", Name(), isolation);
                        break;
                    }
                case 7: case 8:
                    {
                        string name = Name();
                        int flags = r.Byte();
                        Transaction(request == 7 ? "COMMIT" : "ROLLBACK", name, 0);
                        if ((flags & 1) != 0)
                        {
                            int isolation = r.Byte();
                            Transaction("BEGIN", Name(), isolation);
                        }
                        break;
                    }
                case 9: Transaction("SAVE", Name(), 0); break;
                default: throw new TsqlException(8509, "Distributed transactions are not supported by the stand-in.");
            }
        }

        string _tranName;

        void Transaction(string kind, string name, int isolation)
        {
            name = string.IsNullOrEmpty(name) ? null : name;
            byte[] Id() => BitConverter.GetBytes(_tranId);
            switch (kind)
            {
                case "BEGIN":
                    if (_tranCount++ > 0) return;
                    string level = isolation switch { 1 => " ISOLATION LEVEL READ UNCOMMITTED", 3 or 5 => " ISOLATION LEVEL REPEATABLE READ", 4 => " ISOLATION LEVEL SERIALIZABLE", _ => "" };
                    Exec("BEGIN" + level);
                    _tranId++;
                    _tranName = name;
                    _out.EnvChange(8, Id(), new byte[0]);
                    break;
                case "COMMIT":
                    if (_tranCount == 0) throw new TsqlException(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    if (--_tranCount > 0) return;
                    Exec("COMMIT");
                    _out.EnvChange(9, new byte[0], Id());
                    break;
                case "ROLLBACK":
                    if (_tranCount == 0) throw new TsqlException(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    if (name != null && name != _tranName)
                    {
                        Exec("ROLLBACK TO SAVEPOINT " + Rewriter.Quote(name));
                        return;
                    }
                    _tranCount = 0;
                    Exec("ROLLBACK");
                    _out.EnvChange(10, new byte[0], Id());
                    break;
                case "SAVE":
                    if (_tranCount == 0) throw new TsqlException(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                    Exec("SAVEPOINT " + Rewriter.Quote(name ?? "tsql_save"));
                    break;
            }
        }

        // ---- bulk load ------------------------------------------------------------------------

        /// <summary>insert bulk T ([c] type, ...) with (...): the target of the BulkLoad message that follows.</summary>
        void InsertBulk(List<Tok> toks)
        {
            int open = toks.FindIndex(t => t.IsSymbol("("));
            if (open < 0) open = toks.Count;
            string table = Rewriter.Expression(toks.GetRange(2, open - 2), this);
            bool keepNulls = toks.Any(t => t.IsWord("KEEP_NULLS"));
            _bulk = (table, keepNulls);
        }

        void BulkLoad(byte[] data)
        {
            if (_bulk == null) throw new TsqlException(4804, "The bulk load data arrived without an insert bulk statement.");
            var (table, keepNulls) = _bulk.Value;
            _bulk = null;
            var r = new TdsReader(data);
            if (r.Byte() != Tds.ColMetadata) throw new TsqlException(4804, "Bulk load data without column metadata.");
            int count = r.UShort();
            var types = new TypeInfo[count];
            var names = new string[count];
            for (int i = 0; i < count; i++)
            {
                r.Int(); r.UShort();
                types[i] = TypeInfo.Read(r);
                if (types[i].Type is Tds.Text or Tds.NText or Tds.Image) r.UsVarChar();
                names[i] = r.BVarChar();
            }
            var rows = new List<object[]>();
            while (!r.End)
            {
                byte token = r.Byte();
                if (token == Tds.Done) break;
                var row = new object[count];
                byte[] nulls = token == 0xD2 ? r.Bytes((count + 7) / 8) : null;
                for (int i = 0; i < count; i++)
                    row[i] = nulls != null && (nulls[i / 8] & (1 << (i % 8))) != 0 ? null : types[i].ReadValue(r);
                rows.Add(row);
            }
            Program.Trace($"bulk: {rows.Count} rows into {table}");

            var defaults = new Dictionary<string, (bool HasDefault, bool Identity)>();
            using (var cmd = Command("SELECT a.attname::text, a.atthasdef OR a.attidentity <> '', a.attidentity <> '' OR pg_get_serial_sequence($1, a.attname) IS NOT NULL FROM pg_attribute a WHERE a.attrelid = $1::regclass AND a.attnum > 0 AND NOT a.attisdropped", table))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read()) defaults[rd.GetString(0)] = (rd.GetBoolean(1), rd.GetBoolean(2));
            var columns = names.Select(n => Rewriter.Ident(new Tok(TokKind.QuotedName, n))).ToArray();
            var identity = names.Where(n => defaults.TryGetValue(n.ToLowerInvariant(), out var d) && d.Identity).ToList();
            string head = $"INSERT INTO {table} ({string.Join(", ", columns)}){(identity.Count > 0 ? " OVERRIDING SYSTEM VALUE" : "")} VALUES ";

            bool ownTransaction = _tranCount == 0;
            Exec(ownTransaction ? "BEGIN" : "SAVEPOINT tsql_bulk");
            try
            {
                for (int at = 0; at < rows.Count; at += 500)
                {
                    var sb = new StringBuilder(head);
                    foreach (var row in rows.Skip(at).Take(500))
                    {
                        if (sb.Length > head.Length) sb.Append(", ");
                        sb.Append('(');
                        for (int i = 0; i < count; i++)
                        {
                            if (i > 0) sb.Append(", ");
                            bool useDefault = row[i] is null or DBNull && !keepNulls && defaults.TryGetValue(names[i].ToLowerInvariant(), out var d) && d.HasDefault;
                            sb.Append(useDefault ? "DEFAULT" : Literals.Of(row[i]));
                        }
                        sb.Append(')');
                    }
                    Exec(sb.ToString());
                }
                foreach (var n in identity)
                {
                    string col = Rewriter.Ident(new Tok(TokKind.QuotedName, n));
                    using var cmd = Command($"SELECT setval(pg_get_serial_sequence($1, $2), coalesce((SELECT max({col}) FROM {table}), 1))", table, n.ToLowerInvariant());
                    cmd.ExecuteNonQuery();
                }
                Exec(ownTransaction ? "COMMIT" : "RELEASE SAVEPOINT tsql_bulk");
            }
            catch (PostgresException)
            {
                Exec(ownTransaction ? "ROLLBACK" : "ROLLBACK TO SAVEPOINT tsql_bulk");
                throw;
            }
            _out.Done(Tds.Done, Tds.DoneCount, Tds.CmdInsert, rows.Count);
        }
    }
}
