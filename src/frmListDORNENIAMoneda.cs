using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alpha.Util.Crud;
using Alpha.Util.Gui;
using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL.Entities;
using ALPHA.DORNENIA.DAL;

namespace ALPHA.DORNENIA
{
    /// <summary>
    /// List of the currencies. In SELECT mode ENTER or a double click hands the row to the
    /// caller, which reads it with getSelectedObject(); in LIST mode they open it for change. INS,
    /// Modificar and DEL open frmDORNENIAMoneda and reload the list after it.
    /// </summary>
    public class frmListDORNENIAMoneda : Form, IParameters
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

        List<DORNENIAMoneda> _listDORNENIAMoneda;
        DORNENIAMonedaDA _DORNENIAMonedaDA = SqlFactoryDA.getDORNENIAMonedaDA();

        IParameters _parent = null;
        Parameters _param = null;
        object _selectedObject = null;

        bool _isCancel = false;
        CRUD _paramMode = CRUD.LIST;

        public void setSelectedObject(object value) { _selectedObject = value; }
        public object getSelectedObject() { return _selectedObject; }
        public void setParameters(Parameters value) { _param = value; }
        public Parameters getParameters() { return _param; }
        public void setParent(IParameters parent, CRUD paramMode) { _parent = parent; _paramMode = paramMode; }
        public IParameters getParent() { return _parent; }
        public bool isCancel() { return this._isCancel; }
        public void cancel(bool value) { this._isCancel = value; }

        public frmListDORNENIAMoneda()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the currency of the row holding the current cell, or null for an empty grid.
        /// </summary>
        private DORNENIAMoneda getTagFromSelectedRow()
        {
            if (dgv.RowCount > 0 && dgv.CurrentCell != null)
                return (DORNENIAMoneda)dgv.Rows[dgv.CurrentCell.RowIndex].Tag;
            else
                return null;
        }

        private void llenarGrilla(List<DORNENIAMoneda> _listDORNENIAMoneda)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn colMoneda = new DataGridViewTextBoxColumn();
            colMoneda.DataPropertyName = "Moneda";
            colMoneda.HeaderText = "Moneda";
            dgv.Columns.Add(colMoneda);
            colMoneda.Width = 80;

            DataGridViewTextBoxColumn colNombre = new DataGridViewTextBoxColumn();
            colNombre.DataPropertyName = "Nombre";
            colNombre.HeaderText = "Nombre";
            dgv.Columns.Add(colNombre);
            colNombre.Width = 250;

            dgv.RowHeadersVisible = false;

            int nrow = 0;
            foreach (DORNENIAMoneda moneda in _listDORNENIAMoneda)
            {
                dgv.Rows.Add();
                dgv.Rows[nrow].Tag = moneda;
                var col = 0;
                dgv[col++, nrow].Value = moneda.Moneda;
                dgv[col++, nrow].Value = moneda.Nombre;
                nrow++;
            }
        }

        private void recargar()
        {
            _listDORNENIAMoneda = _DORNENIAMonedaDA.selectAll();
            llenarGrilla(_listDORNENIAMoneda);
        }

        private void frmListDORNENIAMoneda_Load(object sender, EventArgs e)
        {
            recargar();
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
            dgv.Focus();
        }
        public int frmInsert()
        {
            frmDORNENIAMoneda frm = new frmDORNENIAMoneda();
            frm.setParent(this, CRUD.CREATE);
            frm.ShowDialog();
            recargar();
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
            if (_selectedObject != null)
            {
                frmDORNENIAMoneda frm = new frmDORNENIAMoneda();
                frm.setParent(this, CRUD.UPDATE);
                frm.ShowDialog();
                recargar();
            }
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
            {
                frmDORNENIAMoneda frm = new frmDORNENIAMoneda();
                frm.setParent(this, CRUD.DELETE);
                frm.ShowDialog();
                recargar();
            }
        }
        /// <summary>
        /// Keeps the chosen currency for the caller and tells it the list was not cancelled.
        /// </summary>
        public void frmSelect()
        {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                if (_parent != null) _parent.cancel(false);
                Close();
            }
        }
        public void frmClose()
        {
            if (_parent != null) _parent.cancel(true);
            Close();
        }
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (_paramMode == CRUD.LIST)
                frmUpdate();
            else
                frmSelect();
        }
        private void frmListDORNENIAMoneda_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    if (_paramMode == CRUD.LIST)
                        frmUpdate();
                    else
                        frmSelect();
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
            this.lblDescripcion.Text = "Monedas";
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
            // frmListDORNENIAMoneda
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
            this.Name = "frmListDORNENIAMoneda";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ALPHA DORNENIA";
            this.Load += new EventHandler(this.frmListDORNENIAMoneda_Load);
            this.KeyDown += new KeyEventHandler(this.frmListDORNENIAMoneda_KeyDown);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
