/*
 * Holds one dorneniacaratula row as DORNENIACaratulaDA reads and writes it. ID is the database key
 * and is set by insert. FechaTransferencia is nullable and reaches the table as NULL when unset.
 * The other members map one to one onto the columns named in Columns.
 */
using System;

namespace ALPHA.DORNENIA.DAL.Entities
{
    /// <summary>An Interno: the cover sheet of one customs file.</summary>
    public class DORNENIACaratula
    {
        public int ID { get; set; }
        public string Interno { get; set; }
        public string GuiaMadre { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaTransferencia { get; set; }
        public string CuitImpoExpo { get; set; }
        public string NombreImpoExpo { get; set; }
        public string ETA { get; set; }
        public string PaisOrigen { get; set; }
        public string PaisDestino { get; set; }
        public string MedioTransporte { get; set; }
        public string GuiaHija { get; set; }
        public string TipoOperacion { get; set; }
        /// <summary>1 once transferred, else 0.</summary>
        public int Transferido { get; set; }
    }
}
