/*
 * Runs each query on its own connection: open() builds one from the "DORNENIA" connection string
 * and command() binds the values. select, execute and insertReturningId each dispose the
 * connection, command and reader before they return. Subclasses supply the SQL and, for reads, a
 * delegate that turns the current reader row into an entity.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Npgsql;

namespace ALPHA.DORNENIA.DAL.DA
{
    /// <summary>
    /// Runs SQL on the program's database. Values always go as parameters, named @p0, @p1, ... in
    /// the order they are given.
    /// </summary>
    public abstract class BaseDA
    {
        private static NpgsqlCommand command(NpgsqlConnection cnn, string sql, object[] values)
        {
            NpgsqlCommand cmd = new NpgsqlCommand(sql, cnn);
            for (int i = 0; i < values.Length; i++)
            {
                // Parameter i is named p{i} and matched by @p{i} in the SQL. A null value is sent
                // as DBNull.Value, so it reaches the database as NULL.
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private static NpgsqlConnection open()
        {
            NpgsqlConnection cnn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["DORNENIA"].ConnectionString);
            cnn.Open();
            return cnn;
        }

        protected List<T> select<T>(string sql, Func<NpgsqlDataReader, T> read, params object[] values)
        {
            List<T> list = new List<T>();
            using (NpgsqlConnection cnn = open())
            using (NpgsqlCommand cmd = command(cnn, sql, values))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                while (reader.Read()) list.Add(read(reader));
            }
            return list;
        }

        protected T selectFirst<T>(string sql, Func<NpgsqlDataReader, T> read, params object[] values) where T : class
        {
            // Reads every row the query returns and keeps the first, so the SQL should narrow to
            // at most one row. No row gives null.
            List<T> list = select(sql, read, values);
            return list.Count > 0 ? list[0] : null;
        }

        protected int execute(string sql, params object[] values)
        {
            using (NpgsqlConnection cnn = open())
            using (NpgsqlCommand cmd = command(cnn, sql, values))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        protected int insertReturningId(string sql, params object[] values)
        {
            using (NpgsqlConnection cnn = open())
            using (NpgsqlCommand cmd = command(cnn, sql, values))
            {
                // Expects an INSERT ... RETURNING id: ExecuteScalar gives the first column of the
                // first row, converted to int.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Readers for nullable columns: a database NULL becomes a C# null instead of the exception
        /// GetString or GetDateTime would throw.
        /// </summary>
        protected static string text(NpgsqlDataReader reader, int i) { return reader.IsDBNull(i) ? null : reader.GetString(i); }
        protected static DateTime? date(NpgsqlDataReader reader, int i) { return reader.IsDBNull(i) ? (DateTime?)null : reader.GetDateTime(i); }
    }
}
