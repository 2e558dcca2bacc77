/*
 * A modal dialog that adds, edits or deletes one expense concept record, made of a key, a name and
 * a check-tax flag, through a data-access object created on Load. The caller must call setParent
 * first with itself and a CRUD mode. On Load that mode sets the header text, which fields are
 * editable, and whether the fields are filled from the parent's selected object. Keys are the main
 * way to work the form: Esc, Insert, Delete and F11 lead to frmClose, frmInsert, frmDelete and
 * frmEnter. The outcome goes back through the parent's cancel(): Esc passes true, and the finally
 * blocks of the load and save methods pass false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alpha.Util.Log;
using Alpha.Util.Gui;
using Alpha.Util.Crud;
using Alpha.Util;
using ALPHA.DORNENIA.DAL;
using ALPHA.DORNENIA.DAL.Entities;
using ALPHA.DORNENIA.DAL.DA;


namespace ALPHA.DORNENIA
{
    public partial class frmDORNENIAConceptosGastos : Form, IParameters
    {
        /// <summary>
        /// Record being edited. In every mode except Insert, Load fills it from the parent's
        /// selection, and frmLoad and frmUpdate read it again from the parent.
        /// </summary>
        private DORNENIAConceptosGastos _DORNENIAConceptosGastos = null;
        /// <summary>
        /// Stays null until Load runs, so frmInsert, frmUpdate and frmDelete only work once the
        /// form has loaded.
        /// </summary>
        private DORNENIAConceptosGastosDA _DORNENIAConceptosGastosDA = null;
        private bool _isCancel;
        #region MyProperty
        /// <summary>
        /// Caller that owns the selected record and receives the outcome. Load reads it in every
        /// mode except Insert, so it must be set before the form is shown.
        /// </summary>
        IParameters _parent = null;
        private Parameters _param = null;
        Object _selectedObject = null;
        /// <summary>
        /// Holds the enum's zero value until setParent runs. frmLoad can also switch it to Insert
        /// when the parent has no selection.
        /// </summary>
        private CRUD _paramMode;
        private List<DORNENIADetalleGastos> _listDORNENIADetalleGastos = null;
        #endregion
        #region Metodos de la Interface
        // Getter and Setter
        public void setSelectedObject(Object value) { this._selectedObject = value; }
        public Object getSelectedObject() { return this._selectedObject; }
        public void setParameters(Parameters value) { this._param = value; }
        public Parameters getParameters() { return _param; }
        /// <summary>
        /// Stores both the parent and the mode, which Load then reads, so this has to be called
        /// before the form is shown.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode) { this._parent = parent; _paramMode = paramMode; }
        public IParameters getParent() { return this._parent; }
        public bool isCancel() { return _isCancel; }
        public void cancel(bool value) { _isCancel = value; }

        #endregion
        public frmDORNENIAConceptosGastos()
        {
            InitializeComponent();
        }
        #region MetodosPrivados

        /// <summary>
        /// True only when every bit of value is also set in _toolbar. For example, flags 0b101 with
        /// value 0b100 gives 0b100 == 0b100 and returns true, while value 0b110 gives 0b100 !=
        /// 0b110 and returns false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return ((_toolbar & value) == value);
        }
        private void setTitulo()
        {


            // Resets the hint first and then appends text for the mode, so modes outside the four
            // cases show only the Esc hint.
            lblShort.Text = "[ESC] Salir ";
            switch (_paramMode)
            {
                case CRUD.Select:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando un Concepto.";
                    break;
                case CRUD.Insert:
                    lblShort.Text += "- [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nuevo Concepto.";
                    break;
                case CRUD.Update:
                    lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando el Concepto Seleccionado.";
                    break;
                case CRUD.Delete:

                    lblShort.Text += "- [DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando el Concepto Seleccionado.";
                    break;
            }

        }



        #endregion

        #region Eventos
        private void frmDORNENIAConceptosGastos_Load(object sender, EventArgs e)
        {
            // Created before anything else in Load because every later insert, update and delete
            // call goes through this object.
            _DORNENIAConceptosGastosDA = SqlFactoryDA.getDORNENIAConceptosGastosDA();


            LoadCombos();


            DecorateGui.setFocus(this.Controls);
            DecorateGui.setEnterEventAllControl(this.Controls);
            setTitulo();
            // Insert mode needs no record. Other modes cast the parent's selection: a null
            // selection stays null, and an object of another type throws InvalidCastException
            // here.
            if (_paramMode != CRUD.Insert)
            {
                _DORNENIAConceptosGastos = (DORNENIAConceptosGastos)_parent.getSelectedObject();
            }





            // All three action buttons are hidden, so the work is driven by the key bindings in
            // the KeyDown handler.
            btnInsert.Visible = false;
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            // The configured tax value is shown in every mode, separate from whether the checkbox
            // is ticked.
            lblImpuestoChequeValor.Text = Configuracion.ImpuestoChequeValor.ToString();
            switch (_paramMode)
            {

                case CRUD.Select:
                    frmLoadFrom();
                    break;
                case CRUD.Insert:
                    break;
                // The key field is locked so the update stays on the same Item that was loaded.
                case CRUD.Update:

                    this.txtItem.Enabled = false;
                    frmLoad();
                    break;
                case CRUD.Delete:

                    // Both text fields are read-only here, but the checkbox stays enabled.
                    txtItem.Enabled = false;
                    txtNombre.Enabled = false;


                    frmLoad();
                    break;
            }

        }

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }
        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }
        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        /// <summary>
        /// Closes the form even when frmInsert failed; the error has already been logged and shown
        /// by then.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }
        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();

        }
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }

        /// <summary>
        /// The Esc path: it marks the parent as cancelled before closing. With no parent set,
        /// nothing happens and the form stays open.
        /// </summary>
        public void frmClose()
        {

            if (_parent != null)
            {
                _parent.cancel(true);
                this.Close();
            }
        }



        #endregion 

        #region Key Events
        /// <summary>
        /// The designer sets KeyPreview, so the form gets these keys before the focused control
        /// does.
        /// </summary>
        private void frmDORNENIAConceptosGastos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Escape:

                    e.Handled = true;
                    this.frmClose();
                    break;
                //Insert
                case System.Windows.Forms.Keys.Insert:
                    // Inserts only in Insert mode and leaves the form open, so each further press
                    // inserts the field values again.
                    if (this._paramMode == CRUD.Insert)
                    {
                        frmInsert(); e.Handled = true;
                    }

                    break;
                //Delete
                case System.Windows.Forms.Keys.Delete:
                    // Deletes only in Delete mode and then closes, whether or not the delete
                    // succeeded.
                    if (this._paramMode == CRUD.Delete)
                    {
                        frmDelete();

                        this.Close();
                        e.Handled = true;
                    }

                    break;
                //Actualizar o Enter
                case System.Windows.Forms.Keys.F11:
                    this.frmEnter();
                    e.Handled = true;
                    break;

                // Enter is marked handled, and this handler does nothing more with it.
                case System.Windows.Forms.Keys.Return:

                    e.Handled = true;


                    break;

            }
        }

        #endregion


        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {
        }




        /// <summary>
        /// The F11 action. Insert and Update close only on a result &gt;= 0, so a -1 from a caught
        /// exception keeps the form open for correction. Delete always closes because frmDelete
        /// returns no status. Select mode inserts a new record from the fields and then tells the
        /// parent the action was not cancelled.
        /// </summary>
        public void frmEnter()
        {

            switch (_paramMode)
            {
                case CRUD.Insert:
                    if (frmInsert() >= 0)
                    {
                        this.Close();
                    }
                    break;
                case CRUD.Update:
                    if (frmUpdate() >= 0)
                    {
                        this.Close();
                    }
                    break;
                case CRUD.Delete:
                    frmDelete();
                    this.Close();
                    break;
                case CRUD.Select:
                    if (frmInsert() >= 0)
                    {
                        this.Close();
                        _parent.cancel(false);
                    }
                    break;
            }
        }

        private void dgvDORNENIADetalleGastos_Click(object sender, EventArgs e)
        {

        }

        private void btnAgregarDORNENIADetalleGastos_Click(object sender, EventArgs e)
        {
        }
        private void frmInsertDORNENIADetalleGastos()
        {

        }

        private void btnModificarDORNENIADetalleGastos_Click(object sender, EventArgs e)
        {
        }
        private void frmUpdateDORNENIADetalleGastos()
        {

        }

        private void btnEliminarDORNENIADetalleGastos_Click(object sender, EventArgs e)
        {
            frmDeleteDORNENIADetalleGastos();
        }

        private void frmDeleteDORNENIADetalleGastos()
        {
        }




        public int frmUpdate()
        {

            try
            {
                // Reads the parent's selection again instead of using the field. If the parent has
                // no selection, a fresh entity is created, so the update is sent for whatever Item
                // is typed in.
                this._DORNENIAConceptosGastos = (DORNENIAConceptosGastos)_parent.getSelectedObject();

                if (this._DORNENIAConceptosGastos == null)
                {
                    this._DORNENIAConceptosGastos = new DORNENIAConceptosGastos();

                }


                _DORNENIAConceptosGastos.Item = txtItem.Text;

                _DORNENIAConceptosGastos.Nombre = txtNombre.Text;
                // The checkbox is stored as an integer flag: checked gives 1, unchecked gives 0.
                _DORNENIAConceptosGastos.ImpuestoCheque = chkImpuestoCheque.Checked ? 1 : 0;

                _DORNENIAConceptosGastosDA.update(_DORNENIAConceptosGastos);
                _parent.cancel(false);

                // Returns 1 on success and -1 on any exception after logging and showing it. The
                // finally block passes false to the parent in both cases.
                return 1;
            }
            catch (System.Exception ex)
            {

                MyLog.getLog().Error("frmDORNENIAConceptosGastos->frmUpdate() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDORNENIAConceptosGastos->frmUpdate()");
                return -1;
            }
            finally
            {
                if (_parent != null)
                    _parent.cancel(false);
            }

        }
        public int frmInsert()
        {
            try
            {
                DORNENIAConceptosGastos _entObj = new DORNENIAConceptosGastos();
                _entObj.Item = txtItem.Text;

                _entObj.Nombre = txtNombre.Text;
                _entObj.ImpuestoCheque = chkImpuestoCheque.Checked ? 1 : 0;
                // Returns whatever the data-access insert returns; frmEnter treats any value >= 0
                // as success.
                return _DORNENIAConceptosGastosDA.insert(_entObj);
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("frmDORNENIAConceptosGastos->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDORNENIAConceptosGastos->frmInsert");
                return -1;
            }
            finally
            {
                if (_parent != null)
                    _parent.cancel(false);
            }

        }
        public void frmDelete()
        {
            try
            {
                // Deletes by the Item key of the parent's selection. If that selection is not this
                // entity type, `as` yields null and reading .Item throws NullReferenceException,
                // which the catch below logs and shows.
                _DORNENIAConceptosGastosDA.deleteById((_parent.getSelectedObject() as DORNENIAConceptosGastos).Item);
            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("frmDORNENIAConceptosGastos->frmDelete() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDORNENIAConceptosGastos->frmDelete()");

            }
            finally
            {
                if (_parent != null)
                    _parent.cancel(false);
            }
        }

        public void frmLoad()
        {
            try
            {
                // Cleared first so the null check below reflects only the parent's current
                // selection.
                _DORNENIAConceptosGastos = null;
                _DORNENIAConceptosGastos = (DORNENIAConceptosGastos)_parent.getSelectedObject();
                if (_DORNENIAConceptosGastos != null)
                {
                    txtItem.Text = _DORNENIAConceptosGastos.Item;
                    txtNombre.Text = _DORNENIAConceptosGastos.Nombre;
                    // Convert.ToBoolean on the integer flag maps 0 to false and any nonzero value
                    // to true, so the stored 1 and 0 round-trip through the checkbox.
                    chkImpuestoCheque.Checked = Convert.ToBoolean(_DORNENIAConceptosGastos.ImpuestoCheque);
                    lblImpuestoChequeValor.Text = Configuracion.ImpuestoChequeValor.ToString();
                }
                else
                {
                    // With nothing selected the form falls back to Insert mode, which changes how
                    // the Insert key and F11 behave afterwards. setTitulo has already run, so the
                    // header keeps the text it set earlier.
                    this._paramMode = CRUD.Insert;
                }



            }
            catch (System.Exception ex)
            {
                MyLog.getLog().Error("frmDORNENIAConceptosGastos->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDORNENIAConceptosGastos->frmLoad()");

            }
            finally
            {
                if (_parent != null)
                    _parent.cancel(false);
            }

        }
        public void frmLoadFrom()
        {
            MessageBox.Show("Implementar el load segun la clave foranea", "frmDORNENIAConceptosGastos->frmLoadFrom()");
        }





        private void LoadCombos()
        {
        }

        /// <summary>
        /// Clears and rebuilds both the columns and the rows on every call. It adds eight text
        /// columns, each 45 pixels wide, and each row's Tag holds the detail's ID. A null list
        /// leaves only the headers.
        /// </summary>
        private void llenarGrilla(DataGridView dgv, List<DORNENIADetalleGastos> _listDORNENIADetalleGastos)
        {
            dgv.Rows.Clear();
            dgv.Columns.Clear();
            dgv.AllowUserToAddRows = false;
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToDeleteRows = false;

            DataGridViewTextBoxColumn col0 = new DataGridViewTextBoxColumn();
            col0.DataPropertyName = "ID";
            col0.HeaderText = "ID"; dgv.Columns.Add(col0); col0.Width = 45;
            DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
            col1.DataPropertyName = "Interno";
            col1.HeaderText = "Interno"; dgv.Columns.Add(col1); col1.Width = 45;

            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.DataPropertyName = "ItemGasto";
            col2.HeaderText = "ItemGasto"; dgv.Columns.Add(col2); col2.Width = 45;

            DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
            col3.DataPropertyName = "Moneda";
            col3.HeaderText = "Moneda"; dgv.Columns.Add(col3); col3.Width = 45;

            DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
            col4.DataPropertyName = "Valor";
            col4.HeaderText = "Valor"; dgv.Columns.Add(col4); col4.Width = 45;

            DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
            col5.DataPropertyName = "FechaCreacion";
            col5.HeaderText = "FechaCreacion"; dgv.Columns.Add(col5); col5.Width = 45;

            DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
            col6.DataPropertyName = "Transferido";
            col6.HeaderText = "Transferido"; dgv.Columns.Add(col6); col6.Width = 45;

            DataGridViewTextBoxColumn col7 = new DataGridViewTextBoxColumn();
            col7.DataPropertyName = "FechaTransferencia";
            col7.HeaderText = "FechaTransferencia"; dgv.Columns.Add(col7); col7.Width = 45;




            // Row index for writing cells. Rows were cleared above, so each Rows.Add() appends at
            // index i, starting from 0.
            int i = 0;
            if (_listDORNENIADetalleGastos != null)
                foreach (DORNENIADetalleGastos _DORNENIADetalleGastos in _listDORNENIADetalleGastos)
                {
                    dgv.Rows.Add();
                    dgv.Rows[i].Tag = _DORNENIADetalleGastos.ID;
                    int j = 0;

                    // Cells are filled by position with j counting up, so the order of these
                    // assignments must match the order in which the columns were added above.
                    dgv[j++, i].Value = _DORNENIADetalleGastos.ID;
                    dgv[j++, i].Value = _DORNENIADetalleGastos.Interno;
                    dgv[j++, i].Value = _DORNENIADetalleGastos.ItemGasto;
                    dgv[j++, i].Value = _DORNENIADetalleGastos.Moneda;
                    dgv[j++, i].Value = _DORNENIADetalleGastos.Valor;
                    dgv[j++, i].Value = _DORNENIADetalleGastos.FechaCreacion;
                    dgv[j++, i].Value = _DORNENIADetalleGastos.Transferido;
                    dgv[j++, i].Value = _DORNENIADetalleGastos.FechaTransferencia;


                    i++;
                }
        }

        private int getTagFromSelectedRow(DataGridView dgv)
        {
            // Returns -1 when the grid has no rows. A row whose Tag is null converts to 0, because
            // Convert.ToInt32 returns 0 for a null object.
            if (dgv.RowCount > 0)
            {
                return Convert.ToInt32(dgv.Rows[dgv.CurrentCell.RowIndex].Tag);
            }
            else
            {
                return -1;
            }
        }
    }
}
