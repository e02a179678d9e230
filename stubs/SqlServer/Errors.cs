// Stand-in for SQL Server: PostgreSQL errors as SQL Server's error numbers and messages.
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn
{
    static class Errors
    {
        static string Quoted(string message)
        {
            var m = Regex.Match(message, "\"([^\"]*)\"");
            return m.Success ? m.Groups[1].Value : message;
        }

        /// <summary>respell gives a lower-case name back as the statement wrote it.</summary>
        public static (int Number, string Text) Map(PostgresException e, string database, Func<string, string> respell)
        {
            string Quoted(string message) => string.Join(".", Errors.Quoted(message).Split('.').Select(respell));
            string table = respell(e.TableName ?? "");
            switch (e.SqlState)
            {
                case "42P01": return (208, $"Invalid object name '{Quoted(e.MessageText)}'.");
                case "42703": return (207, $"Invalid column name '{Quoted(e.MessageText)}'.");
                case "42883": return (195, $"'{respell(Regex.Match(e.MessageText, @"function ([^\s(]+)").Groups[1].Value)}' is not a recognized built-in function name.");
                case "42P07": return (2714, $"There is already an object named '{Quoted(e.MessageText)}' in the database.");
                case "42701": return (2705, $"Column names in each table must be unique. Column name '{Quoted(e.MessageText)}' in table '{table}' is specified more than once.");
                case "23505":
                    return (2627, $"Violation of {(e.ConstraintName?.EndsWith("_pkey") == true ? "PRIMARY KEY" : "UNIQUE KEY")} constraint '{e.ConstraintName}'. "
                        + $"Cannot insert duplicate key in object 'dbo.{table}'. The duplicate key value is {Regex.Match(e.Detail ?? "", @"=\((.*)\)").Groups[1].Value}.");
                case "23502": return (515, $"Cannot insert the value NULL into column '{e.ColumnName}', table '{database}.dbo.{table}'; column does not allow nulls. INSERT fails.");
                case "23503": return (547, $"The statement conflicted with the FOREIGN KEY constraint \"{e.ConstraintName}\". The conflict occurred in database \"{database}\", table \"dbo.{table}\".");
                case "23514": return (547, $"The statement conflicted with the CHECK constraint \"{e.ConstraintName}\". The conflict occurred in database \"{database}\", table \"dbo.{table}\".");
                case "22001": return (8152, "String or binary data would be truncated.");
                case "22012": return (8134, "Divide by zero error encountered.");
                // These conversion errors keep PostgreSQL's message after the prefix, so the text
                // differs from SQL Server's message 245, which names the value and the target
                // type.
                case "22P02": case "22007": case "22008": return (245, "Conversion failed: " + e.MessageText);
                case "42601": return (102, $"Incorrect syntax near '{Quoted(e.MessageText)}'.");
                case "40P01": return (1205, "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.");
                // Any other SQLSTATE comes out as number 50000 with PostgreSQL's own message,
                // where SQL Server would report its own number and wording.
                default: return (50000, e.MessageText);
            }
        }

        /// <summary>Errors after which SQL Server goes on with the next statement of the batch.</summary>
        public static bool StatementOnly(int number) => number is 2627 or 2601 or 515 or 547 or 8152 or 8134;
    }
}
