/*
 * Reads and writes dorneniamoneda rows through BaseDA: currencies keyed by their text code.
 */
using System.Collections.Generic;
using ALPHA.DORNENIA.DAL.Entities;
using Npgsql;

namespace ALPHA.DORNENIA.DAL.DA
{
    /// <summary>The currencies, keyed by their code.</summary>
    public class DORNENIAMonedaDA : BaseDA
    {
        private const string Select = "SELECT moneda, nombre FROM dorneniamoneda";

        private static DORNENIAMoneda read(NpgsqlDataReader r)
        {
            // Both columns pass through text, so a NULL name comes back as null.
            return new DORNENIAMoneda { Moneda = text(r, 0), Nombre = text(r, 1) };
        }

        public List<DORNENIAMoneda> selectAll()
        {
            return select(Select + " ORDER BY moneda", read);
        }

        public DORNENIAMoneda selectById(string moneda)
        {
            // Returns null when the code has no row.
            return selectFirst(Select + " WHERE moneda = @p0", read, moneda);
        }

        /// <summary>Returns the rows inserted.</summary>
        public int insert(DORNENIAMoneda m)
        {
            // Returns ExecuteNonQuery's count, which is 1 for a row written.
            return execute("INSERT INTO dorneniamoneda (moneda, nombre) VALUES (@p0, @p1)", m.Moneda, m.Nombre);
        }

        public void update(DORNENIAMoneda m)
        {
            // Moneda is bound as @p0 and used only in the WHERE, so update changes the name alone.
            execute("UPDATE dorneniamoneda SET nombre = @p1 WHERE moneda = @p0", m.Moneda, m.Nombre);
        }

        public void deleteById(string moneda)
        {
            execute("DELETE FROM dorneniamoneda WHERE moneda = @p0", moneda);
        }
    }
}
