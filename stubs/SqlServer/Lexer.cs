// Stand-in for SQL Server: T-SQL tokens (names, [quoted] names, strings, N'strings', numbers,
// @variables, @@functions, operators), comments dropped.
using System;
using System.Collections.Generic;
using System.Text;

namespace SqlServerStandIn
{
    enum TokKind { Word, QuotedName, String, Number, Variable, SysVariable, Symbol, Binary, Raw }

    sealed class Tok
    {
        public TokKind Kind;
        public string Text;     // as written (for Word/Symbol/Number/Raw) or the unquoted content
        public bool SpaceBefore;

        public Tok(TokKind kind, string text, bool space = true) { Kind = kind; Text = text; SpaceBefore = space; }

        public bool IsWord(string w) => Kind == TokKind.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
        public bool IsSymbol(string s) => Kind == TokKind.Symbol && Text == s;
        public bool IsName => Kind == TokKind.Word || Kind == TokKind.QuotedName;
        public string Upper => Text.ToUpperInvariant();
        public override string ToString() => Kind == TokKind.String ? "'" + Text + "'" : Text;
    }

    static class Lexer
    {
        public static List<Tok> Lex(string sql)
        {
            var toks = new List<Tok>();
            int i = 0, n = sql.Length;
            bool space = false;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { space = true; i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                    space = true;
                    continue;
                }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (sql[i] == '/' && i + 1 < n && sql[i + 1] == '*') { depth++; i += 2; }
                        else if (sql[i] == '*' && i + 1 < n && sql[i + 1] == '/') { depth--; i += 2; }
                        else i++;
                    } while (depth > 0 && i < n);
                    space = true;
                    continue;
                }
                int start = i;
                Tok t;
                // The N prefix is dropped, so N'x' and 'x' give the same token, while SQL Server
                // types the first as nvarchar and the second as varchar.
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    t = new Tok(TokKind.String, Quoted(sql, ref i, '\'', '\''));
                }
                else if (c == '[')
                    t = new Tok(TokKind.QuotedName, Quoted(sql, ref i, '[', ']'));
                else if (c == '"')
                    t = new Tok(TokKind.QuotedName, Quoted(sql, ref i, '"', '"'));
                else if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    i += 2;
                    while (i < n && Uri.IsHexDigit(sql[i])) i++;
                    t = new Tok(TokKind.Binary, sql.Substring(start + 2, i - start - 2));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || ((sql[i + 1] == '-' || sql[i + 1] == '+') && i + 2 < n && char.IsDigit(sql[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    t = new Tok(TokKind.Number, sql.Substring(start, i - start));
                }
                else if (c == '@')
                {
                    bool sys = i + 1 < n && sql[i + 1] == '@';
                    i += sys ? 2 : 1;
                    while (i < n && IsNameChar(sql[i])) i++;
                    t = new Tok(sys ? TokKind.SysVariable : TokKind.Variable, sql.Substring(start, i - start));
                }
                else if (IsNameStart(c))
                {
                    i++;
                    while (i < n && IsNameChar(sql[i])) i++;
                    t = new Tok(TokKind.Word, sql.Substring(start, i - start));
                }
                else
                {
                    string two = i + 1 < n ? sql.Substring(i, 2) : "";
                    // The compound operators %=, &=, |= and ^=, which SQL Server accepts, are not
                    // in this list and lex as two separate symbols.
                    if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=")
                        i += 2;
                    else
                        i++;
                    t = new Tok(TokKind.Symbol, sql.Substring(start, i - start));
                }
                t.SpaceBefore = space;
                space = false;
                toks.Add(t);
            }
            return toks;
        }

        static bool IsNameStart(char c) => char.IsLetter(c) || c == '_' || c == '#';
        static bool IsNameChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@';

        static string Quoted(string sql, ref int i, char open, char close)
        {
            var sb = new StringBuilder();
            i++;
            while (i < sql.Length)
            {
                if (sql[i] == close)
                {
                    if (i + 1 < sql.Length && sql[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++;
                    return sb.ToString();
                }
                sb.Append(sql[i++]);
            }
            throw new TsqlException(105, $"Unclosed quotation mark after the character string '{sb}'.");
        }
    }

    /// <summary>An error the stand-in raises itself, with SQL Server's number.</summary>
    sealed class TsqlException : Exception
    {
        public readonly int Number;
        public readonly bool AbortsBatch;
        public TsqlException(int number, string message, bool abortsBatch = true) : base(message) { Number = number; AbortsBatch = abortsBatch; }
    }
}
