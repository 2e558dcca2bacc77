/*
 * Checks that the main window's grid lists an Interno inserted straight into the database, with
 * its reference and its transfer flag, and removes that row even when an assert fails.
 */
using System.Windows.Forms;
using Xunit;

namespace ALPHA.DORNENIA.Tests
{
    public class FrmMainTests : UiTest
    {
        [Fact]
        public void ListsTheInternosOfTheDatabase()
        {
            var caratula = Data.Caratula("T-LIST", 0);
            try
            {
                FrmMain main = Ui.Show(new FrmMain());
                DataGridView dgv = Ui.Get<DataGridView>(main, "dgv");
                bool found = false;
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if ((string)row.Cells[0].Value == "T-LIST")
                    {
                        found = true;
                        Assert.Equal("REF-T-LIST", row.Cells[1].Value);
                        // The Interno was made with transferido 0, so the flag column reads "No".
                        Assert.Equal("No", row.Cells[12].Value);
                    }
                }
                Assert.True(found);
                }
            finally { Data.Remove(caratula); }
        }
    }
}
