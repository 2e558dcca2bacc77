/*
 * Lists every client's CUIT and name, sorted by name, for the client picker.
 */
using System.Collections.Generic;
using ALPHA.DORNENIA.DAL.Entities;

namespace ALPHA.DORNENIA.DAL.DA
{
    public class clientesDA : BaseDA
    {
        public List<clientes> selectAll()
        {
            return select("SELECT cuit, nombre FROM clientes ORDER BY nombre", r => new clientes { Cuit = text(r, 0), Nombre = text(r, 1) });
        }
    }
}
