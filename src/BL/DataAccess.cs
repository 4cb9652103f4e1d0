/*
 * Opens a new provider connection for each call, binds the given values into a command and runs it
 * as a reader (Query), as a single value (Scalar) or as statements inside a transaction (Execute).
 * All three build their command through CreateCommand, so every caller's SQL must name its values
 * @p0, @p1 and so on in argument order. Nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Portfolio.BL
{
    /// <summary>
    /// Plain ADO.NET over the "Portfolio" connection string of Web.config. The values go in as the
    /// parameters @p0, @p1, ... in the order given; dates are stored as "yyyy-MM-dd HH:mm:ss" text.
    /// </summary>
    public static class DataAccess
    {
        private static DbConnection Open()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["Portfolio"];
            // The provider is chosen by the ProviderName of the configured entry through
            // DbProviderFactories. The caller owns the returned open connection and disposes it.
            DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            connection.ConnectionString = settings.ConnectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand CreateCommand(DbConnection connection, string sql, object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // Position i becomes @pi, so values[0] is @p0 and reordering the arguments changes
            // which column gets which value. One name may appear several times in the SQL, as in
            // the "@p1 IS NULL OR ... = @p1" filters.
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                object value = values[i];
                if (value is DateTime)
                    value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                // A null becomes DBNull.Value, so the provider sends SQL NULL; the "@pN IS NULL"
                // filters of the Search methods depend on this.
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public static List<T> Query<T>(string sql, Func<IDataRecord, T> read, params object[] values)
        {
            List<T> rows = new List<T>();
            using (DbConnection connection = Open())
            using (DbCommand command = CreateCommand(connection, sql, values))
            using (DbDataReader reader = command.ExecuteReader())
            {
                // read receives the live reader, so it must copy what it needs before the next
                // Read moves on.
                while (reader.Read())
                    rows.Add(read(reader));
            }
            return rows;
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = CreateCommand(connection, sql, values))
            {
                // Returns the first column of the first row the SQL yields, or null when there is
                // none; in the Insert methods this is the id from the trailing SELECT
                // last_insert_rowid().
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs the statements in one transaction, so either all of them take effect or none.
        /// </summary>
        public static void Execute(string sql, params object[] values)
        {
            using (DbConnection connection = Open())
            using (DbTransaction transaction = connection.BeginTransaction())
            using (DbCommand command = CreateCommand(connection, sql, values))
            {
                command.Transaction = transaction;
                command.ExecuteNonQuery();
                // Commit is reached only if ExecuteNonQuery did not throw; otherwise the
                // transaction is disposed uncommitted and rolled back, which keeps multi-statement
                // writes such as the sequence swap in ArticleCategoryBL.Move all-or-nothing.
                transaction.Commit();
            }
        }
    }
}
