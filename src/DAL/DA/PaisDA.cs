/*
 * Looks up a country's description by its code; an unknown code gives null.
 */
using ALPHA.DORNENIA.DAL.Entities;

namespace ALPHA.DORNENIA.DAL.DA
{
    public class PaisDA : BaseDA
    {
        public Pais selectById(string codigo)
        {
            return selectFirst("SELECT descripcion FROM pais WHERE codigo = @p0", r => new Pais { Descripcion = text(r, 0) }, codigo);
        }
    }
}
