/*
 * Builds the catalog list of currencies on frmListCatalogo: the constructor hands the title and
 * modes to the base, nuevoFormulario gives the edit form, and llenarGrilla adds a code column and
 * a name column, then one row per currency from selectAll with the entity passed ahead of its two
 * cells.
 */
using Alpha.Util.Crud;
using ALPHA.DORNENIA.DAL;
using ALPHA.DORNENIA.DAL.Entities;

namespace ALPHA.DORNENIA
{
    /// <summary>
    /// List of the currencies; INS, Modificar and DEL open frmDORNENIAMoneda.
    /// </summary>
    public class frmListDORNENIAMoneda : frmListCatalogo
    {
        public frmListDORNENIAMoneda()
            : base("Monedas", CRUD.CREATE, CRUD.UPDATE, CRUD.DELETE)
        {
        }

        protected override IParameters nuevoFormulario()
        {
            return new frmDORNENIAMoneda();
        }

        protected override void llenarGrilla()
        {
            agregarColumna("Moneda", "Moneda", 80);
            agregarColumna("Nombre", "Nombre", 250);
            foreach (DORNENIAMoneda moneda in SqlFactoryDA.getDORNENIAMonedaDA().selectAll())
            {
                agregarFila(moneda, moneda.Moneda, moneda.Nombre);
            }
        }
    }
}
