/*
 * Reads and writes dorneniadetallegastos, the expenses of each Interno, through BaseDA. Rows are
 * found by their Interno text, not by the cover sheet's ID, and come back in id order.
 */
using System.Collections.Generic;
using ALPHA.DORNENIA.DAL.Entities;
using Npgsql;

namespace ALPHA.DORNENIA.DAL.DA
{
    public class DORNENIADetalleGastosDA : BaseDA
    {
        private static DORNENIADetalleGastos read(NpgsqlDataReader r)
        {
            // Indexes follow the SELECT in selectByInterno. Only FechaTransferencia is
            // null-checked; the other columns are read directly.
            return new DORNENIADetalleGastos
            {
                ID = r.GetInt32(0), Interno = text(r, 1), ItemGasto = text(r, 2), Moneda = text(r, 3), Valor = r.GetDecimal(4),
                FechaCreacion = r.GetDateTime(5), Transferido = r.GetInt32(6), FechaTransferencia = date(r, 7),
                AplicaImpuestoCheque = r.GetInt32(8), PorcImpuestoCheque = r.GetDecimal(9)
            };
        }

        private static object[] values(DORNENIADetalleGastos g)
        {
            // FechaCreacion is not among these values, so insert and update never write it.
            // Positions 0 to 7 are @p0 to @p7, and ID is @p8 for update's WHERE.
            return new object[] { g.Interno, g.ItemGasto, g.Moneda, g.Valor, g.Transferido, g.FechaTransferencia,
                g.AplicaImpuestoCheque, g.PorcImpuestoCheque, g.ID };
        }

        public List<DORNENIADetalleGastos> selectByInterno(string interno)
        {
            // An Interno with no expenses gives an empty list, not null.
            return select("SELECT id, interno, itemgasto, moneda, valor, fechacreacion, transferido, fechatransferencia, "
                + "aplicaimpuestocheque, porcimpuestocheque FROM dorneniadetallegastos WHERE interno = @p0 ORDER BY id", read, interno);
        }

        /// <summary>Returns the new ID.</summary>
        public int insert(DORNENIADetalleGastos g)
        {
            // Only ID is set on the object here; its FechaCreacion is not refreshed from the
            // database.
            g.ID = insertReturningId("INSERT INTO dorneniadetallegastos (interno, itemgasto, moneda, valor, transferido, fechatransferencia, "
                + "aplicaimpuestocheque, porcimpuestocheque) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7) RETURNING id", values(g));
            return g.ID;
        }

        public void update(DORNENIADetalleGastos g)
        {
            execute("UPDATE dorneniadetallegastos SET interno = @p0, itemgasto = @p1, moneda = @p2, valor = @p3, transferido = @p4, "
                + "fechatransferencia = @p5, aplicaimpuestocheque = @p6, porcimpuestocheque = @p7 WHERE id = @p8", values(g));
        }

        public void deleteById(int id)
        {
            execute("DELETE FROM dorneniadetallegastos WHERE id = @p0", id);
        }
    }
}
