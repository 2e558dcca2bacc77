/*
 * Drives the Interno form from the main window as a user does. It covers creation through the
 * client picker, changes, deletion, and the checks that keep an incomplete Interno from being
 * saved or a transferred one from being deleted. Each form handler is set with Ui.When before the
 * key that opens the form modally, and each message box is answered through Ui.Answer set before
 * the key that raises it. Results are read back through stored, and the rows the tests make are
 * removed in finally blocks.
 */
using System.Linq;
using System.Windows.Forms;
using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL.Entities;
using Xunit;

namespace ALPHA.DORNENIA.Tests
{
    /// <summary>New, modify and delete an Interno from the main window, with the client picker.</summary>
    public class InternoTests : UiTest
    {
        /// <summary>
        /// Scans every caratula and returns the one with this Interno, or null when there is none;
        /// the delete tests rely on that null.
        /// </summary>
        static DORNENIACaratula stored(string interno)
        {
            return new DORNENIACaratulaDA().selectAll().FirstOrDefault(c => c.Interno == interno);
        }

        [Fact]
        public void NewInternoGetsItsNumberFromSintiaAndIsListed()
        {
            FrmMain main = Ui.Show(new FrmMain());
            var messages = new System.Collections.Generic.List<string>();
            Ui.When<FrmInterno>(f =>
            {
                // Picks operation type E by its text, whatever its index.
                Ui.Get<ComboBox>(f, "cboTipoOperacion").SelectedIndex = Ui.Get<ComboBox>(f, "cboTipoOperacion").FindStringExact("E");
                // With the CUIT field focused, F6 opens the client picker. Its handler, set first,
                // chooses the client with that CUIT; if no such client is in the database, First
                // throws.
                Ui.Get<TextBox>(f, "txtCuitImpoExpo").Focus();
                Ui.When<FrmListClientes>(l =>
                {
                    DataGridView grid = Ui.Get<DataGridView>(l, "dgv");
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "30222222229").Cells[0];
                    Ui.Key(l, Keys.Enter);
                });
                Ui.Key(f, Keys.F6);
                Ui.Get<TextBox>(f, "txtGuiaMadre").Text = "REF-NUEVO";
                Ui.Get<TextBox>(f, "txtPaisDestino").Text = "BRA";
                // F11 saves and shows one modal box with the new number, so the answer is set
                // first.
                messages = Ui.Answer(DialogResult.OK);
                Ui.Key(f, Keys.F11);
            });
            Ui.Key(main, Keys.Insert);

            Assert.Single(messages);
            // The number is whatever follows the fixed prefix of the message, and it is then
            // looked up in the database.
            string interno = messages[0].Substring("Nro de Interno creado: ".Length);
            Assert.StartsWith("E", interno);
            DORNENIACaratula c = stored(interno);
            try
            {
                Assert.Equal("30222222229", c.CuitImpoExpo);
                // The client's name comes from the picker, not from typed text.
                Assert.Equal("Exportaciones Andinas S.R.L.", c.NombreImpoExpo);
                Assert.Equal("REF-NUEVO", c.GuiaMadre);
                Assert.Equal("BRA", c.PaisDestino);
                Assert.Equal("E", c.TipoOperacion);
                Assert.Equal(0, c.Transferido);
                Assert.Contains(Ui.Get<DataGridView>(main, "dgv").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == interno);
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void ModifyShowsTheInternoAndSavesTheChanges()
        {
            DORNENIACaratula c = Data.Caratula("T-MOD", 0);
            // Kept to check that saving a change leaves the creation date alone.
            System.DateTime created = stored("T-MOD").FechaCreacion;
            FrmMain main = Ui.Show(new FrmMain());
            try
            {
                Ui.SelectRow(main, "T-MOD");
                string shownType = null, shownRef = null;
                var refused = new System.Collections.Generic.List<string>();
                bool openAfterRefusal = false;
                Ui.When<FrmInterno>(f =>
                {
                    // Read before any edit, to check that the form was filled from the stored
                    // Interno.
                    shownType = Ui.Get<ComboBox>(f, "cboTipoOperacion").Text;
                    shownRef = Ui.Get<TextBox>(f, "txtGuiaMadre").Text;
                    // A reference longer than its column is refused by the database: the form stays open.
                    Ui.Get<TextBox>(f, "txtGuiaMadre").Text = new string('R', 60);
                    // The database error arrives as a modal message box, so it is answered before
                    // F11.
                    refused = Ui.Answer(DialogResult.OK);
                    Ui.Key(f, Keys.F11);
                    // The form is still visible after the refused save, so the next values are
                    // saved from the same form.
                    openAfterRefusal = f.Visible;
                    Ui.Get<TextBox>(f, "txtGuiaMadre").Text = "REF-CAMBIADA";
                    Ui.Get<TextBox>(f, "txtMedioTransporte").Text = "Aereo";
                    // This save succeeds and closes the form, letting Enter on the main window
                    // return.
                    Ui.Key(f, Keys.F11);
                });
                Ui.Key(main, Keys.Enter);

                Assert.Equal("I", shownType);
                Assert.Equal("REF-T-MOD", shownRef);
                Assert.Contains("too long", refused.Single());
                Assert.True(openAfterRefusal);
                DORNENIACaratula saved = stored("T-MOD");
                Assert.Equal(created, saved.FechaCreacion);
                Assert.Equal("REF-CAMBIADA", saved.GuiaMadre);
                Assert.Equal("Aereo", saved.MedioTransporte);
                Assert.Equal("I", saved.TipoOperacion);
                Assert.Equal("REF-CAMBIADA", Ui.SelectRow(main, "T-MOD").Cells[1].Value);
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void DeleteRemovesAnUntransferredInterno()
        {
            DORNENIACaratula c = Data.Caratula("T-DEL", 0);
            // A second Interno becomes the current row, which shows that the right-clicked row,
            // not the current cell, is the one deleted.
            DORNENIACaratula other = Data.Caratula("T-DEL2", 0);
            FrmMain main = Ui.Show(new FrmMain());
            try
            {
                // A right click on a row makes it the one the keys act on.
                Ui.SelectRow(main, "T-DEL2");
                DataGridView dgv = Ui.Get<DataGridView>(main, "dgv");
                int row = dgv.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "T-DEL").Index;
                // OnCellMouseClick is protected, so it is invoked through reflection with the
                // right button on column 1 of the T-DEL row.
                typeof(DataGridView).GetMethod("OnCellMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(dgv, new object[] { new DataGridViewCellMouseEventArgs(1, row, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)) });
                string title = null;
                Ui.When<FrmInterno>(f =>
                {
                    title = Ui.Get<Label>(f, "lblTitulo").Text;
                    // Delete opens the form in delete mode, and Delete there removes the Interno.
                    Ui.Key(f, Keys.Delete);
                });
                Ui.Key(main, Keys.Delete);

                Assert.Equal("Eliminando Interno.", title);
                Assert.Null(stored("T-DEL"));
                Assert.DoesNotContain(Ui.Get<DataGridView>(main, "dgv").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "T-DEL");
                Assert.NotNull(stored("T-DEL2"));
            }
            finally { Data.Remove(c); Data.Remove(other); }
        }

        [Fact]
        public void ATransferredInternoIsNotDeleted()
        {
            DORNENIACaratula c = Data.Caratula("T-NODEL", 1);
            FrmMain main = Ui.Show(new FrmMain());
            try
            {
                Ui.SelectRow(main, "T-NODEL");
                bool opened = false;
                // This handler only closes the form if Delete opened it, so the test ends and the
                // assert on opened fails.
                Ui.When<FrmInterno>(f => { opened = true; f.Close(); });
                // Set before Delete, which shows its refusal as a modal box.
                var messages = Ui.Answer(DialogResult.OK);
                Ui.Key(main, Keys.Delete);

                Assert.Contains("fue tranferida. No se pueden borrar.", messages.Single());
                Assert.False(opened);
                Assert.NotNull(stored("T-NODEL"));
            }
            finally { Data.Remove(c); }
        }

        [Fact]
        public void AnIncompleteInternoIsNotSaved()
        {
            FrmMain main = Ui.Show(new FrmMain());
            int before = new DORNENIACaratulaDA().selectAll().Count;
            var messages = new System.Collections.Generic.List<string>();
            bool stillOpen = false;
            Ui.When<FrmInterno>(f =>
            {
                // Only the reference is filled, so the required fields stay empty.
                Ui.Get<TextBox>(f, "txtGuiaMadre").Text = "REF-INCOMPLETA";
                messages = Ui.Answer(DialogResult.OK);
                // F11 and then Insert both refuse with the same message and leave the form open.
                Ui.Key(f, Keys.F11);
                stillOpen = f.Visible;
                var again = Ui.Answer(DialogResult.OK);
                Ui.Key(f, Keys.Insert);
                messages.AddRange(again);
                stillOpen &= f.Visible;
                // Escape closes the form without saving, so Insert on the main window returns.
                Ui.Key(f, Keys.Escape);
            });
            Ui.Key(main, Keys.Insert);

            Assert.Equal(new[] { "Debe completar los campos resaltados. ", "Debe completar los campos resaltados. " }, messages);
            Assert.True(stillOpen);
            Assert.Equal(before, new DORNENIACaratulaDA().selectAll().Count);
        }

        [Fact]
        public void CountryCodesAreCheckedAgainstTheCountries()
        {
            FrmMain main = Ui.Show(new FrmMain());
            string unknown = null, unknownError = null, known = null, knownError = null;
            Ui.When<FrmInterno>(f =>
            {
                // The private error provider, read with reflection.
                ErrorProvider errors = Ui.Field<ErrorProvider>(f, "errorProvider1");
                TextBox origen = Ui.Get<TextBox>(f, "txtPaisOrigen");
                origen.Text = "ZZZ";
                // ValidateChildren runs the field's validation as leaving the field would, which
                // fills the description label and the error.
                f.ValidateChildren();
                unknown = Ui.Get<Label>(f, "lblPaisOrigenDesc").Text;
                unknownError = errors.GetError(origen);
                // A known code clears the error that the unknown one set.
                origen.Text = "ARG";
                f.ValidateChildren();
                known = Ui.Get<Label>(f, "lblPaisOrigenDesc").Text;
                knownError = errors.GetError(origen);
                Ui.Key(f, Keys.Escape);
            });
            Ui.Key(main, Keys.Insert);

            Assert.Equal("ERROR", unknown);
            Assert.NotEqual("", unknownError);
            Assert.Equal("Argentina", known);
            Assert.Equal("", knownError);
        }
    }
}
