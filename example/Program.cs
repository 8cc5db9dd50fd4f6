/*
 * Loads LookUp.sql from the program's folder and the data script named by the first argument into
 * a SqlServerStandIn. It then runs one LookUp for the LookUpType named by the second argument,
 * passing any further Name=Value arguments as DBParameters. The result prints as a tab-separated
 * header of column names, then one line per row. Any exception prints only its message and returns
 * 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Bralerio.AppServices.DataAccess.AccessDAL.VMGold;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared.VMGold;
using Stubs;

namespace Bralerio.Example
{
    /// <summary>
    /// Plays the business layer: runs one lookup on the SQL Server stand-in loaded with LookUp.sql
    /// and DATA.sql, and prints the rows tab-separated.
    /// Usage: DATA.sql TYPE [Name=Value ...]
    /// </summary>
    public class Program
    {
        public static Int32 Main(String[] args)
        {
            try
            {
                String script = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "LookUp.sql"));
                // The GO line ends LookUp.sql's last batch, so the data script runs as its own
                // batch after the procedures are kept.
                SqlServerStandIn connection = new SqlServerStandIn(script + "\nGO\n" + File.ReadAllText(args[0]));
                LookUp lookUp = new LookUp(new DataLib(connection));
                LookUpType lookUpType = (LookUpType)Enum.Parse(typeof(LookUpType), args[1]);
                DataTable dataTable = null;
                // With exactly two arguments the overload without parameters runs; with more,
                // every extra argument is parsed into the DBParameters.
                if (args.Length == 2)
                {
                    dataTable = lookUp.LookUpData(lookUpType);
                }
                else
                {
                    DBParameters parameters = new DBParameters();
                    for (Int32 index = 2; index < args.Length; index++)
                    {
                        // Splitting into at most two parts keeps any later '=' inside the value;
                        // an argument with no '=' leaves pair[1] out of range, and the catch
                        // reports that.
                        String[] pair = args[index].Split('=', 2);
                        Int32 number = 0;
                        // Integer text becomes an Int32 and anything else stays a String: GrouID=1
                        // adds 1, GrouCode=AB adds "AB".
                        if (Int32.TryParse(pair[1], out number))
                        {
                            parameters.Add(pair[0], number);
                        }
                        else
                        {
                            parameters.Add(pair[0], pair[1]);
                        }
                    }
                    dataTable = lookUp.LookUpData(lookUpType, parameters);
                }
                List<String> names = new List<String>();
                foreach (DataColumn column in dataTable.Columns)
                {
                    names.Add(column.ColumnName);
                }
                Console.WriteLine(String.Join("\t", names));
                foreach (DataRow row in dataTable.Rows)
                {
                    Console.WriteLine(String.Join("\t", row.ItemArray));
                }
                return 0;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                return 1;
            }
        }
    }
}
