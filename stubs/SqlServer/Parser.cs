// Stand-in for SQL Server: splits a T-SQL batch into statements (with or without semicolons) and
// parses the control-of-flow ones that the stand-in runs itself (IF/ELSE, BEGIN/END, DECLARE, SET,
// EXEC, transactions, insert bulk). Everything else stays a token list for the rewriter.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServerStandIn
{
    abstract class Stmt { }
    sealed class SqlStmt : Stmt { public List<Tok> Toks; }
    sealed class IfStmt : Stmt { public List<Tok> Condition; public Stmt Then, Else; }
    sealed class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    sealed class DeclareStmt : Stmt { public List<(string Name, List<Tok> Type, List<Tok> Init)> Vars = new(); }
    sealed class SetVarStmt : Stmt { public string Name, Op; public List<Tok> Expr; }
    sealed class SetOptionStmt : Stmt { public List<Tok> Toks; }
    sealed class ExecStmt : Stmt
    {
        public List<Tok> Dynamic;        // EXEC('...' + @x)
        public string Procedure;         // EXEC name args
        public List<(string Name, List<Tok> Value)> Args = new();
    }
    sealed class TranStmt : Stmt { public string Kind, Name; }
    sealed class InsertBulkStmt : Stmt { public List<Tok> Toks; }
    sealed class ReturnStmt : Stmt { }
    sealed class PrintStmt : Stmt { public List<Tok> Expr; }

    sealed class Parser
    {
        /// <summary>
        /// Statements that begin with words outside this set, such as WAITFOR, GRANT, OPEN or
        /// FETCH, end the statement before them only at a semicolon here, where SQL Server splits
        /// them without one.
        /// </summary>
        static readonly HashSet<string> StatementWords = new(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "MERGE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "EXEC",
            "EXECUTE", "CREATE", "ALTER", "DROP", "TRUNCATE", "PRINT", "RETURN", "COMMIT", "ROLLBACK", "SAVE", "WHILE",
            "WITH", "RAISERROR", "USE",
        };

        readonly List<Tok> _t;
        int _i;

        Parser(List<Tok> toks) { _t = toks; }

        public static List<Stmt> Parse(string sql)
        {
            var p = new Parser(Lexer.Lex(sql));
            var list = new List<Stmt>();
            while (p.SkipSemicolons())
                list.Add(p.Statement());
            return list;
        }

        Tok Peek(int k = 0) => _i + k < _t.Count ? _t[_i + k] : null;
        bool At(string word, int k = 0) => Peek(k)?.IsWord(word) == true;

        bool SkipSemicolons()
        {
            while (_i < _t.Count && _t[_i].IsSymbol(";")) _i++;
            return _i < _t.Count;
        }

        Stmt Statement()
        {
            if (At("IF"))
            {
                _i++;
                var s = new IfStmt { Condition = UntilStatement() };
                if (!SkipSemicolons()) throw Syntax("IF");
                s.Then = Statement();
                int save = _i;
                SkipSemicolons();
                if (At("ELSE")) { _i++; SkipSemicolons(); s.Else = Statement(); }
                else _i = save;
                return s;
            }
            if (At("BEGIN") && (At("TRAN", 1) || At("TRANSACTION", 1) || At("DISTRIBUTED", 1)))
            {
                _i += At("DISTRIBUTED", 1) ? 3 : 2;
                return new TranStmt { Kind = "BEGIN", Name = TranName() };
            }
            if (At("BEGIN"))
            {
                _i++;
                var b = new BlockStmt();
                while (true)
                {
                    if (!SkipSemicolons()) throw Syntax("BEGIN");
                    if (At("END")) { _i++; return b; }
                    b.Body.Add(Statement());
                }
            }
            if ((At("COMMIT") || At("ROLLBACK") || At("SAVE")))
            {
                string kind = Peek().Upper;
                _i++;
                if (At("TRAN") || At("TRANSACTION") || At("WORK")) _i++;
                return new TranStmt { Kind = kind, Name = TranName() };
            }
            if (At("DECLARE")) return Declare();
            if (At("SET"))
            {
                _i++;
                if (Peek()?.Kind == TokKind.Variable)
                {
                    var s = new SetVarStmt { Name = Peek().Text };
                    _i++;
                    s.Op = Peek()?.Text;
                    _i++;
                    s.Expr = UntilStatement();
                    return s;
                }
                return new SetOptionStmt { Toks = UntilStatement() };
            }
            if (At("EXEC") || At("EXECUTE")) return Exec();
            // The RETURN value is read and dropped, so a procedure's status code is not kept,
            // unlike SQL Server.
            if (At("RETURN")) { _i++; UntilStatement(); return new ReturnStmt(); }
            if (At("PRINT")) { _i++; return new PrintStmt { Expr = UntilStatement() }; }
            if (At("INSERT") && At("BULK", 1)) return new InsertBulkStmt { Toks = Generic() };
            if (At("END") || At("ELSE")) throw Syntax(Peek().Text);
            return new SqlStmt { Toks = Generic() };
        }

        string TranName()
        {
            var t = Peek();
            if (t != null && (t.Kind == TokKind.QuotedName || t.Kind == TokKind.Variable || (t.Kind == TokKind.Word && !StatementWords.Contains(t.Text))))
            {
                _i++;
                return t.Text;
            }
            return null;
        }

        DeclareStmt Declare()
        {
            _i++;
            var d = new DeclareStmt();
            // A cursor declaration (DECLARE name CURSOR FOR ...) does not start with a variable,
            // so it gives an empty declaration and its words are parsed as following statements,
            // while SQL Server declares the cursor.
            while (Peek()?.Kind == TokKind.Variable)
            {
                string name = Peek().Text;
                _i++;
                if (At("AS")) _i++;
                var type = new List<Tok>();
                List<Tok> init = null;
                int depth = 0;
                while (Peek() != null && !(depth == 0 && (Peek().IsSymbol(",") || Peek().IsSymbol("=") || Peek().IsSymbol(";") || IsStatementStart(_i))))
                {
                    if (Peek().IsSymbol("(")) depth++;
                    if (Peek().IsSymbol(")")) depth--;
                    type.Add(Peek());
                    _i++;
                }
                if (Peek()?.IsSymbol("=") == true)
                {
                    _i++;
                    init = UntilStatement(stopAtComma: true);
                }
                d.Vars.Add((name, type, init));
                if (Peek()?.IsSymbol(",") == true) _i++;
                else break;
            }
            return d;
        }

        ExecStmt Exec()
        {
            _i++;
            var e = new ExecStmt();
            if (Peek()?.IsSymbol("(") == true)
            {
                var toks = UntilStatement();
                e.Dynamic = toks.Skip(1).Take(toks.Count - 2).ToList();
                return e;
            }
            // The @ret target is skipped and not stored, so the procedure's return status is not
            // assigned to it as SQL Server does.
            if (Peek()?.Kind == TokKind.Variable && Peek(1)?.IsSymbol("=") == true) _i += 2;   // EXEC @ret = proc
            string name = "";
            // A procedure named by a variable (EXEC @name) gives an empty Procedure and leaves the
            // variable in the first argument's tokens, whereas SQL Server runs the procedure whose
            // name the variable holds.
            while (Peek() != null && (Peek().IsName || Peek().IsSymbol(".")) && (name.Length == 0 || name.EndsWith(".") || Peek().IsSymbol(".")))
            {
                name += Peek().IsSymbol(".") ? "." : "[" + Peek().Text + "]";
                _i++;
            }
            e.Procedure = name;
            var args = UntilStatement();
            int depth = 0, start = 0;
            for (int k = 0; k <= args.Count; k++)
            {
                if (k < args.Count && args[k].IsSymbol("(")) depth++;
                if (k < args.Count && args[k].IsSymbol(")")) depth--;
                if (k == args.Count || (depth == 0 && args[k].IsSymbol(",")))
                {
                    var arg = args.GetRange(start, k - start);
                    start = k + 1;
                    if (arg.Count == 0) continue;
                    string argName = null;
                    if (arg.Count > 2 && arg[0].Kind == TokKind.Variable && arg[1].IsSymbol("="))
                    {
                        argName = arg[0].Text;
                        arg = arg.Skip(2).ToList();
                    }
                    if (arg.Count > 1 && (arg[^1].IsWord("OUTPUT") || arg[^1].IsWord("OUT"))) arg.RemoveAt(arg.Count - 1);
                    e.Args.Add((argName, arg));
                }
            }
            return e;
        }

        /// <summary>Tokens up to the next statement at depth 0 (for IF conditions and SET/EXEC tails).</summary>
        List<Tok> UntilStatement(bool stopAtComma = false)
        {
            var list = new List<Tok>();
            int depth = 0, cases = 0;
            while (_i < _t.Count)
            {
                var t = _t[_i];
                if (depth == 0 && t.IsSymbol(";")) break;
                if (depth == 0 && stopAtComma && t.IsSymbol(",")) break;
                if (t.IsWord("CASE")) cases++;
                if (depth == 0 && cases == 0 && list.Count > 0 && IsStatementStart(_i)) break;
                if (t.IsWord("END") && cases > 0) cases--;
                if (t.IsSymbol("(")) depth++;
                if (t.IsSymbol(")")) depth--;
                list.Add(t);
                _i++;
            }
            return list;
        }

        bool IsStatementStart(int k)
        {
            var t = _t[k];
            if (t.Kind != TokKind.Word || !StatementWords.Contains(t.Text)) return false;
            if (t.IsWord("WITH"))
                return k + 2 < _t.Count && _t[k + 1].IsName && (_t[k + 2].IsWord("AS") || _t[k + 2].IsSymbol("("));
            return true;
        }

        /// <summary>A plain statement: ends at ';' or at the first word that starts another statement,
        /// reading UNION SELECT, INSERT ... SELECT, UPDATE ... SET, CTEs, CASE ... END and the like as
        /// one statement.</summary>
        List<Tok> Generic()
        {
            var list = new List<Tok>();
            string first = _t[_i].Upper, main = first;
            if (first == "CREATE" && (At("PROCEDURE", 1) || At("PROC", 1) || At("FUNCTION", 1) || At("TRIGGER", 1)))
            {
                list.AddRange(_t.Skip(_i));
                _i = _t.Count;
                return list;
            }
            bool bodySeen = false, setSeen = false, mainSeen = first != "WITH";
            int depth = 0, cases = 0;
            while (_i < _t.Count)
            {
                var t = _t[_i];
                if (depth == 0 && t.IsSymbol(";")) break;
                if (t.IsWord("CASE")) cases++;
                // Inside a MERGE no statement word ends it, so a MERGE without a semicolon takes
                // the following statements in too, where SQL Server stops with error 10713 because
                // MERGE must end with a semicolon.
                if (depth == 0 && cases == 0 && list.Count > 0 && IsStatementStart(_i) && first != "MERGE")
                {
                    string w = t.Upper;
                    var prev = list[^1];
                    bool part = prev.IsWord("ON")
                        || (first == "ALTER" && w is "DROP" or "SET" or "ALTER")
                        || (first == "DROP" && w == "IF")
                        || (first == "CREATE" && w == "SELECT" && prev.IsWord("AS"));
                    if (!part && w == "SELECT")
                        part = prev.IsWord("UNION") || prev.IsWord("ALL") || prev.IsWord("EXCEPT") || prev.IsWord("INTERSECT")
                            || (main == "INSERT" && !bodySeen) || (!mainSeen && first == "WITH");
                    if (!part && w is "INSERT" or "UPDATE" or "DELETE" or "MERGE" && !mainSeen)
                    {
                        part = true;
                        mainSeen = true;
                        main = w;
                    }
                    if (!part && w == "SET" && main == "UPDATE" && !setSeen) part = setSeen = true;
                    if (!part && w is "EXEC" or "EXECUTE" && main == "INSERT" && !bodySeen) part = true;
                    if (!part) break;
                    if (w == "SELECT" && !mainSeen) { mainSeen = true; main = "SELECT"; }
                    bodySeen = true;
                }
                if (depth == 0 && (t.IsWord("VALUES") || t.IsWord("DEFAULT"))) bodySeen = true;
                if (t.IsWord("END") && cases > 0) cases--;
                if (t.IsSymbol("(")) depth++;
                if (t.IsSymbol(")")) depth--;
                list.Add(t);
                _i++;
            }
            return list;
        }

        static TsqlException Syntax(string near) => new TsqlException(156, $"Incorrect syntax near the keyword '{near}'.");
    }
}
