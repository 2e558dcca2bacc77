namespace ALPHA.DORNENIA.DAL.Entities
{
    /// <summary>"I" import or "E" export.</summary>
    public class TipoOperacion
    {
        public string Tipo { get; set; }

        /// <summary>The code: the combo of FrmInterno shows it and finds an item by it.</summary>
        public override string ToString() { return Tipo; }
    }
}
