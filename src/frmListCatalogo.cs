/*
 * Base for the catalogue lists: a subclass supplies the columns, the rows and the edit form, and
 * this class drives the grid, keys and buttons. recargar clears the grid and calls the subclass's
 * llenarGrilla, both on Load and after every edit form closes. Change and delete first store the
 * current row's entry in _selectedObject. abrir then opens the edit form modally, with this list
 * as its parent and the mode for that action. The mode given to setParent decides whether ENTER
 * edits or picks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alpha.Util.Crud;
using Alpha.Util.Gui;

namespace ALPHA.DORNENIA
{
    /// <summary>
    /// A catalogue list (expense concepts, currencies). In SELECT mode ENTER or a double click
    /// hands the row to the caller, which reads it with getSelectedObject(); in LIST mode they open
    /// it for change. INS, Modificar and DEL open the catalogue's own form in the mode it reads for
    /// each, and reload the list after it.
    /// </summary>
    public abstract class frmListCatalogo : Form, IParameters
    {
        private Button btnEliminar;
        private Button btnModificar;
        private Button btnAgregar;
        private Button btnSalir;
        private Label lblDescripcion;
        private DataGridViewExtended dgv;
        private Panel pnlHeader;
        private Label lblAppName;
        private Label lblShort;

        /// <summary>
        /// Fixed at construction: the modes abrir passes to the edit form for new, change and
        /// delete.
        /// </summary>
        readonly CRUD _modoInsert;
        readonly CRUD _modoUpdate;
        readonly CRUD _modoDelete;

        IParameters _parent = null;
        Parameters _param = null;
        /// <summary>
        /// Holds the entry chosen for the caller. It also holds the entry for the edit form that
        /// frmUpdate or frmDelete opens.
        /// </summary>
        object _selectedObject = null;

        bool _isCancel = false;
        /// <summary>
        /// LIST until setParent says otherwise, so a list opened without a parent edits on ENTER
        /// instead of picking.
        /// </summary>
        CRUD _paramMode = CRUD.LIST;

        public void setSelectedObject(object value) { _selectedObject = value; }
        public object getSelectedObject() { return _selectedObject; }
        public void setParameters(Parameters value) { _param = value; }
        public Parameters getParameters() { return _param; }
        public void setParent(IParameters parent, CRUD paramMode) { _parent = parent; _paramMode = paramMode; }
        public IParameters getParent() { return _parent; }
        public bool isCancel() { return this._isCancel; }
        public void cancel(bool value) { this._isCancel = value; }

        /// <summary>
        /// The three modes are the ones the catalogue's form reads for new, change and delete.
        /// </summary>
        protected frmListCatalogo(string descripcion, CRUD modoInsert, CRUD modoUpdate, CRUD modoDelete)
        {
            InitializeComponent();
            lblDescripcion.Text = descripcion;
            _modoInsert = modoInsert;
            _modoUpdate = modoUpdate;
            _modoDelete = modoDelete;
        }

        /// <summary>The catalogue's own form, which edits the row this list selects.</summary>
        protected abstract IParameters nuevoFormulario();

        /// <summary>Adds the columns, then one row per entry of the catalogue with agregarFila.</summary>
        protected abstract void llenarGrilla();

        /// <summary>
        /// Each column is added at the end, so calls must come in the order agregarFila's values
        /// use. Width is set after Add.
        /// </summary>
        protected void agregarColumna(string propiedad, string titulo, int ancho)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.DataPropertyName = propiedad;
            col.HeaderText = titulo;
            dgv.Columns.Add(col);
            col.Width = ancho;
        }

        /// <summary>A row holding the values, with the entry itself as its Tag.</summary>
        protected void agregarFila(object entrada, params object[] valores)
        {
            // Values fill cells in column order. Rows.Add returns the new row's index, which is
            // used to attach the entry as Tag.
            int nrow = dgv.Rows.Add(valores);
            dgv.Rows[nrow].Tag = entrada;
        }

        /// <summary>
        /// Returns the entry of the row holding the current cell, or null for an empty grid.
        /// </summary>
        private object getTagFromSelectedRow()
        {
            if (dgv.RowCount > 0 && dgv.CurrentCell != null)
                return dgv.Rows[dgv.CurrentCell.RowIndex].Tag;
            else
                return null;
        }

        /// <summary>
        /// Columns are cleared too, so llenarGrilla must add them again before any rows each time.
        /// </summary>
        private void recargar()
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.RowHeadersVisible = false;
            llenarGrilla();
        }

        /// <summary>Opens the catalogue's form in the mode given, then reloads the list.</summary>
        private void abrir(CRUD modo)
        {
            // nuevoFormulario must return a Form, or the cast below fails. ShowDialog blocks until
            // the form closes, and the list is reloaded whatever that form did.
            IParameters frm = nuevoFormulario();
            frm.setParent(this, modo);
            ((Form)frm).ShowDialog();
            recargar();
        }

        private void frmListCatalogo_Load(object sender, EventArgs e)
        {
            recargar();
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            // Focus goes back to the grid after a button click, so arrow keys move its rows again.
            frmInsert();
            dgv.Focus();
        }
        public int frmInsert()
        {
            abrir(_modoInsert);
            return 0;
        }
        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
            dgv.Focus();
        }
        public int frmUpdate()
        {
            _selectedObject = getTagFromSelectedRow();
            // With no row, as in an empty grid, nothing opens.
            if (_selectedObject != null)
                abrir(_modoUpdate);
            return 0;
        }
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
            dgv.Focus();
        }
        public void frmDelete()
        {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
                abrir(_modoDelete);
        }
        /// <summary>
        /// Keeps the chosen entry for the caller and tells it the list was not cancelled.
        /// </summary>
        public void frmSelect()
        {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                // With no current row nothing happens and the list stays open.
                if (_parent != null) _parent.cancel(false);
                Close();
            }
        }
        public void frmClose()
        {
            // ESC and Salir both end here, telling the parent the list was cancelled.
            if (_parent != null) _parent.cancel(true);
            Close();
        }
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 on a column header, which is ignored.
            if (e.RowIndex >= 0)
                frmElegir();
        }
        /// <summary>ENTER or a double click: opens the row for change in LIST mode, else picks it.</summary>
        private void frmElegir()
        {
            // Any mode other than LIST picks the row.
            if (_paramMode == CRUD.LIST)
                frmUpdate();
            else
                frmSelect();
        }
        private void frmListCatalogo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets these keys reach the form while the
            // grid has focus. INS and DEL work in both modes.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    frmElegir();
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
            }
        }
        private void btnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// Builds the controls. The buttons have TabStop off so tabbing stays on the grid, and
        /// EditMode EditProgrammatically keeps cells read-only to the user. lblDescripcion gets its
        /// text from the constructor, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnEliminar = new Button();
            this.btnModificar = new Button();
            this.btnAgregar = new Button();
            this.btnSalir = new Button();
            this.dgv = new DataGridViewExtended();
            this.lblDescripcion = new Label();
            this.pnlHeader = new Panel();
            this.lblAppName = new Label();
            this.lblShort = new Label();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // btnEliminar
            this.btnEliminar.Location = new Point(48, 352);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new Size(30, 23);
            this.btnEliminar.TabStop = false;
            this.btnEliminar.Text = "-";
            this.btnEliminar.Click += new EventHandler(this.btnEliminar_Click);
            // btnModificar
            this.btnModificar.Location = new Point(84, 352);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new Size(75, 23);
            this.btnModificar.TabStop = false;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.Click += new EventHandler(this.btnModificar_Click);
            // btnAgregar
            this.btnAgregar.Location = new Point(12, 352);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new Size(30, 23);
            this.btnAgregar.TabStop = false;
            this.btnAgregar.Text = "+";
            this.btnAgregar.Click += new EventHandler(this.btnAgregar_Click);
            // btnSalir
            this.btnSalir.Location = new Point(389, 352);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(75, 23);
            this.btnSalir.TabStop = false;
            this.btnSalir.Text = "Salir";
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // dgv
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgv.Location = new Point(12, 66);
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new Size(452, 280);
            this.dgv.TabIndex = 0;
            this.dgv.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            // lblAppName
            this.lblAppName.AutoSize = true;
            this.lblAppName.Font = new Font("Verdana", 12F, FontStyle.Bold);
            this.lblAppName.Location = new Point(10, 8);
            this.lblAppName.Text = "Alpha DORNENIA";
            // lblDescripcion
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblDescripcion.Location = new Point(10, 32);
            // pnlHeader
            this.pnlHeader.BackColor = Color.FromArgb(224, 224, 224);
            this.pnlHeader.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblAppName);
            this.pnlHeader.Controls.Add(this.lblDescripcion);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Size = new Size(476, 58);
            // lblShort
            this.lblShort.BackColor = Color.FromArgb(224, 224, 224);
            this.lblShort.Dock = DockStyle.Bottom;
            this.lblShort.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblShort.Size = new Size(476, 16);
            this.lblShort.Text = "[ENTER] Seleccionar - [INS] Agregar - [DEL] Borrar - [ESC] Cancelar / Salir";
            this.lblShort.TextAlign = ContentAlignment.MiddleCenter;
            // frmListCatalogo
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(476, 400);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnModificar);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ALPHA DORNENIA";
            this.Load += new EventHandler(this.frmListCatalogo_Load);
            this.KeyDown += new KeyEventHandler(this.frmListCatalogo_KeyDown);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
