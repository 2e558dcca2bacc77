using System.Collections.Generic;
using ALPHA.DORNENIA.DAL.Entities;

namespace ALPHA.DORNENIA.DAL.DA
{
    public class TipoOperacionDA : BaseDA
    {
        public List<TipoOperacion> selectAll()
        {
            return select("SELECT tipo FROM tipooperacion ORDER BY tipo", r => new TipoOperacion { Tipo = text(r, 0) });
        }

        public TipoOperacion selectFirstByCodigo(string tipo)
        {
            return selectFirst("SELECT tipo FROM tipooperacion WHERE tipo = @p0", r => new TipoOperacion { Tipo = text(r, 0) }, tipo);
        }
    }
}
