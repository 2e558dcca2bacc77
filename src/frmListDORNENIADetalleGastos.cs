/*
 * Lists the expense detail rows of one DORNENIA file, identified by the Interno of a caratula
 * object received through the Parameters set before the form loads, and exports them to XML. Load
 * reads the caratula, fetches its rows through the DA and rebuilds the grid with llenarGrilla.
 * Insert, update and delete each open frmDORNENIADetalleGastos modally with this form as parent,
 * then refetch and rebuild. Rows carry their entity in Tag, which getTagFromSelectedRow reads back
 * for the actions. The transfer path writes an XML file, copies it to a timestamped backup and
 * marks the caratula as transferred, while IParameters lets the form return a selected row and a
 * cancel flag to its own parent.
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
using Alpha.Util.Log;

namespace ALPHA.DORNENIA
{
    /// <summary>
    /// Implements IParameters in two roles: as a child it reports selection and cancel to _parent,
    /// and as a parent it is handed to the dialogs it opens so they can reach its cancel flag.
    /// </summary>
    public class frmListDORNENIADetalleGastos : Form, IParameters
    {
        private Button btnEliminar;
        private Button btnModificar;
        private Button btnAgregar;
        private Label lblDescripcion;
        private DataGridViewExtended dgv;
        private Panel pnlHeader;
        private Label lblVersion;
        private Label lblAppName;
        private Label lblShort;
        private Button btnSalir;
        private Button btnGenerar;
        private Label lblInterno;
        private Label label1;
        private IContainer components = null;

        /// <summary>
        /// Last list fetched for the current Interno; every reload replaces it whole and nothing
        /// here edits it in place.
        /// </summary>
        List<DORNENIADetalleGastos> _listDORNENIADetalleGastos;
        /// <summary>
        /// Data access object created once per form instance, when the fields initialize, and
        /// reused for every reload.
        /// </summary>
        DORNENIADetalleGastosDA _DORNENIADetalleGastosDA = SqlFactoryDA.getDORNENIADetalleGastosDA();

        /// <summary>
        /// Set only in Load from the "DORNENIACaratula" parameter; its Interno keys every query and
        /// the export, and the object is passed on to each child dialog.
        /// </summary>
        DORNENIACaratula _dorneniaCaratula = null;
        
        IParameters _parent = null;
        Parameters _param = null;
        object _selectedObject = null;

        /// <summary>
        /// Writable by child dialogs through cancel(); frmInsert reads it after its dialog closes
        /// to decide whether to reload.
        /// </summary>
        bool _isCancel = false;
        /// <summary>
        /// Stays LIST unless setParent gives another mode; in LIST, Enter and double-click open the
        /// edit dialog, in any other mode they return the selected row.
        /// </summary>
        CRUD _paramMode = CRUD.LIST;

        /// <summary>
        /// These accessors are the IParameters contract through which parent and child forms
        /// exchange parameters, the selected object and the cancel flag.
        /// </summary>
        public void setSelectedObject(object value) { _selectedObject = value; }
        public object getSelectedObject() { return _selectedObject; }
        public void setParameters(Parameters value) { _param = value; }
        public Parameters getParameters() { return _param; }
        public void setParent(IParameters parent, CRUD paramMode) { _parent = parent; _paramMode = paramMode; }
        public IParameters getParent() { return _parent; }
        public bool isCancel() { return this._isCancel; }
        public void cancel(bool value) { this._isCancel = value; }

        public frmListDORNENIADetalleGastos()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Right-click selects only the clicked row, makes it the current one, which the actions
        /// read, and records its Tag as the selected object; header clicks (RowIndex -1) are
        /// ignored.
        /// </summary>
        private void CellMouseClick(DataGridViewCellMouseEventArgs e, DataGridView dgv)
        {
            if ((e.Button == MouseButtons.Right) && (e.RowIndex > -1))
            {
                foreach (DataGridViewRow drv in dgv.SelectedRows)
                    drv.Selected = false;
                dgv.Rows[e.RowIndex].Selected = true;
                dgv.CurrentCell = dgv[e.ColumnIndex, e.RowIndex];
                _selectedObject = dgv.Rows[e.RowIndex].Tag;
            }
        }
        /// <summary>
        /// Reads the entity from the current cell's row, not from SelectedRows, which is why
        /// CellMouseClick also moves the current cell. Returns null on an empty grid and for the
        /// tax summary row, whose Tag is null, so update and delete skip it.
        /// </summary>
        private DORNENIADetalleGastos getTagFromSelectedRow()
        {
            if (dgv.RowCount > 0)
            {
                return (DORNENIADetalleGastos)dgv.Rows[dgv.CurrentCell.RowIndex].Tag;
            }
            else
                return null;
        }
        /// <summary>
        /// Clears and recreates columns and rows on each call, so it can run after every reload.
        /// Rows with a nonzero AplicaImpuestoCheque add to a running tax total, and when that total
        /// ends above zero one extra summary row is appended after the items.
        /// </summary>
        private void llenarGrilla(List<DORNENIADetalleGastos> _listDORNENIADetalleGastos)
        {
            decimal totalImpuestoCheque = 0;

            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            // Cells are filled by position with col++, so the order in which the five columns are
            // added here must match the order of the value assignments below.
            DataGridViewTextBoxColumn colConcepto = new DataGridViewTextBoxColumn();
            colConcepto.DataPropertyName = "ItemGastoConcepto";
            colConcepto.HeaderText = "Concepto Gasto";
            dgv.Columns.Add(colConcepto);
            colConcepto.Width = 150;

            DataGridViewTextBoxColumn colMoneda = new DataGridViewTextBoxColumn();
            colMoneda.DataPropertyName = "Moneda";
            colMoneda.HeaderText = "Moneda";
            dgv.Columns.Add(colMoneda);
            colMoneda.Width = 100;

            DataGridViewTextBoxColumn colValor = new DataGridViewTextBoxColumn();
            colValor.DataPropertyName = "Valor";
            colValor.HeaderText = "Valor";
            dgv.Columns.Add(colValor);
            colValor.Width = 100;

            DataGridViewTextBoxColumn colFechaTransferencia = new DataGridViewTextBoxColumn();
            colFechaTransferencia.DataPropertyName = "fechaTrans";
            colFechaTransferencia.HeaderText = "Fecha Transferencia";
            dgv.Columns.Add(colFechaTransferencia);
            colFechaTransferencia.Width = 100;            
            
            DataGridViewTextBoxColumn colAplicaImpuesto = new DataGridViewTextBoxColumn();
            colAplicaImpuesto.DataPropertyName = "AplicaImpuesto";
            colAplicaImpuesto.HeaderText = "Aplica Impuesto";
            dgv.Columns.Add(colAplicaImpuesto);
            colAplicaImpuesto.Width = 80;

            dgv.RowHeadersVisible = false;

            int nrow = 0;
            if (_listDORNENIADetalleGastos != null)
            {
                foreach (DORNENIADetalleGastos detGastos in _listDORNENIADetalleGastos)
                {
                    // The new row's index equals nrow because the rows were cleared and
                    // AllowUserToAddRows is off, so no placeholder row sits at the end.
                    dgv.Rows.Add();
                    dgv.Rows[nrow].Tag = detGastos;
                    var col = 0;

                    if (detGastos.ItemGasto != null)
                    {
                        // One selectById per row that has an ItemGasto; a null id and an unknown
                        // concept both show "-", which keeps the later columns aligned.
                        DORNENIAConceptosGastos conceptoGasto = SqlFactoryDA.getDORNENIAConceptosGastosDA().selectById(detGastos.ItemGasto);
                        if (conceptoGasto != null)
                        {
                            dgv[col++, nrow].Value = conceptoGasto.Nombre;
                        }
                        else
                            dgv[col++, nrow].Value = "-";
                    }
                    else
                        dgv[col++, nrow].Value = "-";                   
                        dgv[col++, nrow].Value = detGastos.Moneda;
                        dgv[col++, nrow].Value = detGastos.Valor;
                        dgv[col++, nrow].Value = detGastos.FechaTransferencia;

                        // Any value other than 0 counts as applying the tax.
                        if (detGastos.AplicaImpuestoCheque == 0)
                        {
                            dgv[col++, nrow].Value = "No";
                        }
                        else
                        {
                            // The tax is a percentage of the row value: with Valor 1000 and
                            // ImpuestoChequeValor 0.6 the total grows by 1000 * 0.6 / 100 = 6.
                            totalImpuestoCheque = totalImpuestoCheque + (detGastos.Valor * Configuracion.ImpuestoChequeValor / 100);
                            dgv[col++, nrow].Value = "Si";
                        }                
                                        
                    nrow++;
                }

                // The summary row appears only when the accumulated tax is positive, and its null
                // Tag keeps the actions from treating it as an entity; for a null list no rows are
                // added at all.
                if (totalImpuestoCheque > 0) 
                {
                    dgv.Rows.Add();
                    dgv.Rows[nrow].Tag = null;

                    var col = 0;
                    // Same columns as the item rows: the concept name, the currency, the value.
                    dgv[col++, nrow].Value = "Impuesto Al Cheque";
                    dgv[col++, nrow].Value = "PES";
                    // Stored as text with two decimals, so 6 shows as "6.00", while the item rows
                    // hold the raw decimal Valor.
                    dgv[col++, nrow].Value = string.Format("{0:0.00}", totalImpuestoCheque);
                    // The date cell is blanked and the fifth column, Aplica Impuesto, is left
                    // without a value.
                    dgv[col++, nrow].Value = "";
                }
            }
        }
        private void frmListDORNENIADetalleGastos_Resize(object sender, EventArgs e)
        {
        }
        private void doResize()
        {
            dgv.Top = 70;
            dgv.Left = 15;
            dgv.Height = this.Height - 120;
            dgv.Width = this.Width - 35;

            lblDescripcion.Top = 55;
            lblDescripcion.Left = 15;

            lblShort.Top = this.Height - 45;
            lblShort.Left = this.Width / 2 - lblShort.Width / 2;
        }

        private void frmListDORNENIADetalleGastos_Load(object sender, EventArgs e)
        {
            lblVersion.Text = Application.ProductVersion;
           
            Parameters param = getParameters();

            if (param.exists("DORNENIACaratula"))
            {
                _dorneniaCaratula = (DORNENIACaratula)param.getObject("DORNENIACaratula");                
            }

           // Assumes the caller passed a "DORNENIACaratula" parameter; without it _dorneniaCaratula
           // stays null and this dereference throws during Load.
           _listDORNENIADetalleGastos = _DORNENIADetalleGastosDA.selectByInterno(_dorneniaCaratula.Interno);
               
            // Shows the Interno next to the static "Nro. Interno:" caption held by label1.
            lblInterno.Text = _dorneniaCaratula.Interno;
 
            llenarGrilla(_listDORNENIADetalleGastos);
        }
        private void dgv_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            CellMouseClick(e, (DataGridView)sender);
        }

        private void btnAgregar_Click(object sender, EventArgs e)
        {
            frmInsert();
            dgv.Focus();
        }
        /// <summary>
        /// Passes the caratula to the dialog and makes this form its parent in INSERT mode. After
        /// ShowDialog returns, the grid is reloaded only when this form's cancel flag is false; the
        /// dialog can reach that flag through the IParameters parent it was given. Always returns
        /// 0.
        /// </summary>
        public int frmInsert()
        {
            frmDORNENIADetalleGastos frm = new frmDORNENIADetalleGastos();

            if (_dorneniaCaratula != null)
            {
                Parameters param = new Parameters();
                param.addParam("DORNENIACaratula", _dorneniaCaratula);
                frm.setParameters(param);
            }

            frm.setParent(this, CRUD.INSERT);
            frm.ShowDialog();
            if (!this.isCancel())
            {
                _listDORNENIADetalleGastos = _DORNENIADetalleGastosDA.selectByInterno(_dorneniaCaratula.Interno);         
                llenarGrilla(_listDORNENIADetalleGastos);
            }

            return 0;
        }
        private void btnModificar_Click(object sender, EventArgs e)
        {
            frmUpdate();
            dgv.Focus();
        }
        /// <summary>
        /// Resolves the current row first and does nothing on an empty grid or on the summary row.
        /// Unlike frmInsert, it reloads after the dialog whether or not the dialog was cancelled.
        /// Always returns 0.
        /// </summary>
        public int frmUpdate()
        {

            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                frmDORNENIADetalleGastos frm = new frmDORNENIADetalleGastos();

                if (_dorneniaCaratula != null)
                {
                    Parameters param = new Parameters();
                    param.addParam("DORNENIACaratula", _dorneniaCaratula);
                    frm.setParameters(param);
                }
                frm.setParent(this, CRUD.UPDATE);
                frm.ShowDialog();
                
                _listDORNENIADetalleGastos = _DORNENIADetalleGastosDA.selectByInterno(_dorneniaCaratula.Interno);  
                llenarGrilla(_listDORNENIADetalleGastos);
            }
            return 0;
        }
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            frmDelete();
            dgv.Focus();
        }
        /// <summary>
        /// Same flow as frmUpdate with the dialog in DELETE mode; any removal happens inside that
        /// dialog, and this method only reloads afterwards.
        /// </summary>
        public void frmDelete()
        {   
            _selectedObject = getTagFromSelectedRow();
            if (_selectedObject != null)
            {
                frmDORNENIADetalleGastos frm = new frmDORNENIADetalleGastos();
                
                if (_dorneniaCaratula != null)
                {
                    Parameters param = new Parameters();
                    param.addParam("DORNENIACaratula", _dorneniaCaratula);
                    frm.setParameters(param);
                }
                
                frm.setParent(this, CRUD.DELETE);
                frm.ShowDialog();

                _listDORNENIADetalleGastos = _DORNENIADetalleGastosDA.selectByInterno(_dorneniaCaratula.Interno);
                llenarGrilla(_listDORNENIADetalleGastos);
            }
        }
        /// <summary>
        /// Hands the current row's entity to the parent and clears the parent's cancel flag before
        /// closing; with no usable row the form stays open.
        /// </summary>
        public void frmSelect()
        {
            _selectedObject = getTagFromSelectedRow();

            if (_selectedObject != null)
            {
                if (_parent != null)
                {
                    _parent.setSelectedObject(_selectedObject);
                }
                if (_parent != null) _parent.cancel(false);
                Close();
            }
        }
        /// <summary>
        /// Closing this way sets the parent's cancel flag to true, the counterpart of frmSelect.
        /// </summary>
        public void frmClose()
        {
            if (_parent != null) _parent.cancel(true);
            Close();
        }
        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
        }
        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
        }
        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
        }
        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }
        private void strBtnSelect_Click(object sender, EventArgs e)
        {
            frmSelect();
        }
        /// <summary>
        /// Double-clicks on the header row, index -1, are ignored.
        /// </summary>
        private void dgv_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            switch (_paramMode)
            {
                case CRUD.LIST:
                    frmUpdate();
                    break;
                case CRUD.SELECT:
                    frmSelect();
                    break;
                default:
                    frmSelect();
                    break;
            }
        }
        /// <summary>
        /// Receives keys before the grid because KeyPreview is on, and each handled key is marked
        /// Handled. F9 calls btnGenerar_Click directly, so it gets the same error handling as the
        /// button.
        /// </summary>
        private void frmListDORNENIADetalleGastos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    frmClose();
                    e.Handled = true;

                    break;
                case Keys.Enter:
                    switch (_paramMode)
                    {
                        case CRUD.LIST:
                            frmUpdate();
                            break;
                        case CRUD.SELECT:
                            frmSelect();
                            break;
                        default:
                            frmSelect();
                            break;
                    }
                    e.Handled = true;
                    break;
                case Keys.Delete:
                    frmDelete();
                    e.Handled = true;
                    break;
                case (Keys.Insert):
                    frmInsert();
                    e.Handled = true;
                    break;
                case (Keys.F9):
                    btnGenerar_Click(sender, e);
                    e.Handled = true;
                    break;                
            }
        }
        private void btnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        /// <summary>
        /// Refetches the rows from the DA so the export uses the stored data rather than what the
        /// grid shows. The success message is reached only if doTransferirGastos returns without
        /// throwing, so a successful run shows two messages.
        /// </summary>
        private void TransferirGastos()
        {
            _listDORNENIADetalleGastos = _DORNENIADetalleGastosDA.selectByInterno(_dorneniaCaratula.Interno);
            doTransferirGastos(_dorneniaCaratula, _listDORNENIADetalleGastos);

            MessageBox.Show("La tranferencia del Gastos del interno " + _dorneniaCaratula.Interno + " fue exitosa.", "Transferencia De Gastos:"
                , MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Any exception from the transfer is shown and logged here, and the grid is reloaded only
        /// when the transfer completes.
        /// </summary>
        private void btnGenerar_Click(object sender, EventArgs e)
        {
            try
            {
                TransferirGastos();
                _listDORNENIADetalleGastos = _DORNENIADetalleGastosDA.selectByInterno(_dorneniaCaratula.Interno);
                llenarGrilla(_listDORNENIADetalleGastos);
                dgv.Focus();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Al tranferir los Gastos del interno: " + _dorneniaCaratula.Interno, "Transferencia De Gastos:"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                MyLog.getLog().Error(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the expense XML into PathDorneniaXml, creating both folders when missing, then
        /// copies it to a timestamped file in PathDorneniaXmlCopia.
        /// </summary>
        private void doTransferirGastos(DORNENIACaratula dorneniaCaratula, List<DORNENIADetalleGastos> listGastos)
        {
            try
            {
                string xmlFile = "G" + dorneniaCaratula.Interno + ".xml";
                // The timestamp runs year, day, month, hour, minute, second, milliseconds;
                // File.Copy below does not overwrite, so a copy name that already existed would
                // throw.
                string xmlFileCopia = "G" + dorneniaCaratula.Interno + "_" + DateTime.Now.ToString("yyyyddMMHHmmssfff") + ".xml";

                if (!System.IO.Directory.Exists(Configuracion.PathDorneniaXml))
                {
                    System.IO.Directory.CreateDirectory(Configuracion.PathDorneniaXml);
                }

                if (!System.IO.Directory.Exists(Configuracion.PathDorneniaXmlCopia))
                {
                    System.IO.Directory.CreateDirectory(Configuracion.PathDorneniaXmlCopia);
                }

                // The main export file has a fixed name per file number, so each export replaces
                // the previous one in PathDorneniaXml.
                string xmlFullName = System.IO.Path.Combine(Configuracion.PathDorneniaXml, xmlFile);
                string xmlFullNameCopia = System.IO.Path.Combine(Configuracion.PathDorneniaXmlCopia, xmlFileCopia);

                XmlDornenia.doGastos(xmlFullName, dorneniaCaratula, listGastos);

                // The copy is taken from the file doGastos has just written, so it happens only
                // after that call succeeds.
                System.IO.File.Copy(xmlFullName, xmlFullNameCopia);
                
                // Marks the same caratula instance held in _dorneniaCaratula as transferred, with
                // the current local time.
                dorneniaCaratula.Transferido = 1;
                dorneniaCaratula.FechaTransferencia = DateTime.Now;

                MessageBox.Show("Se han transferido los gastos, el archivo fue enviado a la carpeta \n" + xmlFullName, "Transferir Gastos",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Failures are shown, then passed on, so btnGenerar_Click reports and logs them.
                MessageBox.Show(ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Releases the designer components when disposing, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed-size layout: the grid edits only programmatically and selects whole
        /// rows, btnModificar is hidden so editing goes through Enter or double-click, and Load
        /// replaces lblInterno's caption.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmListDORNENIADetalleGastos));
            this.btnEliminar = new Button();
            this.btnModificar = new Button();
            this.btnAgregar = new Button();
            this.dgv = new DataGridViewExtended();
            this.lblDescripcion = new Label();
            this.pnlHeader = new Panel();
            this.lblInterno = new Label();
            this.lblVersion = new Label();
            this.lblAppName = new Label();
            this.lblShort = new Label();
            this.btnSalir = new Button();
            this.btnGenerar = new Button();
            this.label1 = new Label();
            ((ISupportInitialize)(this.dgv)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEliminar
            // 
            this.btnEliminar.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnEliminar.Location = new Point(541, 148);
            this.btnEliminar.Name = "btnEliminar";
            this.btnEliminar.Size = new Size(30, 30);
            this.btnEliminar.TabIndex = 113;
            this.btnEliminar.TabStop = false;
            this.btnEliminar.Text = "-";
            this.btnEliminar.UseVisualStyleBackColor = true;
            this.btnEliminar.Click += new EventHandler(this.btnEliminar_Click);
            // 
            // btnModificar
            // 
            this.btnModificar.Location = new Point(279, 362);
            this.btnModificar.Name = "btnModificar";
            this.btnModificar.Size = new Size(79, 20);
            this.btnModificar.TabIndex = 112;
            this.btnModificar.TabStop = false;
            this.btnModificar.Text = "Modificar";
            this.btnModificar.UseVisualStyleBackColor = true;
            this.btnModificar.Visible = false;
            this.btnModificar.Click += new EventHandler(this.btnModificar_Click);
            // 
            // btnAgregar
            // 
            this.btnAgregar.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnAgregar.Location = new Point(541, 95);
            this.btnAgregar.Name = "btnAgregar";
            this.btnAgregar.Size = new Size(30, 30);
            this.btnAgregar.TabIndex = 111;
            this.btnAgregar.TabStop = false;
            this.btnAgregar.Text = "+";
            this.btnAgregar.UseVisualStyleBackColor = true;
            this.btnAgregar.Click += new EventHandler(this.btnAgregar_Click);
            // 
            // dgv
            // 
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dgv.Location = new Point(3, 91);
            this.dgv.Name = "dgv";
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new Size(535, 265);
            this.dgv.TabIndex = 110;
            this.dgv.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgv_CellMouseDoubleClick);
            this.dgv.CellMouseClick += new DataGridViewCellMouseEventHandler(this.dgv_CellMouseClick);
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblDescripcion.Location = new Point(300, 18);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new Size(141, 16);
            this.lblDescripcion.TabIndex = 109;
            this.lblDescripcion.Text = "Detalles de Gastos";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlHeader.BorderStyle = BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblVersion);
            this.pnlHeader.Controls.Add(this.lblAppName);
            this.pnlHeader.Controls.Add(this.lblDescripcion);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(576, 59);
            this.pnlHeader.TabIndex = 120;
            // 
            // lblInterno
            // 
            this.lblInterno.AutoSize = true;
            this.lblInterno.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInterno.ForeColor = Color.SeaGreen;
            this.lblInterno.Location = new Point(107, 65);
            this.lblInterno.Name = "lblInterno";
            this.lblInterno.Size = new Size(92, 16);
            this.lblInterno.TabIndex = 110;
            this.lblInterno.Text = "Nro. Interno:";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new Point(131, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(51, 13);
            this.lblVersion.TabIndex = 6;
            this.lblVersion.Text = "v. 0.0.0";
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.Font = new Font("Verdana", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblAppName.Location = new Point(30, 16);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new Size(95, 18);
            this.lblAppName.TabIndex = 5;
            this.lblAppName.Text = "Alpha DORNENIA";
            // 
            // lblShort
            // 
            this.lblShort.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblShort.Dock = DockStyle.Bottom;
            this.lblShort.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblShort.Location = new Point(0, 395);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new Size(576, 21);
            this.lblShort.TabIndex = 123;
            this.lblShort.Text = "[INS] Agregar - [ENTER] Modificar - [DEL] Borrar - [F9] Transferir - [ESC] Cancelar / Salir";
            this.lblShort.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSalir
            // 
            this.btnSalir.Location = new Point(457, 362);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new Size(79, 20);
            this.btnSalir.TabIndex = 125;
            this.btnSalir.TabStop = false;
            this.btnSalir.Text = "Salir";
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new EventHandler(this.btnSalir_Click);
            // 
            // btnGenerar
            // 
            this.btnGenerar.Location = new Point(364, 362);
            this.btnGenerar.Name = "btnGenerar";
            this.btnGenerar.Size = new Size(82, 20);
            this.btnGenerar.TabIndex = 124;
            this.btnGenerar.TabStop = false;
            this.btnGenerar.Text = "Transferir";
            this.btnGenerar.UseVisualStyleBackColor = true;
            this.btnGenerar.Click += new EventHandler(this.btnGenerar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.SeaGreen;
            this.label1.Location = new Point(6, 65);
            this.label1.Name = "label1";
            this.label1.Size = new Size(92, 16);
            this.label1.TabIndex = 111;
            this.label1.Text = "Nro. Interno:";
            // 
            // frmListDORNENIADetalleGastos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(576, 416);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblInterno);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.btnGenerar);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.btnEliminar);
            this.Controls.Add(this.btnModificar);
            this.Controls.Add(this.btnAgregar);
            this.Controls.Add(this.dgv);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmListDORNENIADetalleGastos";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmListDORNENIADetalleGastos_Load);
            this.KeyDown += new KeyEventHandler(this.frmListDORNENIADetalleGastos_KeyDown);
            this.Resize += new EventHandler(this.frmListDORNENIADetalleGastos_Resize);
            ((ISupportInitialize)(this.dgv)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
