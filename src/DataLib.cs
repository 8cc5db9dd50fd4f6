using System;
using System.Data;
using System.Data.Common;

namespace Bralerio.Shared
{
    /// <summary>
    /// Runs SQL text on the product's database connection and returns the rows as a DataTable.
    /// </summary>
    public class DataLib
    {
        private DbConnection connection = null;

        public DataLib(DbConnection dbConnection)
        {
            connection = dbConnection;
        }

        /// <summary>
        /// Runs the text as given. A closed connection is opened for the call and closed again;
        /// an open one is left open.
        /// </summary>
        public DataTable GetDataTable(String commandText)
        {
            DataTable dataTable = new DataTable();
            Boolean opened = false;
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
                opened = true;
            }
            try
            {
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = commandText;
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        dataTable.Load(reader);
                    }
                }
                return dataTable;
            }
            finally
            {
                if (opened)
                {
                    connection.Close();
                }
            }
        }
    }
}
