namespace ALPHA.DORNENIA.DAL.Entities
{
    /// <summary>An expense concept; ImpuestoCheque is 1 when the cheque tax applies to it.</summary>
    public class DORNENIAConceptosGastos
    {
        public string Item { get; set; }
        public string Nombre { get; set; }
        public int ImpuestoCheque { get; set; }
    }
}
