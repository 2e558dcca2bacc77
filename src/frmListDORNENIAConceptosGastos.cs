/*
 * Builds the catalog list of expense concepts on frmListCatalogo: the constructor hands the title
 * and modes to the base, nuevoFormulario gives the edit form, and llenarGrilla adds three columns
 * and one row per concept from selectAll, passing the entity ahead of its cells.
 */
using Alpha.Util.Crud;
using ALPHA.DORNENIA.DAL;
using ALPHA.DORNENIA.DAL.Entities;

namespace ALPHA.DORNENIA
{
    /// <summary>
    /// List of the expense concepts; INS, Modificar and DEL open frmDORNENIAConceptosGastos.
    /// </summary>
    public class frmListDORNENIAConceptosGastos : frmListCatalogo
    {
        public frmListDORNENIAConceptosGastos()
            : base("Conceptos de Gastos", CRUD.Insert, CRUD.Update, CRUD.Delete)
        {
        }

        protected override IParameters nuevoFormulario()
        {
            return new frmDORNENIAConceptosGastos();
        }

        protected override void llenarGrilla()
        {
            agregarColumna("Item", "Concepto", 80);
            agregarColumna("Nombre", "Nombre", 250);
            agregarColumna("ImpuestoCheque", "Impuesto Cheque", 100);
            foreach (DORNENIAConceptosGastos concepto in SqlFactoryDA.getDORNENIAConceptosGastosDA().selectAll())
            {
                // ImpuestoCheque shows "No" only when it is 0; any other value, negative ones
                // included, shows "Si".
                agregarFila(concepto, concepto.Item, concepto.Nombre, concepto.ImpuestoCheque == 0 ? "No" : "Si");
            }
        }
    }
}
