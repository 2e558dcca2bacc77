/*
 * Transfers an untransferred Interno with F9 and checks the XML file, its copy, the flag and date
 * saved in the database, and the grid. It then checks that a second F9 asks first and adds a copy,
 * and that the expenses then open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL.Entities;
using Xunit;

namespace ALPHA.DORNENIA.Tests
{
    /// <summary>Transfer of an Interno to XML from the main window (F9).</summary>
    public class TransferTests : UiTest
    {
        [Fact]
        public void TransferWritesTheFileAndItsCopyAndMarksTheInterno()
        {
            DORNENIACaratula c = Data.Caratula("T-XML", 0);
            // The file is named C plus the Interno. The file and any earlier copies are removed so
            // the copy counts below start from zero.
            string file = Path.Combine(Configuracion.PathDorneniaXml, "CT-XML.xml");
            File.Delete(file);
            if (Directory.Exists(Configuracion.PathDorneniaXmlCopia))
                foreach (string old in Directory.GetFiles(Configuracion.PathDorneniaXmlCopia, "CT-XML_*.xml")) File.Delete(old);
            FrmMain main = Ui.Show(new FrmMain());
            try
            {
                Ui.SelectRow(main, "T-XML");
                Ui.Key(main, Keys.F9);

                XElement xml = XElement.Load(file);
                Assert.Equal("T-XML", (string)xml.Element("Interno"));
                Assert.Equal("REF-T-XML", (string)xml.Element("GuiaMadre"));
                Assert.Equal("30111111118", (string)xml.Element("CuitImpoExpo"));
                Assert.Equal("CHN", (string)xml.Element("PaisOrigen"));
                Assert.Single(Directory.GetFiles(Configuracion.PathDorneniaXmlCopia, "CT-XML_*.xml"));
                DORNENIACaratula saved = new DORNENIACaratulaDA().selectAll().Single(x => x.Interno == "T-XML");
                // Transferido 1 is what lets F10 open the expenses further down.
                Assert.Equal(1, saved.Transferido);
                Assert.NotNull(saved.FechaTransferencia);
                DataGridViewRow row = Ui.SelectRow(main, "T-XML");
                Assert.Equal("Si", row.Cells[12].Value);
                Assert.NotNull(row.Cells[3].Value);

                // Again: asked first, and on Yes written again with a second copy.
                var question = Ui.Answer(DialogResult.Yes);
                Ui.Key(main, Keys.F9);
                Assert.Contains("ya fue tranferida", question.Single());
                // The second write adds a copy beside the first instead of replacing it.
                Assert.Equal(2, Directory.GetFiles(Configuracion.PathDorneniaXmlCopia, "CT-XML_*.xml").Length);

                // Now transferred, its expenses open.
                bool opened = false;
                // Set before F10, which opens the list modally; Escape closes it so F10 returns.
                Ui.When<frmListDORNENIADetalleGastos>(l => { opened = true; Ui.Key(l, Keys.Escape); });
                Ui.Key(main, Keys.F10);
                Assert.True(opened);
            }
            finally { Data.Remove(c); }
        }
    }
}
