/*
 * Lists the operation types in code order and finds one by its code, returning null when it is
 * absent.
 */
using System.Collections.Generic;
using ALPHA.DORNENIA.DAL.Entities;
using Npgsql;

namespace ALPHA.DORNENIA.DAL.DA
{
    public class TipoOperacionDA : BaseDA
    {
        private static TipoOperacion read(NpgsqlDataReader r)
        {
            return new TipoOperacion { Tipo = text(r, 0) };
        }

        public List<TipoOperacion> selectAll()
        {
            return select("SELECT tipo FROM tipooperacion ORDER BY tipo", read);
        }

        public TipoOperacion selectFirstByCodigo(string tipo)
        {
            // The result carries only the code already given, so it serves as an existence check.
            return selectFirst("SELECT tipo FROM tipooperacion WHERE tipo = @p0", read, tipo);
        }
    }
}
