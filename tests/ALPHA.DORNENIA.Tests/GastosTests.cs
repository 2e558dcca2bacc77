/*
 * Drives the expenses list of an Interno as a user does: key presses on the main window, the list,
 * the expense form and the concept picker. Each test checks both the grid and the rows the data
 * layer reads back. Each test inserts its own Interno, concepts and expenses through Data, and
 * removes the Interno with its expenses in a finally block; the concepts are deleted when UiTest
 * disposes. A handler for a modal form or message box is set with Ui.When or Ui.Answer before the
 * key that opens it, because that key call does not return until the form closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL.Entities;
using Xunit;

namespace ALPHA.DORNENIA.Tests
{
    /// <summary>The expenses of a transferred Interno, opened from the main window (F10).</summary>
    public class GastosTests : UiTest
    {
        /// <summary>
        /// Reads the saved expenses through the data layer rather than the forms, so the asserts
        /// see what was stored.
        /// </summary>
        static List<DORNENIADetalleGastos> stored(string interno)
        {
            return new DORNENIADetalleGastosDA().selectByInterno(interno);
        }

        /// <summary>Opens the expenses of the Interno as FrmMain does, runs act in the list, then leaves it.</summary>
        internal static void InGastos(string interno, Action<frmListDORNENIADetalleGastos> act)
        {
            FrmMain main = Ui.Show(new FrmMain());
            Ui.SelectRow(main, interno);
            // Set before F10 because F10 shows the list modally and blocks until it closes. The
            // handler runs act inside the list's message loop, then presses Escape so the list
            // closes and F10 returns.
            Ui.When<frmListDORNENIADetalleGastos>(l => { act(l); Ui.Key(l, Keys.Escape); });
            Ui.Key(main, Keys.F10);
        }

        [Fact]
        public void ListShowsTheExpensesAndTheChequeTaxTotal()
        {
            // Transferido 1, since the expenses of an untransferred Interno do not open (see the
            // last test).
            DORNENIACaratula c = Data.Caratula("T-GLIST", 1);
            Data.Concepto("TG1", "Honorarios", 1);
            Data.Gasto("T-GLIST", "TG1", 500m, 1);
            // An expense without a concept is listed with "-" as its name.
            Data.Gasto("T-GLIST", null, 100m, 0);
            List<object[]> shown = null;
            try
            {
                InGastos("T-GLIST", l => shown = Ui.Rows(l));

                // The grid holds both expenses plus a closing row that totals the cheque tax. 6.00
                // is 1.2 percent of the 500 that applies the tax; the 100 with
                // AplicaImpuestoCheque 0 adds nothing.
                Assert.Equal(3, shown.Count);
                Assert.Equal(new object[] { "Honorarios", "PES", 500.00m, null, "Si" }, shown[0]);
                Assert.Equal(new object[] { "-", "PES", 100.00m, null, "No" }, shown[1]);
                // The total row holds text rather than a decimal and leaves its last cell empty.
                Assert.Equal(new object[] { "Impuesto Al Cheque", "PES", "6.00", "", null }, shown[2]);
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void AddPicksTheConceptAndSavesItsChequeTax()
        {
            DORNENIACaratula c = Data.Caratula("T-GADD", 1);
            Data.Concepto("TG2", "Flete", 1);
            List<object[]> shown = null;
            string aplica = null;
            try
            {
                InGastos("T-GADD", l =>
                {
                    // Set before Insert, which opens the expense form modally, so the handler runs
                    // inside the list's message loop.
                    Ui.When<frmDORNENIADetalleGastos>(d =>
                    {
                        // With the concept field focused, F6 opens the concept picker. Its
                        // handler, set first, picks TG2 and confirms with Enter.
                        Ui.Get<TextBox>(d, "txtItemGasto").Focus();
                        Ui.When<frmListDORNENIAConceptosGastos>(p => { Ui.SelectRow(p, "TG2"); Ui.Key(p, Keys.Enter); });
                        Ui.Key(d, Keys.F6);
                        aplica = Ui.Get<Label>(d, "lblAplicaImpuestoCheque").Text;
                        Ui.Get<TextBox>(d, "txtValor").Text = "250.50";
                        // F11 saves and closes the form, so Insert returns and the grid is read
                        // with the new row.
                        Ui.Key(d, Keys.F11);
                    });
                    Ui.Key(l, Keys.Insert);
                    shown = Ui.Rows(l);
                });

                Assert.Equal("Aplica Impuesto Al Cheque", aplica);
                DORNENIADetalleGastos g = stored("T-GADD").Single();
                Assert.Equal("TG2", g.ItemGasto);
                Assert.Equal("PES", g.Moneda);
                Assert.Equal(250.50m, g.Valor);
                Assert.Equal(1, g.AplicaImpuestoCheque);
                Assert.Equal(1.2m, g.PorcImpuestoCheque);
                Assert.Equal("Flete", shown[0][0]);
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void EnterModifiesTheSelectedExpense()
        {
            DORNENIACaratula c = Data.Caratula("T-GMOD", 1);
            Data.Concepto("TG3", "Deposito", 0);
            Data.Concepto("TG3B", "Flete", 1);
            // Kept to check that the save updates this row instead of adding another.
            DORNENIADetalleGastos g = Data.Gasto("T-GMOD", "TG3", 100m, 0);
            string shownValue = null;
            try
            {
                InGastos("T-GMOD", l =>
                {
                    Ui.When<frmDORNENIADetalleGastos>(d =>
                    {
                        // Read before any change, to check that the form was filled from the
                        // selected expense.
                        shownValue = Ui.Get<TextBox>(d, "txtValor").Text;
                        Ui.Get<TextBox>(d, "txtItemGasto").Text = "TG3B";
                        Ui.Get<TextBox>(d, "txtValor").Text = "300";
                        Ui.Key(d, Keys.F11);
                    });
                    // Enter opens the expense form for the current row, which is the only expense.
                    Ui.Key(l, Keys.Enter);
                });

                Assert.Equal(100m, decimal.Parse(shownValue));
                DORNENIADetalleGastos saved = stored("T-GMOD").Single();
                Assert.Equal(g.ID, saved.ID);
                Assert.Equal(300m, saved.Valor);
                // The concept typed by hand brings its own cheque tax.
                Assert.Equal("TG3B", saved.ItemGasto);
                Assert.Equal(1, saved.AplicaImpuestoCheque);
                Assert.Equal(1.2m, saved.PorcImpuestoCheque);
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void DelDeletesTheSelectedExpense()
        {
            DORNENIACaratula c = Data.Caratula("T-GDEL", 1);
            Data.Concepto("TG4", "Estadia", 0);
            Data.Gasto("T-GDEL", "TG4", 80m, 0);
            List<object[]> shown = null;
            try
            {
                InGastos("T-GDEL", l =>
                {
                    // Delete on the list opens the expense form, and Delete there removes the
                    // expense.
                    Ui.When<frmDORNENIADetalleGastos>(d => Ui.Key(d, Keys.Delete));
                    Ui.Key(l, Keys.Delete);
                    shown = Ui.Rows(l);
                });

                Assert.Empty(stored("T-GDEL"));
                Assert.Empty(shown);
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void TransferWritesTheExpensesFileAndItsCopy()
        {
            DORNENIACaratula c = Data.Caratula("T-GXML", 1);
            Data.Concepto("TG5", "Honorarios", 1);
            Data.Gasto("T-GXML", "TG5", 500m, 1);
            // The expenses file is named G plus the Interno; a file left by an earlier run is
            // deleted first.
            string file = Path.Combine(Configuracion.PathDorneniaXml, "GT-GXML.xml");
            File.Delete(file);
            // Copies already in the copy folder are counted so the end can check that exactly one
            // more was written.
            int copies = Directory.Exists(Configuracion.PathDorneniaXmlCopia) ? Directory.GetFiles(Configuracion.PathDorneniaXmlCopia, "GT-GXML_*.xml").Length : 0;
            List<string> failed = null, error = null, done = null, ok = null;
            try
            {
                InGastos("T-GXML", l =>
                {
                    // A file that cannot be written is reported as a failed transfer.
                    Directory.CreateDirectory(file);
                    // The failed attempt shows two message boxes. They are answered in order
                    // because a box goes to the oldest waiting handler, and only the second box's
                    // text is checked.
                    failed = Ui.Answer(DialogResult.OK);
                    error = Ui.Answer(DialogResult.OK);
                    Ui.Key(l, Keys.F9);
                    // With the folder gone, the second F9 can write the file. It shows a box
                    // saying the expenses were transferred, then one saying the transfer worked.
                    Directory.Delete(file);
                    done = Ui.Answer(DialogResult.OK);
                    ok = Ui.Answer(DialogResult.OK);
                    Ui.Key(l, Keys.F9);
                });

                Assert.Single(failed);
                Assert.Contains("Error Al tranferir los Gastos", error.Single());
                Assert.Contains("Se han transferido los gastos", done.Single());
                Assert.Contains("fue exitosa", ok.Single());
                XElement xml = XElement.Load(file);
                Assert.Equal("T-GXML", (string)xml.Element("Interno"));
                XElement gasto = xml.Elements("Gasto").Single();
                Assert.Equal("TG5", (string)gasto.Element("ItemGasto"));
                Assert.Equal(500m, (decimal)gasto.Element("Valor"));
                // Exactly one copy more than before, so the failed attempt wrote none.
                Assert.Equal(copies + 1, Directory.GetFiles(Configuracion.PathDorneniaXmlCopia, "GT-GXML_*.xml").Length);
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void AnExpenseWithAnUnknownCodeOrABadAmountIsNotSaved()
        {
            DORNENIACaratula c = Data.Caratula("T-GVAL", 1);
            Data.Concepto("TG6", "Flete", 0);
            var errors = new List<string>();
            var messages = new List<string>();
            try
            {
                InGastos("T-GVAL", l =>
                {
                    Ui.When<frmDORNENIADetalleGastos>(d =>
                    {
                        // The form's error provider is a private field, read with reflection to
                        // see which field was flagged.
                        ErrorProvider provider = Ui.Field<ErrorProvider>(d, "errorProvider1");
                        // Fills the three fields, answers the modal box that F11 raises, and
                        // records both its message and the error on the field that should be at
                        // fault.
                        Action<string, string, string, string> tryWith = (item, moneda, valor, field) =>
                        {
                            Ui.Get<TextBox>(d, "txtItemGasto").Text = item;
                            Ui.Get<TextBox>(d, "txtMoneda").Text = moneda;
                            Ui.Get<TextBox>(d, "txtValor").Text = valor;
                            List<string> shown = Ui.Answer(DialogResult.OK);
                            Ui.Key(d, Keys.F11);
                            messages.AddRange(shown);
                            errors.Add(provider.GetError(Ui.Get<TextBox>(d, field)));
                        };
                        // Four cases, one at a time, each with the other fields valid: an unknown
                        // concept, an unknown currency, a value that is not a number, and an empty
                        // value.
                        tryWith("NOPE", "PES", "10", "txtItemGasto");
                        tryWith("TG6", "XXX", "10", "txtMoneda");
                        tryWith("TG6", "PES", "diez", "txtValor");
                        tryWith("TG6", "PES", "", "txtValor");
                        // Escape leaves the form without saving, which lets Insert return.
                        Ui.Key(d, Keys.Escape);
                    });
                    Ui.Key(l, Keys.Insert);
                });

                Assert.Equal(Enumerable.Repeat("Hay errores pendientes, complete el formulario.", 4), messages);
                Assert.DoesNotContain("", errors);
                Assert.Empty(stored("T-GVAL"));
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void ExpensesOfAnUntransferredInternoDoNotOpen()
        {
            // Transferido 0 makes F10 refuse with a message instead of opening the list.
            DORNENIACaratula c = Data.Caratula("T-GNO", 0);
            try
            {
                FrmMain main = Ui.Show(new FrmMain());
                Ui.SelectRow(main, "T-GNO");
                bool opened = false;
                // If the list opens anyway, the handler closes it so F10 returns and the assert
                // fails instead of the test hanging.
                Ui.When<frmListDORNENIADetalleGastos>(l => { opened = true; l.Close(); });
                var messages = Ui.Answer(DialogResult.OK);
                Ui.Key(main, Keys.F10);

                Assert.Contains("no fue tranferida", messages.Single());
                Assert.False(opened);
            }
            finally { Data.Remove(c); }
        }
    }
}
