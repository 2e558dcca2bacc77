/*
 * Holds just the description that PaisDA reads for a country code.
 */
namespace ALPHA.DORNENIA.DAL.Entities
{
    public class Pais
    {
        public string Descripcion { get; set; }
    }
}
