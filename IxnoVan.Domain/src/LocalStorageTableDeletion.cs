/*
 * Drops SQLite tables by name, each wrapped as a quoted identifier so the whole name is treated as
 * one table name. Because of IF EXISTS, a name that matches no table is not an error. The
 * single-table path reuses the connection opened in the constructor. The multi-table path opens
 * and disposes a separate connection to the same database path for each name.
 */
using Taldara.Components.Database;
using SQLite;
using System;

namespace IxnoVan.Domain
{
    public class LocalStorageTableDeletion : SQLiteDatabase, ILocalStorageTableDeletion
    {
        private readonly SQLiteConnectionString _connectionString;
        private readonly SQLiteConnection _connection;

        public LocalStorageTableDeletion(
            SQLiteConnectionString connectionString) : base(connectionString)
        {
            _connectionString = connectionString ?? throw new ArgumentNullException(nameof(connectionString));

            _connection = new SQLiteConnection(_connectionString);
        }

        public void DropLocalTable(string tableName)
        {
            SQLiteCommand command = new SQLiteCommand(_connection)
            {
                CommandText = "DROP TABLE IF EXISTS " + QuoteIdentifier(tableName) + ";"
            };

            command.ExecuteNonQuery();
        }

        /// <summary>
        /// A null array throws when enumerated; tables are dropped one at a time in array order, so
        /// a failure leaves the earlier ones already dropped.
        /// </summary>
        public void DropLocalTables(string[] tableNames)
        {
            foreach (string tableName in tableNames)
            {
                using (SQLiteConnection connection = new SQLiteConnection(_connection.DatabasePath, true))
                {
                    SQLiteCommand command = new SQLiteCommand(connection)
                    {
                        CommandText = "DROP TABLE IF EXISTS " + QuoteIdentifier(tableName) + ";"
                    };

                    command.ExecuteNonQuery();
                }
            }
        }

        private static string QuoteIdentifier(string identifier)
        {
            // Inner double quotes are doubled, so a name like my"table becomes "my""table"; a null
            // name is treated as an empty string.
            return "\"" + (identifier ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
    }
}
