/*
 * Lists DORNENIACaratula records in a grid and runs the insert, update, delete, transfer and
 * expenses actions on the row under the current cell. Every refresh calls selectAll and rebuilds
 * the grid through llenarGrilla, and each row's Tag holds its entity, so actions read the record
 * from the Tag rather than from cell text. Insert, update and delete open FrmInterno modally with
 * this form as parent and a CRUD mode, then reload. The IParameters members let other forms
 * exchange a selected object and a cancel flag with this one. Transfer writes an XML file plus a
 * timestamped copy before marking the record transferred in the database.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alpha.Util.Crud;
using System.IO;
namespace ALPHA.DORNENIA {
    
    public partial class FrmMain : Form, IParameters {
        /// <summary>
        /// Form that opened this one; null when it runs on its own, and frmSelect and frmClose
        /// report back to it only when it is set.
        /// </summary>
        private IParameters _parent = null;
        private Parameters _param = null;
        /// <summary>
        /// Shared with child forms through getSelectedObject and setSelectedObject; each action
        /// overwrites it with the current row's entity before opening its dialog.
        /// </summary>
        private object _selectedObject = null;
        /// <summary>
        /// Starts false; frmInsert checks it after the insert dialog closes to decide whether to
        /// reload.
        /// </summary>
        private bool _isCancel;
        private CRUD _paramMode;

        /// <summary>
        /// On a right click over a data row, this makes that row the only selected one and the
        /// current one, which the actions read, and stores its Tag as the selected object. Clicks
        /// on the header row (index -1) and left clicks are ignored.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv) {
            if (e.Button == MouseButtons.Right && e.RowIndex > -1) {
                foreach (DataGridViewRow row in dgv.SelectedRows) {
                    row.Selected = false;
                }
                dgv.Rows[e.RowIndex].Selected = true;
                // Setting CurrentCell matters because getTagFromSelectedRow reads the row of the
                // current cell, not the selected rows, so without it a right click would not
                // change which record the actions use.
                dgv.CurrentCell = dgv[e.ColumnIndex, e.RowIndex];
                _selectedObject = dgv.Rows[e.RowIndex].Tag;
            }
        }

        /// <summary>
        /// Returns the entity stored in the Tag of the current cell's row, or null when the grid
        /// has no rows, which makes every action a no-op on an empty list.
        /// </summary>
        private ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula getTagFromSelectedRow() {
            if (dgv.RowCount > 0) {
                return (ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula)this.dgv.Rows[this.dgv.CurrentCell.RowIndex].Tag;
            }
            else {
                return (null);
            }
        }

        public void setSelectedObject(object value) {
            _selectedObject = value;
        }
        public object getSelectedObject() {
            return (_selectedObject);
        }

        public void setParameters(Parameters value) {
            _param = value;
        }
        public Parameters getParameters() {
            return (_param);
        }
        /// <summary>
        /// Stores who to report to and in which CRUD mode this form was opened; a child form opened
        /// here gets this form as its parent.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode) {
            this._parent = parent;
            _paramMode = paramMode;
        }
        public IParameters getParent() {
            return (_parent);
        }
        public bool isCancel() {
            return (_isCancel);
        }
        public void cancel(bool value) {
            _isCancel = value;
        }

        /// <summary>
        /// Drops all rows and columns and rebuilds them, so it can be called on every reload; the
        /// column order defined here must match the order of the c++ assignments in the row loop
        /// below.
        /// </summary>
        private void llenarGrilla(List<ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula> _listDORNENIACaratula) {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            // With the user's new-row placeholder off, Rows.Add always appends at index i, which
            // the loop relies on.
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();

            col.DataPropertyName = "Interno";
            col.HeaderText = "Interno";
            dgv.Columns.Add(col);
            // The width is set after Add on the same column object, so it still applies.
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "GuiaMadre";
            col.HeaderText = "GuiaMadre";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "FechaCreacion";
            col.HeaderText = "Fecha Creacion";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "FechaTransferencia";
            col.HeaderText = "Fecha Transferencia";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "CuitImpoExpo";
            col.HeaderText = "CuitImpoExpo";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "NombreImpoExpo";
            col.HeaderText = "NombreImpoExpo";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "ETA";
            col.HeaderText = "ETA";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "PaisOrigen";
            col.HeaderText = "PaisOrigen";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "PaisDestino";
            col.HeaderText = "PaisDestino";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "MedioTransporte";
            col.HeaderText = "MedioTransporte";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "GuiaHija";
            col.HeaderText = "GuiaHija";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "TipoOperacion";
            col.HeaderText = "TipoOperacion";
            dgv.Columns.Add(col);
            col.Width = 100;

            col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = "Transferido";
            col.HeaderText = "Transferido";
            dgv.Columns.Add(col);
            col.Width = 100;


            dgv.RowHeadersVisible = false;

            // i is the index of the row just added: the grid was cleared, so the first record
            // lands at 0, the second at 1, and so on.
            int i = 0;
            if (_listDORNENIACaratula != null) {
                foreach (ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula _DORNENIACaratula in _listDORNENIACaratula) {
                    dgv.Rows.Add();
                    dgv.Rows[i].Tag = _DORNENIACaratula;
                    // c walks the 13 columns left to right, 0 through 12, matching the column
                    // definitions above.
                    int c = 0;
                    dgv[c++, i].Value = _DORNENIACaratula.Interno;
                    dgv[c++, i].Value = _DORNENIACaratula.GuiaMadre;
                    dgv[c++, i].Value = _DORNENIACaratula.FechaCreacion;
                    dgv[c++, i].Value = _DORNENIACaratula.FechaTransferencia;
                    dgv[c++, i].Value = _DORNENIACaratula.CuitImpoExpo;
                    dgv[c++, i].Value = _DORNENIACaratula.NombreImpoExpo;
                    dgv[c++, i].Value = _DORNENIACaratula.ETA;
                    dgv[c++, i].Value = _DORNENIACaratula.PaisOrigen;
                    dgv[c++, i].Value = _DORNENIACaratula.PaisDestino;
                    dgv[c++, i].Value = _DORNENIACaratula.MedioTransporte;
                    dgv[c++, i].Value = _DORNENIACaratula.GuiaHija;
                    dgv[c++, i].Value = _DORNENIACaratula.TipoOperacion;
                    // Only the value 1 shows as "Si"; 0 or any other value shows as "No".
                    if (_DORNENIACaratula.Transferido == 1)
                    {
                        dgv[c++, i].Value = "Si";
                    }
                    else
                    {
                        dgv[c++, i].Value = "No";
                    }

                    i++;
                }
            }
        }

        public FrmMain() : base() {
            InitializeComponent();
        }

        private void frmListDORNENIACaratula_Resize(object sender, System.EventArgs e) {
            doResize();
        }

        private void doResize() {
            
        }

        private void frmListDORNENIACaratula_Load(object sender, System.EventArgs e) {
            // Replaces the designer's placeholder version text with the application's product
            // version.
            lblVersion.Text = Application.ProductVersion;
            _listDORNENIACaratula = _DORNENIACaratulaDA.selectAll();
            llenarGrilla(_listDORNENIACaratula);
        }

        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            CellMouseClick(e, (DataGridView)sender);
        }

        private void btnAgregar_Click(object sender, System.EventArgs e) {
            frmInsert();
            dgv.Focus();
        }

        /// <summary>
        /// ShowDialog blocks until FrmInterno closes; the grid reloads only if the cancel flag is
        /// still false then, which it is by default. Always returns 0.
        /// </summary>
        public int frmInsert() {
            FrmInterno frmDORNENIA = new FrmInterno();
            frmDORNENIA.setParent(this, CRUD.INSERT);
            frmDORNENIA.ShowDialog();
            if (!this.isCancel()) {
                _listDORNENIACaratula = _DORNENIACaratulaDA.selectAll();
                llenarGrilla(_listDORNENIACaratula);
            }
            return (0);
        }

        private void btnModificar_Click(object sender, System.EventArgs e) {
            frmUpdate();
            dgv.Focus();
        }

        public int frmUpdate() {
            // The chosen entity is left in _selectedObject, where the child can fetch it through
            // getSelectedObject; with no row, no dialog opens.
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null) {
                FrmInterno frmDORNENIA = new FrmInterno();
                frmDORNENIA.setParent(this, CRUD.UPDATE);
                frmDORNENIA.ShowDialog();
                // Reloads after the dialog whatever the cancel flag holds.
                _listDORNENIACaratula = _DORNENIACaratulaDA.selectAll();
                llenarGrilla(_listDORNENIACaratula);
            }
            return (0);
        }

        private void btnEliminar_Click(object sender, System.EventArgs e) {
            frmDelete();
            dgv.Focus();
        }

        public void frmDelete() {      
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null) {
                // Deletion is allowed only when Transferido is 0; a transferred record,
                // Transferido 1, gets a warning instead.
                if ((_selectedObject as ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula).Transferido == 0)
                {
                    FrmInterno frmDORNENIA = new FrmInterno();
                    frmDORNENIA.setParent(this, CRUD.REMOVE);
                    frmDORNENIA.ShowDialog();
                    _listDORNENIACaratula = _DORNENIACaratulaDA.selectAll();
                    llenarGrilla(_listDORNENIACaratula);
                }
                else {
                    MessageBox.Show("La cartula del Interno " + (_selectedObject as ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula).Interno + "  fue tranferida. No se pueden borrar. ",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Used when another form opened this one to pick a record: hands the entity to the parent,
        /// clears the parent's cancel flag and closes. With no row nothing happens and the form
        /// stays open.
        /// </summary>
        public void frmSelect() {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null) {
                if (_parent != null) {
                    _parent.setSelectedObject(_selectedObject);
                }
                if (_parent != null) _parent.cancel(false);
                Close();
            }

        }
        public void frmClose() {
            // Marks the parent as cancelled so it can tell that no record was chosen.
            if (_parent != null) _parent.cancel(true);
            Close();
        }

        private void strBtnInsert_Click(object sender, System.EventArgs e) {
            frmInsert();
        }

        private void strBtnDelete_Click(object sender, System.EventArgs e) {
            frmDelete();
        }

        private void strBtnOpen_Click(object sender, System.EventArgs e) {
            frmUpdate();
        }

        private void strBtnSalir_Click(object sender, System.EventArgs e) {
            frmClose();
        }

        private void strBtnSelect_Click(object sender, System.EventArgs e) {
            frmSelect();
        }

    
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // Double clicks on the header row, index -1, are ignored.
            if (e.RowIndex < 0) {
                return;
            }
            else {
                frmUpdate();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the grid; setting Handled keeps the
        /// grid from also acting on keys such as Return. F7 and F8 fall through with no action and
        /// are left unhandled.
        /// </summary>
        private void frmListDORNENIACaratula_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                case Keys.Return:
                    frmUpdate();
                    e.Handled = true;
                    break;
                case Keys.F6:
                    frmUpdate();
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    frmDelete();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    frmInsert();
                    e.Handled = true;
                    break;
                case Keys.F9:
                    TransferirInterno();
                    e.Handled = true;
                    break;
                case Keys.F10:
                    doGastos();
                    e.Handled = true;
                    break;
                case Keys.F7:
                    break;
                case Keys.F8:
                    break;
            }
        }

        private void btnGastos_Click(object sender, System.EventArgs e) {
            doGastos();
            dgv.Focus();
        }

        /// <summary>
        /// Expenses can be opened only for transferred records. The record is passed to the
        /// expenses form under the "DORNENIACaratula" key.
        /// </summary>
        private void doGastos() {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null) {
                if ((_selectedObject as ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula).Transferido == 1)
                {
                    frmListDORNENIADetalleGastos form = new frmListDORNENIADetalleGastos();
                    // The expenses form is opened in LIST mode with this form as parent.
                    Parameters param = new Parameters();
                    param.addParam("DORNENIACaratula", _selectedObject);
                    form.setParameters(param);
                    form.setParent(this, CRUD.LIST);
                    form.ShowDialog();
                }
                else {
                    MessageBox.Show("La cartula del Interno " + (_selectedObject as ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula).Interno + " no fue tranferida. No se pueden agregar gastos hasta transferirla. ",
                        Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
        }

        private void AltaGastos(object sender, EventArgs e) {
            frmListDORNENIAConceptosGastos form = new frmListDORNENIAConceptosGastos();
            form.ShowDialog();
        }

        /// <summary>
        /// Order matters: the XML is written to the main folder, copied to the copy folder, and
        /// only then is the record marked transferred and saved, so a failure while writing or
        /// copying leaves it untransferred. For Interno 1234 the file is C1234.xml and the copy is
        /// C1234_ followed by a 17-digit timestamp.
        /// </summary>
        private void doTransferirCaratura(ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula dorneniaCaratula) {
            
            String fileName = "C" + dorneniaCaratula.Interno + ".xml";
            String fileNameCopia = "C" + dorneniaCaratula.Interno + "_" +
                System.DateTime.Now.ToString("yyyyddMMHHmmssfff") + ".xml";
            if (!Directory.Exists(Configuracion.PathDorneniaXml)) {
                Directory.CreateDirectory(Configuracion.PathDorneniaXml);
            }
            
            String fullPath = Path.Combine(Configuracion.PathDorneniaXml, fileName);
            String fullPathCopia = Path.Combine(Configuracion.PathDorneniaXmlCopia, fileNameCopia);

            XmlDornenia.doCaratula(fullPath, dorneniaCaratula);

            // The copy folder is created only if missing, before File.Copy, which needs it to
            // exist.
            if (!Directory.Exists(Configuracion.PathDorneniaXmlCopia)) {
                Directory.CreateDirectory(Configuracion.PathDorneniaXmlCopia);
            }

            
            File.Copy(fullPath, fullPathCopia);

            // The flag and date are set on the in-memory entity, persisted by update, then the
            // grid is rebuilt from a fresh selectAll.
            dorneniaCaratula.Transferido = 1;
            dorneniaCaratula.FechaTransferencia = System.DateTime.Now;
            ALPHA.DORNENIA.DAL.SqlFactoryDA.getDORNENIACaratulaDA().update(dorneniaCaratula);
            _listDORNENIACaratula = _DORNENIACaratulaDA.selectAll();
            llenarGrilla(_listDORNENIACaratula);
        }
        private void btnTransferir_Click(object sender, EventArgs e) {
            TransferirInterno();
            dgv.Focus();
        }
        /// <summary>
        /// With no current row it returns at once. A record already transferred needs a Yes before
        /// being transferred again; the prompt shows the earlier date, which doTransferirCaratura
        /// always sets together with the flag.
        /// </summary>
        private void TransferirInterno() {
            ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula dorneniaCaratula = getTagFromSelectedRow();
            if (dorneniaCaratula == null) {
                return;
            }
            
            if (dorneniaCaratula.Transferido == 1) {
                if (MessageBox.Show("La cartula del Interno " + dorneniaCaratula.Interno 
                    + " ya fue tranferida el dia " 
                    + dorneniaCaratula.FechaTransferencia.Value.ToString("dd/MM/yyyy") 
                    + ", ¿Desea transferirla nuevamete?",
                    Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                        doTransferirCaratura(dorneniaCaratula);
                }    
            }
            else {
                doTransferirCaratura(dorneniaCaratula);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {


        }

    }
}
