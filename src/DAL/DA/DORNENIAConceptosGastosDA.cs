/*
 * Reads and writes dorneniaconceptosgastos rows through BaseDA; each row is keyed by its text Item
 * code.
 */
using System.Collections.Generic;
using ALPHA.DORNENIA.DAL.Entities;
using Npgsql;

namespace ALPHA.DORNENIA.DAL.DA
{
    /// <summary>The expense concepts, keyed by their Item code.</summary>
    public class DORNENIAConceptosGastosDA : BaseDA
    {
        private const string Select = "SELECT item, nombre, impuestocheque FROM dorneniaconceptosgastos";

        private static DORNENIAConceptosGastos read(NpgsqlDataReader r)
        {
            // ImpuestoCheque is read with GetInt32 and has no null check.
            return new DORNENIAConceptosGastos { Item = text(r, 0), Nombre = text(r, 1), ImpuestoCheque = r.GetInt32(2) };
        }

        public List<DORNENIAConceptosGastos> selectAll()
        {
            return select(Select + " ORDER BY item", read);
        }

        public DORNENIAConceptosGastos selectById(string item)
        {
            // Returns null when no concept has that Item.
            return selectFirst(Select + " WHERE item = @p0", read, item);
        }

        /// <summary>Returns the rows inserted.</summary>
        public int insert(DORNENIAConceptosGastos c)
        {
            return execute("INSERT INTO dorneniaconceptosgastos (item, nombre, impuestocheque) VALUES (@p0, @p1, @p2)", c.Item, c.Nombre, c.ImpuestoCheque);
        }

        public void update(DORNENIAConceptosGastos c)
        {
            // Values are bound in Item, Nombre, ImpuestoCheque order, so @p0 is the key in the
            // WHERE. update therefore cannot change an Item; a new code needs insert and
            // deleteById.
            execute("UPDATE dorneniaconceptosgastos SET nombre = @p1, impuestocheque = @p2 WHERE item = @p0", c.Item, c.Nombre, c.ImpuestoCheque);
        }

        public void deleteById(string item)
        {
            execute("DELETE FROM dorneniaconceptosgastos WHERE item = @p0", item);
        }
    }
}
