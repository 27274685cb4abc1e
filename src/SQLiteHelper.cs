/*
 * Wraps System.Data.SQLite calls around one static connection string, which SetConnectionString
 * has to fill before any instance method runs. Each call opens its own connection and disposes it
 * before returning. ExecuteQuery fills a DataTable, ExecuteNonQuery returns the affected-row
 * count, and ExecuteNonQueryBatch runs an optional first statement and then one statement per
 * parameter set inside a single transaction.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace 生成二维码
{
    /// <summary>
    /// The local SQLite database; FrmMain sets the connection string from CONFIGURATION.XML.
    /// </summary>
    public class SQLiteHelper
    {
        /// <summary>
        /// Shared by every instance and null until SetConnectionString runs; changing it affects
        /// all later calls.
        /// </summary>
        public static string connectionString;

        public static void SetConnectionString(string datasource, string password, int version)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = datasource;
            builder.Version = version;
            // An empty password key would still make the provider treat the file as encrypted.
            if (!string.IsNullOrEmpty(password))
            {
                builder.Password = password;
            }
            connectionString = builder.ToString();
        }

        public static SQLiteParameter MakeSQLiteParameter(string name, DbType type, object value)
        {
            SQLiteParameter parameter = new SQLiteParameter(name, type);
            parameter.Value = value;
            return parameter;
        }

        public DataTable ExecuteQuery(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                // Fill opens a closed connection itself and closes it again, so no Open call is
                // needed here.
                command.Parameters.AddRange(parameters);
                DataTable table = new DataTable();
                new SQLiteDataAdapter(command).Fill(table);
                return table;
            }
        }

        public int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                // Unlike Fill, ExecuteNonQuery needs the connection opened first.
                connection.Open();
                command.Parameters.AddRange(parameters);
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs first (when given), then the statement once per parameter set, all in one
        /// transaction.
        /// </summary>
        public int ExecuteNonQueryBatch(string sql, List<SQLiteParameter[]> parameterSets, string first = null)
        {
            int rows = 0;
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {
                    // If any command throws, Commit is skipped and disposing the transaction rolls
                    // it back, so the first statement and every parameter set are undone together.
                    if (first != null)
                    {
                        using (SQLiteCommand command = new SQLiteCommand(first, connection, transaction))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                    foreach (SQLiteParameter[] parameters in parameterSets)
                    {
                        using (SQLiteCommand command = new SQLiteCommand(sql, connection, transaction))
                        {
                            command.Parameters.AddRange(parameters);
                            rows += command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
            // Counts only rows from the parameterised statement, not from first; an empty list
            // still runs first and returns 0.
            return rows;
        }
    }
}
