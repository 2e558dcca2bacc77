/*
 * One currency: its code, which is the table key, and its name.
 */
namespace ALPHA.DORNENIA.DAL.Entities
{
    public class DORNENIAMoneda
    {
        public string Moneda { get; set; }
        public string Nombre { get; set; }
    }
}
