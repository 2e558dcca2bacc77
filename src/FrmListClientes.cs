/*
 * Shows every client in a read-only grid and lets the user pick one. The list loads from
 * clientesDA when the form loads. Each grid row keeps its clientes entity in Tag, which frmSelect
 * copies into _selectedObject before closing. frmSelect and frmClose report the outcome through
 * cancel() on the parent given by setParent, so a caller must call setParent first to learn
 * whether the user chose or cancelled.
 */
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
    /// Picker of the clients (CUIT and name). ENTER or a double click keeps the row for the caller,
    /// which reads it with getSelectedObject(); ESC cancels. Nothing here edits clients.
    /// </summary>
    public class FrmListClientes : Form, IParameters
    {
        private Label lblDescripcion;
        private DataGridViewExtended dgv;
        private Panel pnlHeader;
        private Label lblAppName;
        private Label lblShort;

        List<clientes> _listClientes;
        clientesDA _clientesDA = SqlFactoryDA.getclientesDA();

        /// <summary>
        /// Set by setParent. When it is null, selecting or cancelling still closes the form but
        /// tells no one.
        /// </summary>
        IParameters _parent = null;
        Parameters _param = null;
        object _selectedObject = null;

        bool _isCancel = false;
        CRUD _paramMode = CRUD.LOAD;

        public void setSelectedObject(object value) { _selectedObject = value; }
        public object getSelectedObject() { return _selectedObject; }
        public void setParameters(Parameters value) { _param = value; }
        public Parameters getParameters() { return _param; }
        public void setParent(IParameters parent, CRUD paramMode) { _parent = parent; _paramMode = paramMode; }
        public IParameters getParent() { return _parent; }
        public bool isCancel() { return this._isCancel; }
        public void cancel(bool value) { this._isCancel = value; }

        public FrmListClientes()
        {
            InitializeComponent();
        }

        private clientes getTagFromSelectedRow()
        {
            // Null for an empty grid or when no cell is current. Otherwise this is the row of the
            // current cell, which with FullRowSelect is the highlighted row.
            if (dgv.RowCount > 0 && dgv.CurrentCell != null)
                return (clientes)dgv.Rows[dgv.CurrentCell.RowIndex].Tag;
            else
                return null;
        }

        /// <summary>
        /// Rebuilds columns and rows from scratch on each call. AutoGenerateColumns is off and no
        /// DataSource is set, so the cell values come from the loop below, not from
        /// DataPropertyName.
        /// </summary>
        private void llenarGrilla(List<clientes> _listClientes)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn colCuit = new DataGridViewTextBoxColumn();
            colCuit.DataPropertyName = "Cuit";
            colCuit.HeaderText = "CUIT";
            dgv.Columns.Add(colCuit);
            colCuit.Width = 100;

            DataGridViewTextBoxColumn colNombre = new DataGridViewTextBoxColumn();
            colNombre.DataPropertyName = "Nombre";
            colNombre.HeaderText = "Nombre";
            dgv.Columns.Add(colNombre);
            colNombre.Width = 330;

            dgv.RowHeadersVisible = false;

            int nrow = 0;
            foreach (clientes cliente in _listClientes)
            {
                dgv.Rows.Add();
                dgv.Rows[nrow].Tag = cliente;
                dgv[0, nrow].Value = cliente.Cuit;
                dgv[1, nrow].Value = cliente.Nombre;
                nrow++;
            }
        }

        private void FrmListClientes_Load(object sender, EventArgs e)
        {
            // Loaded on Load rather than in the constructor, so a database error is raised when
            // the form is shown.
            _listClientes = _clientesDA.selectAll();
            llenarGrilla(_listClientes);
        }

        /// <summary>
        /// Keeps the chosen client for the caller and tells it the list was not cancelled.
        /// </summary>
        public void frmSelect()
        {
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                // With no current row nothing happens and the form stays open.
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
            // RowIndex is -1 on a column header, so double-clicking a header does nothing.
            if (e.RowIndex >= 0)
                frmSelect();
        }
        private void FrmListClientes_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets these keys reach the form while the
            // grid has focus. Other keys fall through to the grid.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;
                    break;
                case Keys.Enter:
                    frmSelect();
                    e.Handled = true;
                    break;
            }
        }

        private void InitializeComponent()
        {
            this.dgv = new DataGridViewExtended();
            this.lblDescripcion = new Label();
            this.pnlHeader = new Panel();
            this.lblAppName = new Label();
            this.lblShort = new Label();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // dgv
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgv.Location = new Point(12, 66);
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new Size(452, 300);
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
            this.lblDescripcion.Text = "Clientes";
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
            this.lblShort.Text = "[ENTER] Seleccionar - [ESC] Cancelar / Salir";
            this.lblShort.TextAlign = ContentAlignment.MiddleCenter;
            // FrmListClientes
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(476, 392);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmListClientes";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ALPHA DORNENIA";
            this.Load += new EventHandler(this.FrmListClientes_Load);
            this.KeyDown += new KeyEventHandler(this.FrmListClientes_KeyDown);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
