// Stand-in for SQL Server: the token-level rewrite of one T-SQL statement into PostgreSQL (names and
// prefixes, TOP, table hints, CONVERT, type names, IDENTITY, COUNT as int, variables as literals).
// The functions and operators PostgreSQL can hold are in compat.sql.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    interface IRewriteContext
    {
        string Database { get; }
        /// <summary>The literal for a variable or parameter; throws 137 when it is not declared.</summary>
        string Variable(string name);
        /// <summary>The SQL for @@NAME.</summary>
        string SysVariable(string name);
    }

    sealed class Rewritten
    {
        public string Sql;
        /// <summary>Lower-case name to the spelling the statement used (aliases first).</summary>
        public Dictionary<string, string> Spellings = new Dictionary<string, string>();
        /// <summary>Names used only as function names: SQL Server leaves such result columns unnamed.</summary>
        public HashSet<string> FunctionNames = new HashSet<string>();
        /// <summary>Column spellings of a CREATE TABLE or ALTER TABLE ADD, to record.</summary>
        public List<string> NewNames = new List<string>();

        public string ColumnName(string pgName)
        {
            if (pgName == "?column?" || FunctionNames.Contains(pgName)) return "";
            if (Spellings.TryGetValue(pgName, out var s)) return s;
            return Program.Spelling(pgName);
        }
    }

    sealed class Rewriter
    {
        static readonly HashSet<string> PgOnlyReserved = new(StringComparer.OrdinalIgnoreCase)
        {
            "ANALYSE", "ANALYZE", "ARRAY", "ASYMMETRIC", "BOTH", "DEFERRABLE", "DO", "ILIKE", "INITIALLY", "LATERAL",
            "LEADING", "LIMIT", "LOCALTIME", "LOCALTIMESTAMP", "NOTNULL", "PLACING", "RETURNING", "SIMILAR", "SYMMETRIC",
            "TRAILING", "VARIADIC", "VERBOSE", "WINDOW", "CONCURRENTLY", "TABLESAMPLE", "COLLATION", "FREEZE",
        };
        static readonly HashSet<string> Reserved = new(StringComparer.OrdinalIgnoreCase)
        {
            "ALL", "AND", "ANY", "AS", "ASC", "AUTHORIZATION", "BINARY", "CASE", "CAST", "CHECK", "COLLATE", "COLUMN",
            "CONSTRAINT", "CREATE", "CROSS", "CURRENT_DATE", "CURRENT_TIME", "CURRENT_TIMESTAMP", "CURRENT_USER",
            "DEFAULT", "DESC", "DISTINCT", "ELSE", "END", "EXCEPT", "FALSE", "FETCH", "FOR", "FOREIGN", "FROM", "FULL",
            "GRANT", "GROUP", "HAVING", "IN", "INNER", "INTERSECT", "INTO", "IS", "ISNULL", "JOIN", "LEFT", "LIKE",
            "NATURAL", "NOT", "NULL", "OFFSET", "ON", "ONLY", "OR", "ORDER", "OUTER", "OVERLAPS", "PRIMARY", "REFERENCES",
            "RIGHT", "SELECT", "SESSION_USER", "SOME", "TABLE", "THEN", "TO", "TRUE", "UNION", "UNIQUE", "USER", "USING",
            "WHEN", "WHERE", "WITH",
        };
        static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK", "READUNCOMMITTED", "READCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "UPDLOCK", "ROWLOCK",
            "PAGLOCK", "TABLOCK", "TABLOCKX", "HOLDLOCK", "NOWAIT", "READPAST", "XLOCK", "INDEX", "FORCESEEK", "NOEXPAND",
        };

        readonly IRewriteContext _ctx;
        readonly List<Tok> _t;
        readonly Rewritten _r = new Rewritten();

        Rewriter(List<Tok> toks, IRewriteContext ctx) { _t = toks; _ctx = ctx; }

        public static Rewritten Statement(List<Tok> toks, IRewriteContext ctx)
        {
            var w = new Rewriter(Ddl(toks, out var newNames), ctx);
            w._r.NewNames = newNames;
            w.NoteSpellings(toks);
            var t = w._t;
            if (t.Count > 1 && t[0].IsWord("INSERT") && !t[1].IsWord("INTO")) t.Insert(1, new Tok(TokKind.Word, "INTO"));
            if (t.Count > 1 && t[0].IsWord("DELETE") && !t[1].IsWord("FROM")) t.Insert(1, new Tok(TokKind.Word, "FROM"));
            w._r.Sql = w.Range(0, t.Count);
            return w._r;
        }

        /// <summary>An expression (IF condition, SET value) as PostgreSQL SQL.</summary>
        public static string Expression(List<Tok> toks, IRewriteContext ctx) => new Rewriter(toks, ctx).Range(0, toks.Count);

        void NoteSpellings(List<Tok> toks)
        {
            for (int i = 0; i < toks.Count; i++)
                if (toks[i].IsName && i > 0 && toks[i - 1].IsWord("AS"))
                    _r.Spellings.TryAdd(toks[i].Text.ToLowerInvariant(), toks[i].Text);
            var plain = new HashSet<string>();
            for (int i = 0; i < toks.Count; i++)
            {
                if (!toks[i].IsName) continue;
                string lower = toks[i].Text.ToLowerInvariant();
                _r.Spellings.TryAdd(lower, toks[i].Text);
                if (toks[i].Kind == TokKind.Word && i + 1 < toks.Count && toks[i + 1].IsSymbol("(")) _r.FunctionNames.Add(lower);
                else plain.Add(lower);
            }
            _r.FunctionNames.ExceptWith(plain);
        }

        int Close(int open)
        {
            int depth = 0;
            for (int i = open; i < _t.Count; i++)
            {
                if (_t[i].IsSymbol("(")) depth++;
                else if (_t[i].IsSymbol(")") && --depth == 0) return i;
            }
            throw new TsqlException(102, "Incorrect syntax near '('.");
        }

        List<(int From, int To)> Args(int open, int close)
        {
            var list = new List<(int, int)>();
            int depth = 0, start = open + 1;
            for (int i = open + 1; i < close; i++)
            {
                if (_t[i].IsSymbol("(")) depth++;
                else if (_t[i].IsSymbol(")")) depth--;
                else if (depth == 0 && _t[i].IsSymbol(",")) { list.Add((start, i)); start = i + 1; }
            }
            if (close > open + 1) list.Add((start, close));
            return list;
        }

        /// <summary>Rewrites tokens [from, to). A TOP in this range becomes a LIMIT at its end, so each
        /// parenthesised subquery gets its own.</summary>
        string Range(int from, int to)
        {
            var sb = new StringBuilder();
            string limit = null;
            void Add(string s) { if (sb.Length > 0) sb.Append(' '); sb.Append(s); }
            for (int i = from; i < to; i++)
            {
                var t = _t[i];
                switch (t.Kind)
                {
                    case TokKind.Raw: Add(t.Text); continue;
                    case TokKind.String: Add(Literals.String(t.Text)); continue;
                    case TokKind.Binary: Add("'\\x" + t.Text + "'::bytea"); continue;
                    case TokKind.Number: Add(t.Text); continue;
                    case TokKind.Variable: Add(_ctx.Variable(t.Text)); continue;
                    case TokKind.SysVariable: Add(_ctx.SysVariable(t.Text.Substring(2).ToUpperInvariant())); continue;
                }
                if (t.IsSymbol("("))
                {
                    int close = Close(i);
                    // A table hint in parentheses is dropped, so hints such as NOLOCK or UPDLOCK
                    // change no locking here, unlike SQL Server, which applies them.
                    if (i + 2 == close && _t[i + 1].Kind == TokKind.Word && Hints.Contains(_t[i + 1].Text)) { i = close; continue; }
                    Add("(" + Range(i + 1, close) + ")");
                    i = close;
                    continue;
                }
                if (t.Kind == TokKind.Symbol)
                {
                    Add(t.Text == "!<" ? ">=" : t.Text == "!>" ? "<=" : t.Text);
                    continue;
                }
                // Words and names.
                if (t.IsWord("WITH") && i + 2 < to && _t[i + 1].IsSymbol("(") && _t[i + 2].Kind == TokKind.Word && Hints.Contains(_t[i + 2].Text))
                {
                    i = Close(i + 1);
                    continue;
                }
                // An OPTION (...) query hint clause is dropped, so its hints are not applied here,
                // unlike SQL Server.
                if (t.IsWord("OPTION") && i + 1 < to && _t[i + 1].IsSymbol("("))
                {
                    i = Close(i + 1);
                    continue;
                }
                if (t.IsWord("SELECT"))
                {
                    Add("SELECT");
                    while (i + 1 < to && (_t[i + 1].IsWord("DISTINCT") || _t[i + 1].IsWord("ALL"))) Add(_t[++i].Text);
                    if (i + 1 < to && _t[i + 1].IsWord("TOP"))
                    {
                        i += 2;
                        string n;
                        if (_t[i].IsSymbol("(")) { int c = Close(i); n = "(" + Range(i + 1, c) + ")"; i = c; }
                        else n = Range(i, i + 1);
                        // TOP n PERCENT sets no LIMIT at all here, so every row comes back, unlike
                        // SQL Server, which returns only that percentage of the rows.
                        if (i + 1 < to && _t[i + 1].IsWord("PERCENT")) { i++; n = null; }
                        // WITH TIES is skipped, so the LIMIT cuts off rows that tie with the last
                        // one, unlike SQL Server, which returns those rows too.
                        if (i + 2 < to && _t[i + 1].IsWord("WITH") && _t[i + 2].IsWord("TIES")) i += 2;
                        limit = n;
                    }
                    continue;
                }
                if (t.IsWord("CURRENT_TIMESTAMP")) { Add("tsql.getdate()"); continue; }
                i = Name(i, to, Add);
            }
            if (limit != null) Add("LIMIT " + limit);
            return sb.ToString();
        }

        /// <summary>A (multi-part) name or function call at i; returns the last index used.</summary>
        int Name(int i, int to, Action<string> add)
        {
            var parts = new List<Tok> { _t[i] };
            int j = i + 1;
            while (j < to && _t[j].IsSymbol("."))
            {
                if (j + 1 < to && (_t[j + 1].IsName || _t[j + 1].IsSymbol("*"))) { parts.Add(_t[j + 1]); j += 2; }
                else if (j + 1 < to && _t[j + 1].IsSymbol(".")) { parts.Add(null); j++; }
                else break;
            }
            int last = j - 1;
            string name = MapName(parts);
            bool call = j < to && _t[j].IsSymbol("(") && parts[^1] != null && parts[^1].IsName;
            if (!call)
            {
                add(name);
                return last;
            }
            int close = Close(j);
            if (close == j + 2 && _t[j + 1].Kind == TokKind.Word && Hints.Contains(_t[j + 1].Text))
            {
                add(name);
                return close;
            }
            string fn = parts.Count == 1 || (parts.Count == 2 && string.Equals(parts[0]?.Text, "dbo", StringComparison.OrdinalIgnoreCase))
                ? parts[^1].Text.ToUpperInvariant() : null;
            var args = Args(j, close);
            string A(int k) => Range(args[k].From, args[k].To);
            switch (fn)
            {
                case "ISNULL": add("COALESCE(" + Range(j + 1, close) + ")"); return close;
                case "COUNT": add("CAST(count(" + Range(j + 1, close) + ") AS integer)"); return close;
                case "COUNT_BIG": add("count(" + Range(j + 1, close) + ")"); return close;
                case "CHAR": case "NCHAR": add("chr(" + Range(j + 1, close) + ")"); return close;
                case "LOG": add("ln(" + Range(j + 1, close) + ")"); return close;
                case "DATALENGTH": add("octet_length(" + Range(j + 1, close) + ")"); return close;
                case "CAST": case "TRY_CAST":
                    {
                        int k = close - 1;
                        while (k > j && !(_t[k].IsWord("AS") && Depth(j, k) == 1)) k--;
                        add("CAST(" + Range(j + 1, k) + " AS " + MapType(_t.GetRange(k + 1, close - k - 1), false) + ")");
                        return close;
                    }
                case "CONVERT": case "TRY_CONVERT":
                    {
                        string type = MapType(_t.GetRange(args[0].From, args[0].To - args[0].From), false);
                        string value = A(1);
                        if (args.Count > 2)
                        {
                            string style = A(2);
                            if (type is "timestamp" or "date" or "time")
                                value = $"tsql.text_to_timestamp({value}, {style})";
                            else if (type.StartsWith("varchar") || type == "citext")
                                value = $"tsql.timestamp_to_text({value}, {style})";
                        }
                        add($"CAST({value} AS {type})");
                        return close;
                    }
                case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
                    {
                        var rest = args.Skip(1).Select(a => Range(a.From, a.To));
                        string part = _t[args[0].From].Kind == TokKind.Word ? Literals.String(_t[args[0].From].Text) : A(0);
                        add($"tsql.{(fn == "DATENAME" ? "datepart" : fn.ToLowerInvariant())}({string.Join(", ", rest.Prepend(part))})");
                        return close;
                    }
            }
            add(name + "(" + Range(j + 1, close) + ")");
            return close;
        }

        int Depth(int from, int to)
        {
            int d = 0;
            for (int k = from; k < to; k++)
            {
                if (_t[k].IsSymbol("(")) d++;
                else if (_t[k].IsSymbol(")")) d--;
            }
            return d;
        }

        /// <summary>dbo.X and [dbo].[X] become x; DB..X and DB.dbo.X become db.x unless DB is the
        /// connection's own database; INFORMATION_SCHEMA.X becomes tsql.x.</summary>
        string MapName(List<Tok> parts)
        {
            if (parts.Count >= 3)
            {
                string db = parts[^3]?.Text, obj = Ident(parts[^1]);
                if (string.IsNullOrEmpty(db) || string.Equals(db, _ctx.Database, StringComparison.OrdinalIgnoreCase)) return obj;
                return Ident(parts[^3]) + "." + obj;
            }
            if (parts.Count == 2)
            {
                string first = parts[0]?.Text ?? "";
                if (first.Equals("dbo", StringComparison.OrdinalIgnoreCase)) return Ident(parts[1]);
                if (first.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) return "tsql." + parts[1].Text.ToLowerInvariant();
                return Ident(parts[0]) + "." + Ident(parts[1]);
            }
            return Ident(parts[0]);
        }

        public static string Ident(Tok t)
        {
            if (t.IsSymbol("*")) return "*";
            string s = t.Text;
            if (t.Kind == TokKind.Word)
                return s[0] == '#' || PgOnlyReserved.Contains(s) ? Quote(s) : s;
            bool simple = s.Length > 0 && (char.IsLetter(s[0]) || s[0] == '_') && s.All(c => c < 128 && (char.IsLetterOrDigit(c) || c == '_' || c == '$'));
            return simple && !PgOnlyReserved.Contains(s) && !Reserved.Contains(s) ? s : Quote(s);
        }

        public static string Quote(string s) => "\"" + s.ToLowerInvariant().Replace("\"", "\"\"") + "\"";

        /// <summary>A T-SQL type as PostgreSQL's. Table columns of string types are citext, so they
        /// compare without case as the CI collation does.</summary>
        public static string MapType(List<Tok> toks, bool column)
        {
            if (toks.Count == 0) throw new TsqlException(102, "Incorrect syntax near 'AS'.");
            string name = toks[0].Text.ToUpperInvariant();
            var args = toks.Where(t => t.Kind == TokKind.Number).Select(t => int.Parse(t.Text, CultureInfo.InvariantCulture)).ToList();
            switch (name)
            {
                case "VARCHAR": case "NVARCHAR": case "CHAR": case "NCHAR": case "CHARACTER":
                    // A table column of any string type becomes citext and its declared length is
                    // dropped, so it takes longer values, unlike SQL Server, which rejects them
                    // with a truncation error.
                    return column || args.Count == 0 ? "citext" : $"varchar({args[0]})";
                case "TEXT": case "NTEXT": case "SYSNAME": case "XML": case "SQL_VARIANT": return "citext";
                case "INT": case "INTEGER": return "integer";
                case "BIGINT": return "bigint";
                case "SMALLINT": case "TINYINT": return "smallint";
                case "BIT": return "boolean";
                case "DECIMAL": case "NUMERIC": case "DEC":
                    return $"numeric({(args.Count > 0 ? args[0] : 18)},{(args.Count > 1 ? args[1] : 0)})";
                case "MONEY": return "numeric(19,4)";
                case "SMALLMONEY": return "numeric(10,4)";
                case "FLOAT": return args.Count > 0 && args[0] <= 24 ? "real" : "double precision";
                case "REAL": return "real";
                case "DATETIME": case "DATETIME2": case "SMALLDATETIME": return "timestamp";
                case "DATE": return "date";
                case "TIME": return "time";
                case "DATETIMEOFFSET": return "timestamptz";
                case "UNIQUEIDENTIFIER": return "uuid";
                // ROWVERSION and TIMESTAMP columns become plain bytea, so no value is generated on
                // insert or update, unlike SQL Server, which fills them in itself.
                case "VARBINARY": case "BINARY": case "IMAGE": case "ROWVERSION": case "TIMESTAMP": return "bytea";
                default: return string.Join(" ", toks.Select(t => t.Text));
            }
        }

        /// <summary>CREATE TABLE and ALTER TABLE: column types, IDENTITY, COLLATE, CLUSTERED, ON [PRIMARY].</summary>
        static List<Tok> Ddl(List<Tok> t, out List<string> names)
        {
            names = new List<string>();
            bool create = t.Count > 3 && t[0].IsWord("CREATE") && t[1].IsWord("TABLE");
            bool alter = t.Count > 4 && t[0].IsWord("ALTER") && t[1].IsWord("TABLE");
            if (!create && !alter) return new List<Tok>(t);
            int k = 3;
            while (k < t.Count && t[k].IsSymbol("."))
                k += k + 1 < t.Count && t[k + 1].IsName ? 2 : 1;
            var head = t.GetRange(0, k);
            var result = new List<Tok>();
            if (create)
            {
                if (k < t.Count && t[k].IsSymbol("("))
                {
                    int close = k, depth = 0;
                    for (; close < t.Count; close++)
                    {
                        if (t[close].IsSymbol("(")) depth++;
                        else if (t[close].IsSymbol(")") && --depth == 0) break;
                    }
                    result.AddRange(head);
                    names.Add(head[^1].Text);
                    if (head[^1].Text.StartsWith("#")) result.Insert(1, new Tok(TokKind.Word, "TEMP"));
                    result.Add(new Tok(TokKind.Symbol, "("));
                    bool firstDef = true;
                    foreach (var def in Split(t, k + 1, close))
                    {
                        var mapped = Definition(def, names);
                        if (mapped.Count == 0) continue;
                        if (!firstDef) result.Add(new Tok(TokKind.Symbol, ","));
                        firstDef = false;
                        result.AddRange(mapped);
                    }
                    result.Add(new Tok(TokKind.Symbol, ")"));
                    return result;
                }
                return new List<Tok>(t);
            }
            result.AddRange(head);
            var rest = t.GetRange(k, t.Count - k);
            if (rest.Count > 1 && rest[0].IsWord("ADD") && !IsConstraint(rest[1]))
            {
                bool firstDef = true;
                foreach (var def in Split(rest, 1, rest.Count))
                {
                    if (!firstDef) result.Add(new Tok(TokKind.Symbol, ","));
                    firstDef = false;
                    result.Add(new Tok(TokKind.Raw, "ADD COLUMN"));
                    result.AddRange(Definition(def, names));
                }
                return result;
            }
            if (rest.Count > 3 && rest[0].IsWord("ALTER") && rest[1].IsWord("COLUMN"))
            {
                var col = rest[2];
                int n = 4;
                if (n < rest.Count && rest[n].IsSymbol("(")) while (n < rest.Count && !rest[n - 1].IsSymbol(")")) n++;
                string type = MapType(rest.GetRange(3, n - 3), true), id = Ident(col);
                result.Add(new Tok(TokKind.Raw, $"ALTER COLUMN {id} TYPE {type} USING {id}::{type}"));
                if (rest.Skip(n).Any(x => x.IsWord("NOT"))) result.Add(new Tok(TokKind.Raw, $", ALTER COLUMN {id} SET NOT NULL"));
                else if (rest.Skip(n).Any(x => x.IsWord("NULL"))) result.Add(new Tok(TokKind.Raw, $", ALTER COLUMN {id} DROP NOT NULL"));
                return result;
            }
            result.AddRange(rest.Where(x => !x.IsWord("CLUSTERED") && !x.IsWord("NONCLUSTERED")));
            return result;
        }

        static bool IsConstraint(Tok t) => t.IsWord("CONSTRAINT") || t.IsWord("PRIMARY") || t.IsWord("UNIQUE") || t.IsWord("FOREIGN") || t.IsWord("CHECK") || t.IsWord("INDEX");

        static IEnumerable<List<Tok>> Split(List<Tok> t, int from, int to)
        {
            int depth = 0, start = from;
            for (int i = from; i <= to; i++)
            {
                if (i < to && t[i].IsSymbol("(")) depth++;
                else if (i < to && t[i].IsSymbol(")")) depth--;
                if (i == to || (depth == 0 && t[i].IsSymbol(",")))
                {
                    if (i > start) yield return t.GetRange(start, i - start);
                    start = i + 1;
                }
            }
        }

        static List<Tok> Definition(List<Tok> def, List<string> names)
        {
            var o = new List<Tok>();
            if (IsConstraint(def[0]))
            {
                // An INDEX clause inside CREATE TABLE yields no tokens, so no index is created,
                // unlike SQL Server, which builds it with the table.
                if (def[0].IsWord("INDEX")) return o;
                for (int i = 0; i < def.Count; i++)
                {
                    var x = def[i];
                    if (x.IsWord("CLUSTERED") || x.IsWord("NONCLUSTERED") || x.IsWord("ASC") || x.IsWord("DESC")) continue;
                    if (x.IsWord("WITH") || (x.IsWord("ON") && i + 1 < def.Count && def[i + 1].IsName && !def[i + 1].IsWord("DELETE") && !def[i + 1].IsWord("UPDATE"))) break;
                    o.Add(x);
                }
                return o;
            }
            names.Add(def[0].Text);
            o.Add(def[0]);
            int k = 2;
            if (k < def.Count && def[k].IsSymbol("(")) while (k < def.Count && !def[k - 1].IsSymbol(")")) k++;
            o.Add(new Tok(TokKind.Raw, MapType(def.GetRange(1, k - 1), true)));
            for (int i = k; i < def.Count; i++)
            {
                var x = def[i];
                if (x.IsWord("IDENTITY"))
                {
                    var nums = new List<string>();
                    if (i + 1 < def.Count && def[i + 1].IsSymbol("("))
                        for (i += 2; i < def.Count && !def[i].IsSymbol(")"); i++)
                            if (def[i].Kind == TokKind.Number) nums.Add((def[i - 1].IsSymbol("-") ? "-" : "") + def[i].Text);
                    // GENERATED BY DEFAULT takes explicit values in an INSERT without complaint,
                    // unlike a SQL Server IDENTITY column, which rejects them unless
                    // IDENTITY_INSERT is on for the table.
                    o.Add(new Tok(TokKind.Raw, "GENERATED BY DEFAULT AS IDENTITY" + (nums.Count == 2 ? $" (START WITH {nums[0]} INCREMENT BY {nums[1]})" : "")));
                    continue;
                }
                if (x.IsWord("COLLATE")) { i++; continue; }
                if (x.IsWord("NOT") && i + 2 < def.Count && def[i + 1].IsWord("FOR") && def[i + 2].IsWord("REPLICATION")) { i += 2; continue; }
                if (x.IsWord("CLUSTERED") || x.IsWord("NONCLUSTERED") || x.IsWord("ROWGUIDCOL") || x.IsWord("SPARSE")) continue;
                o.Add(x);
            }
            return o;
        }
    }
}
