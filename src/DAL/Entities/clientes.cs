/*
 * One client row as clientesDA reads it: CUIT and name.
 */
namespace ALPHA.DORNENIA.DAL.Entities
{
    public class clientes
    {
        public string Cuit { get; set; }
        public string Nombre { get; set; }
    }
}
