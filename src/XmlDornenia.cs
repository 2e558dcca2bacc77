/*
 * Builds each transfer file as a new XDocument and saves it to the path given, replacing any file
 * already there.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using ALPHA.DORNENIA.DAL.Entities;

namespace ALPHA.DORNENIA
{
    /// <summary>
    /// Writes the files transferred to the other system: an Interno, or an Interno's expenses, each
    /// field a plain element (dates and amounts in XML's own invariant format).
    /// </summary>
    public static class XmlDornenia
    {
        /// <summary>
        /// Writes the fields in this fixed element order under Caratula. A null string yields an
        /// empty element rather than an omitted one. ID, Transferido and FechaTransferencia are not
        /// written.
        /// </summary>
        public static void doCaratula(string path, DORNENIACaratula caratula)
        {
            new XDocument(new XElement("Caratula",
                new XElement("Interno", caratula.Interno),
                new XElement("TipoOperacion", caratula.TipoOperacion),
                new XElement("GuiaMadre", caratula.GuiaMadre),
                new XElement("GuiaHija", caratula.GuiaHija),
                new XElement("CuitImpoExpo", caratula.CuitImpoExpo),
                new XElement("NombreImpoExpo", caratula.NombreImpoExpo),
                new XElement("ETA", caratula.ETA),
                new XElement("PaisOrigen", caratula.PaisOrigen),
                new XElement("PaisDestino", caratula.PaisDestino),
                new XElement("MedioTransporte", caratula.MedioTransporte),
                new XElement("FechaCreacion", caratula.FechaCreacion))).Save(path);
        }

        /// <summary>
        /// Interno comes from the cover sheet, not from each expense. Each expense becomes one
        /// Gasto element in list order, and an empty list gives a Gastos element holding only
        /// Interno. Valor keeps its decimal scale, so 12.50 is written as 12.50.
        /// </summary>
        public static void doGastos(string path, DORNENIACaratula caratula, List<DORNENIADetalleGastos> gastos)
        {
            new XDocument(new XElement("Gastos",
                new XElement("Interno", caratula.Interno),
                gastos.Select(g => new XElement("Gasto",
                    new XElement("ItemGasto", g.ItemGasto),
                    new XElement("Moneda", g.Moneda),
                    new XElement("Valor", g.Valor),
                    new XElement("AplicaImpuestoCheque", g.AplicaImpuestoCheque),
                    new XElement("PorcImpuestoCheque", g.PorcImpuestoCheque),
                    new XElement("FechaCreacion", g.FechaCreacion))))).Save(path);
        }
    }
}
