/*
 * Edits one expense line of a case file: internal number, expense concept, currency and amount,
 * driven mostly by keyboard shortcuts. The parent calls setParent with a CRUD mode and
 * setParameters before showing the dialog. Load then takes the parent's selected line for every
 * mode but INSERT, fills the boxes through frmLoad, and sets the title and shortcut hint. F6 opens
 * a pick list for the concept or the currency, and F11 goes through frmEnter to frmInsert,
 * frmUpdate or frmDelete. The save methods re-run all validations, copy the concept's cheque-tax
 * settings and write through the data access object, then call cancel(false) on the parent when
 * one is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alpha.Util;
using Alpha.Util.Crud;
using Alpha.Util.Gui;
using Alpha.Util.Log;

using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL;
using ALPHA.DORNENIA.DAL.Entities;

namespace ALPHA.DORNENIA
{
    /// <summary>
    /// Dialog for one expense line of a case file. The mode passed to setParent picks the
    /// behaviour: INSERT builds a new line, UPDATE and DELETE work on the parent's selected object,
    /// and SELECT saves through frmInsert. The parent must supply "DORNENIACaratula" in the
    /// parameters, because every save copies its Interno.
    /// </summary>
    public class frmDORNENIADetalleGastos : Form, IParameters
    {
        /// <summary>
        /// Flag read back by isCancel; the pick lists opened by doFindItemGastos and doFindMoneda
        /// get this form as their parent, and the result of their selection is only used while this
        /// flag is false.
        /// </summary>
        private bool _isCancel;
        public void setSelectedObject(object value) { _selectedObject = value; }
        public object getSelectedObject() { return _selectedObject; }
        public void setParameters(Parameters value) { _param = value; }
        public Parameters getParameters() { return _param; }
        private Parameters _param = null;
        private object _selectedObject = null;
        private DAL.Entities.DORNENIADetalleGastos _DORNENIADetalleGastos = null;
        private DORNENIADetalleGastosDA _DORNENIADetalleGastosDA = null;
        private DAL.Entities.DORNENIACaratula _dorneniaCaratula = null;
        /// <summary>
        /// The concept whose cheque tax is saved: set by an F6 pick, by frmLoad, and by
        /// txtItemGasto_Validating when the code is typed by hand. While it is null, the save
        /// leaves AplicaImpuestoCheque and PorcImpuestoCheque untouched.
        /// </summary>
        private DORNENIAConceptosGastos _DORNENIAConceptosGastos = null;

        /// <summary>
        /// Chosen by setParent and read by Load, setTitulo, the key handler and frmEnter; frmLoad
        /// switches it to INSERT when the parent has nothing selected.
        /// </summary>
        private CRUD _paramMode;
        #region IParameters Miembros
        /// <summary>
        /// Must be called before the form is shown, because Load dereferences _parent in every mode
        /// except INSERT.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode) { _parent = parent; _paramMode = paramMode; }
        public IParameters getParent() { return _parent; }
        private IParameters _parent = null;
        public bool isCancel() { return _isCancel; }
        public void cancel(bool value) { _isCancel = value; }
        #endregion

        /// <summary>
        /// Owns errorProvider1 so that Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public frmDORNENIADetalleGastos()
        {
            InitializeComponent();
        }

        #region Utils/Metodos Privados
        /// <summary>
        /// Bit-flag test that is true only when every bit of value is set in _toolbar; for example,
        /// with _toolbar holding flags A and B, value A gives true and value A|C gives false.
        /// </summary>
        private bool isToolBar(eToolBar _toolbar, eToolBar value) { return (_toolbar & value) == value; }
        /// <summary>
        /// The hint line starts with the Escape entry and gets the mode's keys appended; SELECT and
        /// UPDATE share the same wording, and DELETE offers only the Delete key.
        /// </summary>
        private void setTitulo()
        {
            lblShort.Text = "[ESC] Salir - ";
            switch (_paramMode)
            {
                case CRUD.SELECT:
                    lblShort.Text += "[F6] Listar Opciones - [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando el Gasto Seleccionado.";
                    break;
                case CRUD.INSERT:
                    lblShort.Text += "[F6] Listar Opciones - [F11] Agregar y Salir";
                    lblTitulo.Text = "Agregando Nuevo Gasto.";
                    break;
                case CRUD.UPDATE:
                    lblShort.Text += "[F6] Listar Opciones - [F11] Guardar Cambios y Salir";
                    lblTitulo.Text = "Modificando el Gasto Seleccionado.";
                    break;
                case CRUD.DELETE:
                    lblShort.Text += "[DEL] Borrar y Salir";
                    lblTitulo.Text = "Borrando el Gasto Seleccionado.";
                    break;
            }
        }
       #endregion

        #region Control Red
        /// <summary>
        /// Runs once when the form opens, so the parent, mode and parameters must already be set;
        /// the DA object created here is the one used by every later save or delete.
        /// </summary>
        private void frmDORNENIADetalleGastos_Load(object sender, EventArgs e)
        {
            lblVersion.Text = Application.ProductVersion;
            _DORNENIADetalleGastosDA = ALPHA.DORNENIA.DAL.SqlFactoryDA.getDORNENIADetalleGastosDA();

            lblAplicaImpuestoCheque.Text = "";
            LoadCombos();
            DecorateGui.setFocus(Controls);
            DecorateGui.setEnterEventAllControl(Controls);
            setTitulo();

            // UPDATE, DELETE and SELECT work on the object the parent currently has selected;
            // INSERT keeps _DORNENIADetalleGastos null and builds a fresh entity on save.
            if (_paramMode != CRUD.INSERT)
            {
                _DORNENIADetalleGastos = (DAL.Entities.DORNENIADetalleGastos)_parent.getSelectedObject();
            }

            //Recuperamos de los parametros la Clase Padre 
            //Ojo de referencia Forward
            Parameters param = getParameters();
            // Without this key _dorneniaCaratula stays null, and INSERT mode fails a few lines
            // below when it reads Interno.
            if (param.exists("DORNENIACaratula"))
            {
                // Kept for the whole dialog: frmLoad, frmInsert and frmUpdate all copy its Interno
                // into the box or the saved line.
                _dorneniaCaratula = (DAL.Entities.DORNENIACaratula)param.getObject("DORNENIACaratula");
            }

            //Limpio las etiquetas que no me sirven.
            lblGastosDescripcion.Text = "";
            lblMonedaDescripcion.Text = "";

            //Ocultamos los Botones
            btnInsert.Visible = false;
            // The action buttons stay hidden, so the dialog is driven through the shortcut keys
            // handled in frmDORNENIADetalleGastos_KeyDown.
            btnDelete.Visible = false;
            btnUpdate.Visible = false;
            // Interno always comes from the case file, never from typing.
            this.txtInterno.Enabled = false;

          
            switch (_paramMode)
            {
                case CRUD.SELECT:
                    // frmLoadFrom only shows a message, so in SELECT mode the boxes start empty
                    // apart from the designer defaults.
                    frmLoadFrom();
                    break;
                case CRUD.INSERT:
                    // A new line shows the case file's Interno; nothing else is preloaded besides
                    // the designer's default currency.
                    txtInterno.Text = _dorneniaCaratula.Interno;
                    txtInterno.Enabled = false;

                    break;
                case CRUD.UPDATE:
                    // UPDATE and DELETE both show the stored values, so the user sees what will be
                    // changed or removed.
                    frmLoad();
                    break;
                case CRUD.DELETE:
                    frmLoad();
                    break;
            }
        }

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            // Closes whatever frmInsert returned, unlike frmEnter, which closes only on a
            // non-negative result.
            frmInsert();
            Close();
        }

        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            Close();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            Close();
        }

        /// <summary>
        /// With no parent set this does nothing, and the dialog stays open; otherwise the parent is
        /// told the action was cancelled before closing.
        /// </summary>
        public void frmClose()
        {
            if (_parent != null)
            {
                _parent.cancel(true);
                this.Close();
            }
        }


        /// <summary>
        /// Paired with enableEventChange around each pick dialog; both bodies are empty, so the
        /// calls have no effect.
        /// </summary>
        private void disableEventChange()
        {
        }

        private void enableEventChange()
        {
        }

        /// <summary>
        /// Opens the concept list modally; after it closes, the chosen concept replaces the box
        /// text and becomes the one whose cheque tax is saved.
        /// </summary>
        private void doFindItemGastos()
        {
            disableEventChange();
            frmListDORNENIAConceptosGastos frm = new frmListDORNENIAConceptosGastos();
            frm.setParent(this, CRUD.SELECT);
            frm.ShowDialog();

            if (!isCancel())
            {
                // The list's own selected object is read here, not this form's.
                _DORNENIAConceptosGastos = (DAL.Entities.DORNENIAConceptosGastos)frm.getSelectedObject();
                if (_DORNENIAConceptosGastos != null)
                {
                    txtItemGasto.Text = _DORNENIAConceptosGastos.Item;

                    // ImpuestoCheque 0 shows the "does not apply" text and any other value the
                    // "applies" text; the save treats only 1 as applying the configured
                    // percentage.
                    if (_DORNENIAConceptosGastos.ImpuestoCheque == 0)
                    {
                        lblAplicaImpuestoCheque.Text = "No Aplica Impuesto Al Cheque";
                    }
                    else
                    {
                        lblAplicaImpuestoCheque.Text = "Aplica Impuesto Al Cheque";
                    }
                }
            }

            enableEventChange();
        }

        /// <summary>
        /// Same pattern as doFindItemGastos, but only the currency code is copied back; the
        /// description label is filled later by txtMoneda_Validating.
        /// </summary>
        private void doFindMoneda()
        {
            disableEventChange();
            frmListDORNENIAMoneda frm = new frmListDORNENIAMoneda();
            frm.setParent(this, CRUD.SELECT);
            frm.ShowDialog();

            if (!isCancel())
            {
                DAL.Entities.DORNENIAMoneda _dorneniaMoneda = (DAL.Entities.DORNENIAMoneda)frm.getSelectedObject();
                txtMoneda.Text = _dorneniaMoneda.Moneda;
            }
            enableEventChange();
        }

        #endregion

        /// <summary>
        /// KeyPreview is set, so the form sees these keys before the focused box does.
        /// </summary>
        private void frmDORNENIADetalleGastos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:        //Escape
                    e.Handled = true;
                    frmClose();
                    break;
                // Marks Enter as handled so it does not trigger any save.
                case Keys.Return:         //Enter
                    e.Handled = true;
                    break;
                case Keys.F6:              //Tecla F6
                    // F6 opens the list for whichever of the two boxes has focus; in any other box
                    // it does nothing.
                    if (txtItemGasto.Focused)
                    {
                        doFindItemGastos();
                    }
                    if (txtMoneda.Focused)
                    {
                        doFindMoneda();
                    }
                    break;
                case Keys.Insert:          //Tecla Insert
                    // Insert adds the line but leaves the dialog open, so several lines can be
                    // added in a row.
                    if (_paramMode == CRUD.INSERT)
                    {
                        frmInsert();
                        e.Handled = true;
                    }
                    break;
                case Keys.Delete:          //Tecla Suprimir
                    // Delete removes and closes only in DELETE mode; in the other modes the key
                    // falls through to the focused box.
                    if (_paramMode == CRUD.DELETE)
                    {
                        frmDelete();
                        Close();
                        e.Handled = true;
                    }
                    break;
                case Keys.F11:
                    frmEnter();
                    e.Handled = true;
                    break;
            }
        }

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            Close();
        }

        private void strBtnSelect_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Single F11 entry point: INSERT, UPDATE and SELECT close only on a non-negative result,
        /// so -2 (validation) or -1 (exception) keeps the dialog open for correction, while DELETE
        /// closes whatever happened.
        /// </summary>
        public void frmEnter()
        {
            switch (_paramMode)
            {
                case CRUD.INSERT:
                    if (frmInsert() >= 0)
                        Close();
                    break;
                case CRUD.UPDATE:
                    if (frmUpdate() >= 0)
                        Close();
                    break;
                case CRUD.DELETE:
                    frmDelete();
                    Close();
                    break;
                case CRUD.SELECT:
                    // SELECT saves by inserting, like INSERT, then tells the parent the pick was
                    // not cancelled.
                    if (frmInsert() >= 0)
                    {
                        Close();
                        _parent.cancel(false);
                    }
                    break;
            }
        }

        //---------------------------------
        //Region/Evento de Validacion
        //---------------------------------
        private void txtItemGasto_Validating(object sender, CancelEventArgs e)
        {
            // The lookup runs before the empty check, so a blank code still queries the concept
            // table and then gets the "incomplete" error.
            string _item = txtItemGasto.Text.Trim();
            DAL.Entities.DORNENIAConceptosGastos _dorneniaConceptosGastos = SqlFactoryDA.getDORNENIAConceptosGastosDA().selectById(_item);
            if (_item != "")
            {
                if (_dorneniaConceptosGastos == null)
                {
                    lblGastosDescripcion.Text = "";
                    errorProvider1.SetError(txtItemGasto, "Código de Gasto inválido, presione F6 para seleccionar un Gasto..");
                }
                else
                {
                    errorProvider1.SetError(txtItemGasto, "");
                    lblGastosDescripcion.Text = _dorneniaConceptosGastos.Nombre;
                    // The concept in the box is the one whose cheque tax is saved.
                    _DORNENIAConceptosGastos = _dorneniaConceptosGastos;
                }
            }
            else
            {
                errorProvider1.SetError(txtItemGasto, "Código de Gasto incompleto.");
                lblGastosDescripcion.Text = "";
            }
        }

        private void txtMoneda_Validating(object sender, CancelEventArgs e)
        {
            // The currency box starts as "PES" from the designer, so an untouched box is looked up
            // with that code.
            string _Moneda = txtMoneda.Text.Trim();
            DAL.Entities.DORNENIAMoneda _dorneniaMoneda = SqlFactoryDA.getDORNENIAMonedaDA().selectById(_Moneda);

            if (_Moneda != "")
            {
                if (_dorneniaMoneda == null)
                {
                    // A wrong currency code shows "ERROR" beside the box, while a wrong concept
                    // code clears its label.
                    lblMonedaDescripcion.Text = "ERROR";
                    errorProvider1.SetError(txtMoneda, "Código de moneda inválido, presione F6 para seleccionar un codigo válido..");
                }
                else
                {
                    errorProvider1.SetError(txtMoneda, "");
                    lblMonedaDescripcion.Text = _dorneniaMoneda.Nombre;
                }
            }
            else
            {
                errorProvider1.SetError(txtMoneda, "Código de moneda incompleto.");
                lblMonedaDescripcion.Text = "";
            }
        }

        private void txtValor_Validating(object sender, CancelEventArgs e)
        {
            // Normalises the decimal separator before the numeric check, so the text later given
            // to Convert.ToDecimal is the normalised one.
            txtValor.Text = Alpha.Util.HelperString.CurrencyDecimalReplace(txtValor.Text);
            if (txtValor.Text != "")
            {//Si no esta vacio,
                if (!Validation.isValidNumeric(txtValor.Text))
                {//Si es distinto d numeric.. entonces error!
                    errorProvider1.SetError(txtValor, "Debe ingresar un valor númerico.");
                }
                else
                {
                    errorProvider1.SetError(txtValor, "");
                }
            }
            else
            {
                // An empty amount still gets a non-empty error text, so the box is flagged the
                // same way as a non-numeric amount.
                errorProvider1.SetError(txtValor, ".");
            }
        }

        /// <summary>
        /// Validating events only fire when focus leaves a box, so boxes never visited would carry
        /// no error; calling the three handlers here checks every field before a save, and the e
        /// argument is never read by them, so null is accepted.
        /// </summary>
        private void frmValidate()
        {
            txtMoneda_Validating(null, null);
            // Running the concept check also refreshes _DORNENIAConceptosGastos from the typed
            // code before frmInsert or frmUpdate read it.
            txtItemGasto_Validating(null, null);
            txtValor_Validating(null, null);
        }

        private void txtItemGasto_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblItemGasto_Click(object sender, EventArgs e)
        {

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDORNENIADetalleGastos));
            this.lblInterno = new System.Windows.Forms.Label();
            this.lblItemGasto = new System.Windows.Forms.Label();
            this.txtItemGasto = new System.Windows.Forms.TextBox();
            this.lblMoneda = new System.Windows.Forms.Label();
            this.txtMoneda = new System.Windows.Forms.TextBox();
            this.lblValor = new System.Windows.Forms.Label();
            this.txtValor = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblTitulo = new System.Windows.Forms.Label();
            this.txtInterno = new System.Windows.Forms.TextBox();
            this.lblMonedaDescripcion = new System.Windows.Forms.Label();
            this.lblGastosDescripcion = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblShort = new System.Windows.Forms.Label();
            this.lblAplicaImpuestoCheque = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInterno
            // 
            this.lblInterno.AutoSize = true;
            this.lblInterno.Location = new System.Drawing.Point(17, 102);
            this.lblInterno.Name = "lblInterno";
            this.lblInterno.Size = new System.Drawing.Size(40, 13);
            this.lblInterno.TabIndex = 2;
            this.lblInterno.Text = "Interno";
            // 
            // lblItemGasto
            // 
            this.lblItemGasto.AutoSize = true;
            this.lblItemGasto.Location = new System.Drawing.Point(17, 134);
            this.lblItemGasto.Name = "lblItemGasto";
            this.lblItemGasto.Size = new System.Drawing.Size(106, 13);
            this.lblItemGasto.TabIndex = 4;
            this.lblItemGasto.Text = "ID Gasto / Concepto";
            this.lblItemGasto.Click += new System.EventHandler(this.lblItemGasto_Click);
            // 
            // txtItemGasto
            // 
            this.txtItemGasto.BackColor = System.Drawing.SystemColors.Window;
            this.txtItemGasto.Location = new System.Drawing.Point(157, 127);
            this.txtItemGasto.MaxLength = 10;
            this.txtItemGasto.Name = "txtItemGasto";
            this.txtItemGasto.Size = new System.Drawing.Size(150, 20);
            this.txtItemGasto.TabIndex = 1;
            this.txtItemGasto.TextChanged += new System.EventHandler(this.txtItemGasto_TextChanged);
            this.txtItemGasto.Validating += new System.ComponentModel.CancelEventHandler(this.txtItemGasto_Validating);
            // 
            // lblMoneda
            // 
            this.lblMoneda.AutoSize = true;
            this.lblMoneda.Location = new System.Drawing.Point(17, 183);
            this.lblMoneda.Name = "lblMoneda";
            this.lblMoneda.Size = new System.Drawing.Size(46, 13);
            this.lblMoneda.TabIndex = 6;
            this.lblMoneda.Text = "Moneda";
            // 
            // txtMoneda
            // 
            this.txtMoneda.BackColor = System.Drawing.SystemColors.Window;
            this.txtMoneda.Location = new System.Drawing.Point(157, 176);
            this.txtMoneda.MaxLength = 3;
            this.txtMoneda.Name = "txtMoneda";
            this.txtMoneda.Size = new System.Drawing.Size(150, 20);
            this.txtMoneda.TabIndex = 2;
            this.txtMoneda.Text = "PES";
            this.txtMoneda.Validating += new System.ComponentModel.CancelEventHandler(this.txtMoneda_Validating);
            // 
            // lblValor
            // 
            this.lblValor.AutoSize = true;
            this.lblValor.Location = new System.Drawing.Point(17, 217);
            this.lblValor.Name = "lblValor";
            this.lblValor.Size = new System.Drawing.Size(31, 13);
            this.lblValor.TabIndex = 8;
            this.lblValor.Text = "Valor";
            // 
            // txtValor
            // 
            this.txtValor.Location = new System.Drawing.Point(157, 210);
            this.txtValor.Name = "txtValor";
            this.txtValor.Size = new System.Drawing.Size(150, 20);
            this.txtValor.TabIndex = 3;
            this.txtValor.Validating += new System.ComponentModel.CancelEventHandler(this.txtValor_Validating);
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(363, 84);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(130, 31);
            this.btnInsert.TabIndex = 4;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Visible = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(349, 121);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(130, 31);
            this.btnLoad.TabIndex = 5;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(363, 149);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(130, 31);
            this.btnUpdate.TabIndex = 6;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(363, 183);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(130, 31);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Borrar";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;

            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Location = new System.Drawing.Point(215, 18);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(134, 16);
            this.lblTitulo.TabIndex = 123;
            this.lblTitulo.Text = "Listado de Gastos";
            // 
            // txtInterno
            // 
            this.txtInterno.Location = new System.Drawing.Point(157, 95);
            this.txtInterno.Name = "txtInterno";
            this.txtInterno.Size = new System.Drawing.Size(150, 20);
            this.txtInterno.TabIndex = 0;
            // 
            // lblMonedaDescripcion
            // 
            this.lblMonedaDescripcion.AutoSize = true;
            this.lblMonedaDescripcion.Location = new System.Drawing.Point(317, 183);
            this.lblMonedaDescripcion.Name = "lblMonedaDescripcion";
            this.lblMonedaDescripcion.Size = new System.Drawing.Size(68, 13);
            this.lblMonedaDescripcion.TabIndex = 126;
            this.lblMonedaDescripcion.Text = "ErrorMoneda";
            // 
            // lblGastosDescripcion
            // 
            this.lblGastosDescripcion.AutoSize = true;
            this.lblGastosDescripcion.Location = new System.Drawing.Point(317, 134);
            this.lblGastosDescripcion.Name = "lblGastosDescripcion";
            this.lblGastosDescripcion.Size = new System.Drawing.Size(57, 13);
            this.lblGastosDescripcion.TabIndex = 127;
            this.lblGastosDescripcion.Text = "ErrorGasto";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblVersion);
            this.pnlHeader.Controls.Add(this.lblAppName);
            this.pnlHeader.Controls.Add(this.lblTitulo);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(454, 59);
            this.pnlHeader.TabIndex = 128;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(131, 20);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 6;
            this.lblVersion.Text = "v. 0.0.0";
            // 
            // lblAppName
            // 
            this.lblAppName.AutoSize = true;
            this.lblAppName.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAppName.Location = new System.Drawing.Point(30, 16);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(95, 18);
            this.lblAppName.TabIndex = 5;
            this.lblAppName.Text = "Alpha DORNENIA";
            // 
            // lblShort
            // 
            this.lblShort.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblShort.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(0, 243);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(454, 24);
            this.lblShort.TabIndex = 129;
            this.lblShort.Text = "[INS] Listar Gastos - [DEL] Quitar Gasto - [ESC] Salir / Cancelar";
            this.lblShort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAplicaImpuestoCheque
            // 
            this.lblAplicaImpuestoCheque.AutoSize = true;
            this.lblAplicaImpuestoCheque.Location = new System.Drawing.Point(154, 150);
            this.lblAplicaImpuestoCheque.Name = "lblAplicaImpuestoCheque";
            this.lblAplicaImpuestoCheque.Size = new System.Drawing.Size(133, 13);
            this.lblAplicaImpuestoCheque.TabIndex = 130;
            this.lblAplicaImpuestoCheque.Text = "Aplica Impuesto al Cheque";
            // 
            // frmDORNENIADetalleGastos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 267);
            this.Controls.Add(this.lblAplicaImpuestoCheque);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.lblGastosDescripcion);
            this.Controls.Add(this.lblMonedaDescripcion);
            this.Controls.Add(this.txtInterno);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblInterno);
            this.Controls.Add(this.lblItemGasto);
            this.Controls.Add(this.txtItemGasto);
            this.Controls.Add(this.lblMoneda);
            this.Controls.Add(this.txtMoneda);
            this.Controls.Add(this.lblValor);
            this.Controls.Add(this.txtValor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmDORNENIADetalleGastos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmDORNENIADetalleGastos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDORNENIADetalleGastos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Controls built by InitializeComponent: txtItemGasto accepts at most 10 characters,
        /// txtMoneda at most 3 and starts as "PES", and errorProvider1 never blinks.
        /// </summary>
        private System.Windows.Forms.Label lblInterno;
        private System.Windows.Forms.TextBox txtItemGasto;
        private System.Windows.Forms.Label lblItemGasto;
        private System.Windows.Forms.TextBox txtMoneda;
        private System.Windows.Forms.Label lblMoneda;
        private System.Windows.Forms.TextBox txtValor;
        private System.Windows.Forms.Label lblValor;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.TextBox txtInterno;
        private System.Windows.Forms.Label lblGastosDescripcion;
        private System.Windows.Forms.Label lblMonedaDescripcion;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.Label lblAplicaImpuestoCheque;
        #endregion

        #region InsertUpdateDelete/Agregar,Borrar,Actualizar
        /// <summary>
        /// Returns 1 after a save, -2 when a box still shows an error, and -1 when any step throws;
        /// frmEnter closes the dialog only for 1.
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                // The error texts must be refreshed before isValidForm inspects them against
                // errorProvider1.
                frmValidate();
                if (Validation.isValidForm(Controls, errorProvider1))
                {
                    //Recupero la entidad que tengo q Actualizar
                    _DORNENIADetalleGastos = (DAL.Entities.DORNENIADetalleGastos)_parent.getSelectedObject();

                    //Si la entidad es null, quiere decir que nunca lo seteo, entonces es una insert
                    if (_DORNENIADetalleGastos == null)
                    {
                        // Reached when the parent has no selected line.
                        _DORNENIADetalleGastos = new DAL.Entities.DORNENIADetalleGastos();
                    }

                    // This needs _dorneniaCaratula. Without it a NullReferenceException is thrown,
                    // logged, and -1 is returned.
                    _DORNENIADetalleGastos.Interno = _dorneniaCaratula.Interno;
                    _DORNENIADetalleGastos.ItemGasto = txtItemGasto.Text;
                    _DORNENIADetalleGastos.Moneda = txtMoneda.Text;
                    // Every update clears the transfer date.
                    _DORNENIADetalleGastos.FechaTransferencia = null;
                    // An empty amount leaves Valor as it already was on the entity.
                    if (txtValor.Text != "")
                    {
                        _DORNENIADetalleGastos.Valor = Convert.ToDecimal(txtValor.Text);
                    }

                    if (_DORNENIAConceptosGastos != null)
                    {
                        _DORNENIADetalleGastos.AplicaImpuestoCheque = _DORNENIAConceptosGastos.ImpuestoCheque;

                        // Worked case: ImpuestoCheque 1 stores Configuracion.ImpuestoChequeValor
                        // as the percentage, and any other value, such as 0, stores 0, while
                        // AplicaImpuestoCheque copies the raw flag either way.
                        if (_DORNENIAConceptosGastos.ImpuestoCheque == 1)
                        {
                            _DORNENIADetalleGastos.PorcImpuestoCheque = Configuracion.ImpuestoChequeValor;
                        } else
                        {
                            _DORNENIADetalleGastos.PorcImpuestoCheque = 0;
                        }
                    }

                    _DORNENIADetalleGastosDA.update(_DORNENIADetalleGastos);
                    // The finally block repeats this call, so the parent ends up with
                    // cancel(false) on every outcome, including -1 and -2.
                    _parent.cancel(false);
                    return 1;
                }
                else
                {
                    MessageBox.Show("Hay errores pendientes, complete el formulario.");
                    return -2;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmDORNENIADetalleGastos->frmUpdate() error:" + e.Message);
                MessageBox.Show(e.Message, "frmDORNENIADetalleGastos->frmUpdate()");
                return -1;
            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }

        }
        /// <summary>
        /// Always builds a new entity from the boxes and the case file; the result of the DA insert
        /// is passed through, and frmEnter treats any value from zero up as success.
        /// </summary>
        public int frmInsert()
        {
            try
            {
                frmValidate();
                if (Validation.isValidForm(Controls, errorProvider1))
                {
                    DAL.Entities.DORNENIADetalleGastos _dorneniaDetalleGastos = new DAL.Entities.DORNENIADetalleGastos();
                    // Throws when no case file was passed in the parameters; the catch below logs
                    // it and returns -1.
                    _dorneniaDetalleGastos.Interno = _dorneniaCaratula.Interno;
                    _dorneniaDetalleGastos.ItemGasto = txtItemGasto.Text;
                    _dorneniaDetalleGastos.Moneda = txtMoneda.Text;
                    //FechaPago... no se necesita.. 
                    if (txtValor.Text != "")
                    {
                        _dorneniaDetalleGastos.Valor = Convert.ToDecimal(txtValor.Text);
                    }

                    if (_DORNENIAConceptosGastos != null)
                    {
                        //Guardo el codigo que define si impacta en impuesto al cheque
                        //Para pasar al impuesto cheque, tengo q leer desde el maestro de gastos.
                        _dorneniaDetalleGastos.AplicaImpuestoCheque = _DORNENIAConceptosGastos.ImpuestoCheque;

                        if (_DORNENIAConceptosGastos.ImpuestoCheque == 1)
                        {
                            _dorneniaDetalleGastos.PorcImpuestoCheque = Configuracion.ImpuestoChequeValor;
                        } else
                        {
                            _dorneniaDetalleGastos.PorcImpuestoCheque = 0;
                        }
                    }

                    return _DORNENIADetalleGastosDA.insert(_dorneniaDetalleGastos);
                }
                else
                {
                    MessageBox.Show("Hay errores pendientes, complete el formulario.");
                    return -2;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmDORNENIADetalleGastos->frmInsert() error:" + e.Message);
                MessageBox.Show(e.Message, "frmDORNENIADetalleGastos->frmInsert");
                return -1;
            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }
        /// <summary>
        /// Deletes by the ID of the parent's selected line; if the selection is not an expense line
        /// the cast gives null, the access throws, and the error is logged and shown instead.
        /// </summary>
        public void frmDelete()
        {
            try
            {
                _DORNENIADetalleGastosDA.deleteById((_parent.getSelectedObject() as DAL.Entities.DORNENIADetalleGastos).ID);
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmDORNENIADetalleGastos->frmDelete() error:" + e.Message);
                MessageBox.Show(e.Message, "frmDORNENIADetalleGastos->frmDelete()");

            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }
        }

        /// <summary>
        /// Fills the boxes from the parent's current selection and reloads its concept so a later
        /// save keeps the master's cheque-tax setting; any exception is logged and shown, and the
        /// parent still gets cancel(false).
        /// </summary>
        public void frmLoad()
        {
            try
            {
                _DORNENIADetalleGastos = null;
                _DORNENIADetalleGastos = (DAL.Entities.DORNENIADetalleGastos)_parent.getSelectedObject();
                if (_DORNENIADetalleGastos != null)
                {

                    // Interno is taken from the case file, not from the stored line.
                    txtInterno.Text = _dorneniaCaratula.Interno;
                    this.txtInterno.Enabled = false;
                    txtItemGasto.Text = _DORNENIADetalleGastos.ItemGasto;
                    txtMoneda.Text = _DORNENIADetalleGastos.Moneda;
                    // The amount is shown with the current culture's formatting and goes through
                    // txtValor_Validating again before any save.
                    txtValor.Text = _DORNENIADetalleGastos.Valor.ToString();


                    // The label follows the flag stored on the line, which may differ from the
                    // concept master reloaded just below.
                    if (_DORNENIADetalleGastos.AplicaImpuestoCheque == 0)
                    {
                        lblAplicaImpuestoCheque.Text = "No Aplica Impuesto Al Cheque";
                    }
                    else
                    {
                        lblAplicaImpuestoCheque.Text = "Aplica Impuesto Al Cheque";
                    }

                    //Me guardo el concepto de gasto recuperado de la base para la edicion.
                    _DORNENIAConceptosGastos = SqlFactoryDA.getDORNENIAConceptosGastosDA().selectById(_DORNENIADetalleGastos.ItemGasto);
                }
                else
                {
                    // With nothing selected the dialog falls back to INSERT, but the title and
                    // hint already set by setTitulo are left as they were.
                    _paramMode = CRUD.INSERT;
                }
            }
            catch (Exception e)
            {
                MyLog.getLog().Error("frmDORNENIADetalleGastos->frmLoad() error:" + e.Message);
                MessageBox.Show(e.Message, "frmDORNENIADetalleGastos->frmLoad()");

            }
            finally
            {
                if (_parent != null)
                {
                    _parent.cancel(false);
                }
            }

        }
        #endregion

        #region Load
        /// <summary>
        /// Called for SELECT mode; it only shows a message and fills no box.
        /// </summary>
        public void frmLoadFrom()
        {
            MessageBox.Show("Implementar el load segun la clave foranea", "frmDORNENIADetalleGastos->frmLoadFrom()");
           
        }
        #endregion

        /// <summary>
        /// Called once from Load; the body is empty, so nothing is filled.
        /// </summary>
        private void LoadCombos()
        {

        }
        /// <summary>
        /// Recupera el ID del registro seleccionado en el DATAGRIDVIEW
        /// </summary>  
        /// <param name="dgv">DataGridView a verificar</param>
        /// <returns></returns>  
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            // Example: with three rows and the cursor on the second, the Tag of Rows[1] is
            // converted; a Tag that cannot be converted to an integer throws.
            if (dgv.RowCount > 0)
            {
                // CurrentCell can be null when rows exist but nothing is selected, and reading
                // RowIndex would then throw.
                //Convierto el Tag en un integer: asumimos que el tag es convertible.
                return Convert.ToInt32(dgv.Rows[dgv.CurrentCell.RowIndex].Tag);
            }
            else
            {
                // -1 marks an empty grid, since a real Tag is expected to be an integer ID.
                return -1;
            }
        }


    }
}
