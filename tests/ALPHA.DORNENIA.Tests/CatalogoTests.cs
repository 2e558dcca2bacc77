/*
 * UI tests for the expense-concept and currency lists that F6 opens from a new expense. Each test
 * gets a caratula from Data.Caratula, clears or seeds its catalog codes, then runs its steps
 * inside InNewGasto, storing what it sees in locals that are asserted only after those steps
 * return; the finally block hands the caratula to Data.Remove. The concept and currency tests add,
 * modify and delete one code in the list, then check through Refused that the expense form no
 * longer takes it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL.Entities;
using Xunit;

namespace ALPHA.DORNENIA.Tests
{
    /// <summary>
    /// The expense concepts and currencies, opened with F6 from a new expense of a transferred
    /// Interno, as the program joins them.
    /// </summary>
    public class CatalogoTests : UiTest
    {
        /// <summary>Runs act in a new expense of the Interno, then leaves it.</summary>
        static void InNewGasto(string interno, System.Action<frmDORNENIADetalleGastos> act)
        {
            GastosTests.InGastos(interno, l =>
            {
                // act may leave the expense form already closed, so Escape is pressed only while
                // it is still visible.
                Ui.When<frmDORNENIADetalleGastos>(d => { act(d); if (d.Visible) Ui.Key(d, Keys.Escape); });
                Ui.Key(l, Keys.Insert);
            });
        }

        /// <summary>F6 on the box, then act in the list that opens.</summary>
        static void F6<TList>(frmDORNENIADetalleGastos d, string box, System.Action<TList> act) where TList : Form
        {
            Ui.Get<TextBox>(d, box).Focus();
            Ui.When(act);
            Ui.Key(d, Keys.F6);
        }

        /// <summary>F11 with the codes and the amount typed; returns the error of the box asked for.</summary>
        static string Refused(frmDORNENIADetalleGastos d, string item, string moneda, string box)
        {
            Ui.Get<TextBox>(d, "txtItemGasto").Text = item;
            Ui.Get<TextBox>(d, "txtMoneda").Text = moneda;
            Ui.Get<TextBox>(d, "txtValor").Text = "10";
            Ui.Answer(DialogResult.OK);
            Ui.Key(d, Keys.F11);
            // GetError gives "" when the box has no error, so the callers treat any other text as
            // a refusal.
            return Ui.Field<ErrorProvider>(d, "errorProvider1").GetError(Ui.Get<TextBox>(d, box));
        }

        [Fact]
        public void PickReturnsTheRowAndEscapeReturnsNothing()
        {
            DORNENIACaratula c = Data.Caratula("T-CPICK", 1);
            Data.Concepto("TC9", "Sellado", 0);
            // Deleting TMN first lets the insert run whether or not an earlier run left that code
            // behind; finally deletes it again.
            new DORNENIAMonedaDA().deleteById("TMN");
            new DORNENIAMonedaDA().insert(new DORNENIAMoneda { Moneda = "TMN", Nombre = "Moneda de prueba" });
            string cancelled = null, aplica = null;
            try
            {
                InNewGasto("T-CPICK", d =>
                {
                    F6<frmListDORNENIAMoneda>(d, "txtMoneda", p => { Ui.SelectRow(p, "TMN"); Ui.Key(p, Keys.Enter); });
                    F6<frmListDORNENIAConceptosGastos>(d, "txtItemGasto", p => Ui.Key(p, Keys.Escape));
                    // Read right after Escape in the concept list and before the pick, so the
                    // empty text expected below means Escape put nothing in the box; this also
                    // relies on a new expense showing the box empty.
                    cancelled = Ui.Get<TextBox>(d, "txtItemGasto").Text;
                    F6<frmListDORNENIAConceptosGastos>(d, "txtItemGasto", p => { Ui.SelectRow(p, "TC9"); Ui.Key(p, Keys.Enter); });
                    // Read after picking TC9, which was passed to Data.Concepto with 0 as its last
                    // argument; the test expects that to give this label and 0 in the saved
                    // AplicaImpuestoCheque and PorcImpuestoCheque.
                    aplica = Ui.Get<Label>(d, "lblAplicaImpuestoCheque").Text;
                    Ui.Get<TextBox>(d, "txtValor").Text = "5";
                    Ui.Key(d, Keys.F11);
                });

                Assert.Equal("", cancelled);
                Assert.Equal("No Aplica Impuesto Al Cheque", aplica);
                // Single needs exactly one expense for T-CPICK, the one saved by F11 above; its
                // ItemGasto and Moneda are the only check that both picks reached the form.
                DORNENIADetalleGastos g = new DORNENIADetalleGastosDA().selectByInterno("T-CPICK").Single();
                Assert.Equal("TC9", g.ItemGasto);
                Assert.Equal("TMN", g.Moneda);
                Assert.Equal(0, g.AplicaImpuestoCheque);
                Assert.Equal(0m, g.PorcImpuestoCheque);
            }
            finally
            {
                Data.Remove(c);
                new DORNENIAMonedaDA().deleteById("TMN");
            }
        }

        [Fact]
        public void ConceptsAreAddedModifiedAndDeleted()
        {
            DORNENIACaratula c = Data.Caratula("T-CCON", 1);
            // TC7 is added by the test itself and deleted in the list, so finally does not remove
            // it; this delete clears a row left when an earlier run stopped before the delete
            // step.
            new DORNENIAConceptosGastosDA().deleteById("TC7");
            object[] added = null, modified = null;
            bool itemEnabled = true, deleted = false;
            string refused = null;
            try
            {
                InNewGasto("T-CCON", d =>
                {
                    F6<frmListDORNENIAConceptosGastos>(d, "txtItemGasto", p =>
                    {
                        Ui.When<frmDORNENIAConceptosGastos>(f =>
                        {
                            Ui.Get<TextBox>(f, "txtItem").Text = "TC7";
                            Ui.Get<TextBox>(f, "txtNombre").Text = "Almacenaje";
                            Ui.Get<CheckBox>(f, "chkImpuestoCheque").Checked = true;
                            Ui.Key(f, Keys.F11);
                        });
                        Ui.Key(p, Keys.Insert);
                        added = Ui.Rows(p).Single(r => (string)r[0] == "TC7");

                        Ui.SelectRow(p, "TC7");
                        Ui.When<frmDORNENIAConceptosGastos>(f =>
                        {
                            // Read as soon as the edit form opens for the selected TC7; the test
                            // expects the code box disabled when modifying.
                            itemEnabled = Ui.Get<TextBox>(f, "txtItem").Enabled;
                            Ui.Get<TextBox>(f, "txtNombre").Text = "Almacenaje Fiscal";
                            Ui.Get<CheckBox>(f, "chkImpuestoCheque").Checked = false;
                            Ui.Key(f, Keys.F11);
                        });
                        Ui.Get<Button>(p, "btnModificar").PerformClick();
                        modified = Ui.Rows(p).Single(r => (string)r[0] == "TC7");

                        Ui.SelectRow(p, "TC7");
                        Ui.When<frmDORNENIAConceptosGastos>(f => Ui.Key(f, Keys.Delete));
                        Ui.Key(p, Keys.Delete);
                        deleted = Ui.Rows(p).All(r => (string)r[0] != "TC7");
                        Ui.Key(p, Keys.Escape);
                    });
                    // TC7 no longer exists after the delete above, so the test expects the expense
                    // form to put an error on the concept box at F11.
                    refused = Refused(d, "TC7", "PES", "txtItemGasto");
                });

                // The expected arrays are the three cells llenarGrilla passes after the entity:
                // "Si" comes from any nonzero ImpuestoCheque and "No" from 0, so the two rows
                // check that the checked and then unchecked box is saved that way.
                Assert.Equal(new object[] { "TC7", "Almacenaje", "Si" }, added);
                Assert.False(itemEnabled);
                Assert.Equal(new object[] { "TC7", "Almacenaje Fiscal", "No" }, modified);
                Assert.True(deleted);
                // The test expects selectById to give null, so the delete must reach the table and
                // not only the grid.
                Assert.Null(new DORNENIAConceptosGastosDA().selectById("TC7"));
                Assert.NotEqual("", refused);
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void CurrenciesAreAddedModifiedAndDeleted()
        {
            DORNENIACaratula c = Data.Caratula("T-CMON", 1);
            Data.Concepto("TC8", "Flete", 0);
            new DORNENIAMonedaDA().deleteById("TMX");
            object[] added = null, modified = null;
            bool deleted = false, addCancelled = true;
            string refused = null;
            try
            {
                InNewGasto("T-CMON", d =>
                {
                    F6<frmListDORNENIAMoneda>(d, "txtMoneda", p =>
                    {
                        Ui.When<frmDORNENIAMoneda>(f =>
                        {
                            Ui.Get<TextBox>(f, "txtMoneda").Text = "TMX";
                            Ui.Get<TextBox>(f, "txtNombre").Text = "Peso mexicano";
                            Ui.Key(f, Keys.F11);
                        });
                        Ui.Key(p, Keys.Insert);
                        added = Ui.Rows(p).Single(r => (string)r[0] == "TMX");
                        addCancelled = p.isCancel();

                        Ui.SelectRow(p, "TMX");
                        Ui.When<frmDORNENIAMoneda>(f =>
                        {
                            Ui.Get<TextBox>(f, "txtNombre").Text = "Peso de Mexico";
                            Ui.Key(f, Keys.F11);
                        });
                        Ui.Get<Button>(p, "btnModificar").PerformClick();
                        modified = Ui.Rows(p).Single(r => (string)r[0] == "TMX");

                        Ui.SelectRow(p, "TMX");
                        Ui.When<frmDORNENIAMoneda>(f => Ui.Key(f, Keys.Delete));
                        Ui.Key(p, Keys.Delete);
                        deleted = Ui.Rows(p).All(r => (string)r[0] != "TMX");
                        Ui.Key(p, Keys.Escape);
                    });
                    // TMX was deleted in the list above, so the test expects an error on the
                    // currency box; TC8, seeded at the start, gives the concept box a code that
                    // exists.
                    refused = Refused(d, "TC8", "TMX", "txtMoneda");
                });

                // Currency rows have two cells, code and name, as llenarGrilla of
                // frmListDORNENIAMoneda adds them.
                Assert.Equal(new object[] { "TMX", "Peso mexicano" }, added);
                Assert.False(addCancelled);
                Assert.Equal(new object[] { "TMX", "Peso de Mexico" }, modified);
                Assert.True(deleted);
                Assert.Null(new DORNENIAMonedaDA().selectById("TMX"));
                Assert.NotEqual("", refused);
            }
            finally { Data.Remove(c); }
        }
    }
}
