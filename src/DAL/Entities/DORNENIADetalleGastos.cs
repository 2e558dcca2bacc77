/*
 * Holds one dorneniadetallegastos row. Interno ties it to its cover sheet by text. FechaCreacion
 * comes only from reads, because DORNENIADetalleGastosDA never writes it.
 */
using System;

namespace ALPHA.DORNENIA.DAL.Entities
{
    /// <summary>One expense of an Interno.</summary>
    public class DORNENIADetalleGastos
    {
        public int ID { get; set; }
        public string Interno { get; set; }
        public string ItemGasto { get; set; }
        public string Moneda { get; set; }
        public decimal Valor { get; set; }
        public DateTime FechaCreacion { get; set; }
        public int Transferido { get; set; }
        public DateTime? FechaTransferencia { get; set; }
        public int AplicaImpuestoCheque { get; set; }
        public decimal PorcImpuestoCheque { get; set; }
    }
}
