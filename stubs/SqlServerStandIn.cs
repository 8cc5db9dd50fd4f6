// Stand-in for the product's SQL Server database, reached through OLE DB on Windows: an in-memory
// SQLite connection that runs a T-SQL script's GO batches, keeps its CREATE PROCEDURE batches and
// runs "EXEC name arg1,arg2,..." as that procedure's body with the arguments bound by position.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Stubs
{
    /// <summary>
    /// An open in-memory SQLite connection loaded with a T-SQL script; its commands also run EXEC.
    /// </summary>
    public class SqlServerStandIn : SqliteConnection
    {
        private Dictionary<String, Procedure> procedures = new Dictionary<String, Procedure>(StringComparer.OrdinalIgnoreCase);

        public SqlServerStandIn(String script) : base("Data Source=:memory:")
        {
            Open();
            foreach (String batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                Match match = Regex.Match(batch, @"^\s*CREATE\s+PROC(?:EDURE)?\s+(\w+)(.*?)\bAS\b(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    Procedure procedure = new Procedure();
                    foreach (Match parameter in Regex.Matches(match.Groups[2].Value, @"@\w+"))
                    {
                        procedure.Parameters.Add(parameter.Value);
                    }
                    procedure.Body = match.Groups[3].Value;
                    procedures[match.Groups[1].Value] = procedure;
                }
                else if (batch.Trim() != "")
                {
                    using (SqliteCommand command = base.CreateCommand())
                    {
                        command.CommandText = batch;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        public override SqliteCommand CreateCommand()
        {
            return new StandInCommand(this);
        }

        /// <summary>
        /// A stored procedure kept from the script: its @parameters in order and its body.
        /// </summary>
        private class Procedure
        {
            public List<String> Parameters = new List<String>();
            public String Body = "";
        }

        /// <summary>
        /// A command that runs EXEC as the procedure's body and any other text as it is.
        /// </summary>
        private class StandInCommand : SqliteCommand
        {
            public StandInCommand(SqlServerStandIn connection)
            {
                Connection = connection;
            }

            public override SqliteDataReader ExecuteReader(CommandBehavior behavior)
            {
                Match match = Regex.Match(CommandText, @"^\s*EXEC(?:UTE)?\s+(\w+)(.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    Procedure procedure = ((SqlServerStandIn)Connection).procedures[match.Groups[1].Value];
                    String argumentText = match.Groups[2].Value.Trim();
                    // Arguments are split on the commas that stand outside quotes.
                    String[] arguments = argumentText == "" ? new String[0] : Regex.Split(argumentText, ",(?=(?:[^']*'[^']*')*[^']*$)");
                    if (arguments.Length != procedure.Parameters.Count)
                    {
                        throw new InvalidOperationException("Procedure " + match.Groups[1].Value + " expects " + procedure.Parameters.Count + " arguments, and " + arguments.Length + " were given.");
                    }
                    CommandText = procedure.Body;
                    Parameters.Clear();
                    for (Int32 index = 0; index < arguments.Length; index++)
                    {
                        String text = arguments[index].Trim();
                        if (text.Length >= 2 && text.StartsWith("'") && text.EndsWith("'"))
                        {
                            text = text.Substring(1, text.Length - 2).Replace("''", "'");
                        }
                        Parameters.AddWithValue(procedure.Parameters[index], text);
                    }
                }
                return base.ExecuteReader(behavior);
            }
        }
    }
}
