/*
 * Implements a modal Windows Forms dialog that creates, edits or deletes one DORNENIACaratula
 * record, in the CRUD mode its caller passes through setParent. On Load it fills the
 * operation-type combo and, outside INSERT mode, copies the caller's selected record into the
 * controls. F11 goes through frmEnter, and the toolbar buttons, buttons and Insert/Delete keys
 * call frmInsert, frmUpdate or frmDelete directly. Each of these writes through a
 * DORNENIACaratulaDA and then clears the caller's cancel flag. An insert first calls two stored
 * procedures on a separate "INTERNOS" connection to reserve the record's Interno number, and
 * stores the record only if that succeeds. Escape sets the caller's cancel flag to true and closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alpha.Util;
using Alpha.Util.Crud;
using Alpha.Util.Log;
using Alpha.Util.Gui;
using ALPHA.DORNENIA.DAL;
using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL.Entities;
using System.Data.SqlClient;
using Alpha.DamNet;

namespace ALPHA.DORNENIA
{
    /// <summary>
    /// Acts both as a child of the form that opens it and as a parent of the client list it opens,
    /// so it implements IParameters in both directions.
    /// </summary>
    public class FrmInterno : Form, IParameters
    {
        /// <summary>
        /// Client picked with F6 in doFindCliente; only its Cuit and Nombre are copied into the
        /// form.
        /// </summary>
        clientes _cliente = null;        
        /// <summary>
        /// Record being shown or edited; frmLoad and frmUpdate re-read it from the parent's
        /// selected object rather than relying on an earlier value.
        /// </summary>
        DORNENIACaratula _DORNENIACaratula = null;
        /// <summary>
        /// Data-access object created in the Load handler; frmInsert, frmUpdate and frmDelete use
        /// it, so none of them can run before Load.
        /// </summary>
        DORNENIACaratulaDA _DORNENIACaratulaDA = null;        
        /// <summary>
        /// Caller that opened this form; its selected object is the record to edit and its cancel
        /// flag reports the outcome.
        /// </summary>
        IParameters _parent = null;
        Parameters _param = null;
        /// <summary>
        /// Set by a child opened from this form (the client list) to tell doFindCliente whether a
        /// selection was made.
        /// </summary>
        private bool _isCancel;
        /// <summary>
        /// Mode that drives the title, which controls are shown or enabled, and which action F11,
        /// Insert and Delete perform.
        /// </summary>
        private CRUD _paramMode;
        private Object _selectedObject = null;

        #region IParameters Members
        public void setSelectedObject(object value)
        {
            _selectedObject = value;
        }

        public object getSelectedObject()
        {
            return _selectedObject;
        }

        public void setParameters(Parameters value)
        {
            _param = value;
        }

        public Parameters getParameters()
        {
            return _param;
        }

        /// <summary>
        /// Must be called before the form is shown, because the Load handler reads both the parent
        /// and the mode.
        /// </summary>
        public void setParent(IParameters parent, CRUD paramMode)
        {
            _parent = parent;
            _paramMode = paramMode;
        }

        public IParameters getParent()
        {
            return _parent;
        }

        public Boolean isCancel()
        {
            return _isCancel;
        }

        public void cancel(Boolean value)
        {
            _isCancel = value;
        }

        private System.ComponentModel.IContainer components = null;

        #endregion

        public FrmInterno()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tests whether every bit of value is set in _toolbar; with _toolbar = 0b0110, value
        /// 0b0010 gives true and value 0b0011 gives false.
        /// </summary>
        private Boolean isToolBar(eToolBar _toolbar, eToolBar value)
        {
            return (_toolbar & value) == value;
        }

        #region Frm Methods
        /// <summary>
        /// Set the Title for the MODE
        /// </summary>
        private void setTitulo()
        {            
            // The shortcut bar always starts with the Escape hint, and each case below appends the
            // action key for its mode.
            this.lblShort.Text = "[ESC] Salir ";

            switch (_paramMode)
            {
                case CRUD.UPDATE:
                    this.lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    this.lblTitulo.Text = "Modificando Interno.";
              
                    break;

                case CRUD.INSERT:
                    this.lblShort.Text += "- [F11] Agregar y Salir";
                    this.lblTitulo.Text = "Alta Interno.";

                    break;

                // LOAD mode shows the same texts as UPDATE, although frmEnter runs frmInsert in
                // that mode.
                case CRUD.LOAD:
                    this.lblShort.Text += "- [F11] Guardar Cambios y Salir";
                    this.lblTitulo.Text = "Modificando Interno.";

                    break;

                case CRUD.REMOVE:
                    this.lblShort.Text += "- [DEL] Borrar y Salir";
                    this.lblTitulo.Text = "Eliminando Interno.";
                    break;
            }
        }//End setTitulo()

        /// <summary>
        /// Order matters here: the combo must be filled by LoadCombos before frmLoad, which selects
        /// an item by its exact text.
        /// </summary>
        private void frmDORNENIACaratula_Load(object sender, EventArgs e)
        {            
            this.lblVersion.Text = Application.ProductVersion;
            this.lblPaisDestinoDesc.Text = "";
            this.lblPaisOrigenDesc.Text = "";

            // Created before any CRUD action can run; the insert, update and delete paths all call
            // it without a null check.
            _DORNENIACaratulaDA = SqlFactoryDA.getDORNENIACaratulaDA();

            LoadCombos();

            DecorateGui.setFocus(this.Controls);
            DecorateGui.setEnterEventAllControl(this.Controls);            

            setTitulo();

            // Every mode except INSERT dereferences _parent here, so setParent must have supplied
            // a parent for those modes.
            if (!(_paramMode == CRUD.INSERT))
            {
                //Si el objeto es distinto de null, es porque me están pasando el objeto por parametro.
                _DORNENIACaratula = (DORNENIACaratula)_parent.getSelectedObject();

                if (_DORNENIACaratula != null) {
                    
                }
            }

            // The side buttons stay hidden in every mode; actions are reached through the keyboard
            // or the toolbar handlers.
            this.btnInsert.Visible = false;
            this.btnDelete.Visible = false;
            this.btnUpdate.Visible = false;

            switch (this._paramMode)
            {
                case CRUD.LOAD:
                    frmLoadFrom();
                    break;
                case CRUD.INSERT:
                    // In INSERT mode the Interno number is generated by CrearInternoSintia, so the
                    // field is not offered for input.
                    this.txtInterno.Visible = false;
                    break;
                case CRUD.UPDATE:
                    // In UPDATE mode the operation type and number cannot be changed, because the
                    // number was built from the type when the record was created.
                    this.cboTipoOperacion.Enabled = false;
                    this.txtInterno.Enabled = false;
                    frmLoad();
                    break;
                case CRUD.REMOVE:
                    frmLoad();
                    break;
            }//End switch            
        }//End frmDORNENIACaratula_Load()

        #region ToolStrip

        private void strBtnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }


        private void strBtnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }//End strBtnDelete_Click

        private void strBtnOpen_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }//End strBtnOpen_Click

        #endregion

        #region Button Events

        private void btnInsert_Click(object sender, EventArgs e)
        {
            frmInsert();
            this.Close();
        }//End btnInsert_Click()

        /// <summary>
        /// Only reloads the controls from the parent's selected object; it does not save or close.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            frmLoad();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }//End btnUpdate_Click

        private void btnDelete_Click(object sender, EventArgs e)
        {
            frmDelete();
            this.Close();
        }//End btnDelete_Click
        #endregion

        /// <summary>
        /// Escape and the exit toolbar button come here; with no parent the form stays open.
        /// Setting the parent's cancel flag to true lets the caller tell a dismissal apart from a
        /// save.
        /// </summary>
        public void frmClose()
        {
            if (_parent != null)
            {
                _parent.cancel(true);
                this.Close();
            }   
        }//End frmClose()
        #endregion


        /// <summary>
        /// Opens the client list modally, with this form as its parent, so that the list can set
        /// this form's cancel flag and selected object.
        /// </summary>
        private void doFindCliente()
        {
            FrmListClientes frmList = new FrmListClientes();
            frmList.setParent(this, CRUD.LOAD);
            frmList.ShowDialog();

            // The list is expected to clear this form's cancel flag on a selection; if the flag is
            // still true, the text boxes are left as they were.
            if (!this.isCancel())
            {
                _cliente = (clientes)frmList.getSelectedObject();

                if (_cliente != null)
                {
                    // Both CUIT and name boxes are read-only, so this picker is the only way the
                    // form fills them.
                    txtCuitImpoExpo.Text = _cliente.Cuit;
                    txtNombreImpoExpo.Text = _cliente.Nombre;                    
                }
            }
        }

        /// <summary>
        /// The form sets KeyPreview in InitializeComponent, so these keys reach this handler before
        /// the focused control.
        /// </summary>
        private void frmDORNENIACaratula_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F6:
                    // F6 opens the client picker only while one of the two client boxes has focus;
                    // it is marked handled either way.
                    if (txtCuitImpoExpo.Focused || txtNombreImpoExpo.Focused)
                    {
                        doFindCliente();
                    }//End if
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    // Insert acts only in INSERT mode, and closes the form only when frmInsert
                    // returns 0 or more; -1 and -2 keep the form open so the user can correct the
                    // data.
                    if (_paramMode == CRUD.INSERT)
                    {
                        if (this.frmInsert() >= 0)
                            this.Close();

                        e.Handled = true;
                    }
                    break;

                case Keys.Delete:
                    // Delete acts only in REMOVE mode, and closes the form even if frmDelete
                    // reported an error.
                    if (_paramMode == CRUD.REMOVE)
                    {
                        this.frmDelete();
                        this.Close();

                        e.Handled = true;
                    }
                    break;

                case Keys.F11:
                    frmEnter();
                    e.Handled = true;
                    break;

                case Keys.Escape:
                    e.Handled = true;
                    frmClose();
                    break;

                // Enter is consumed here without any action of this handler.
                case Keys.Enter:
                    e.Handled = true;
                    break;
            }//End switch
        }//End frmDORNENIACaratula_KeyDown()

        private void strBtnSalir_Click(object sender, EventArgs e)
        {
            frmClose();
        }//End strBtnSalir_Click

        private void strBtnUpdate_Click(object sender, EventArgs e)
        {
            frmUpdate();
            this.Close();
        }//End strBtnUpdate_Click


        private void strBtnSelect_Click(Object sender, EventArgs e) {
        }//End strBtnSelect_Click

        /// <summary>
        /// Dispatches the F11 action for the current mode; INSERT, UPDATE and LOAD close only on a
        /// non-negative result, while REMOVE always closes.
        /// </summary>
        public void frmEnter()
        {
            switch (_paramMode)
            {
                case CRUD.INSERT:
                    if (frmInsert() >= 0)
                    {
                        this.Close();
                    }
                    break;

                case CRUD.UPDATE:
                    if (frmUpdate() >= 0)
                    {
                        this.Close();
                    }
                    break;

                case CRUD.REMOVE:
                    frmDelete();
                    this.Close();                    
                    break;

                // LOAD mode saves by inserting a new record, then clears the parent's cancel flag
                // again after closing.
                case CRUD.LOAD:
                    //load                    
                    if (frmInsert() >= 0)
                    {
                        this.Close();
                        _parent.cancel(false);
                    }                    
                    break;
            }//End switch
        }//End frmEnter()

        /// <summary>
        /// Looks up the typed country code and shows its description beside the box. An empty box
        /// clears both the error and the label; an unknown code shows "ERROR" and sets an error
        /// text.
        /// </summary>
        private void txtPaisOrigen_Validating(object sender, CancelEventArgs e)
        {
            string pais = this.txtPaisOrigen.Text;
            // The lookup runs even for an empty code; its result is only used when the text is not
            // empty.
            Pais objectPais = SqlFactoryDA.getPaisDA().selectById(pais);
            
            if (pais != "")
            {
                if (objectPais == null)                
                {
                    this.lblPaisOrigenDesc.Text = "ERROR";
                    errorProvider1.SetError(this.txtPaisOrigen, "Código de país inválido, presione F6 para seleccionar un país válido..");
                }
                else
                {
                    errorProvider1.SetError(this.txtPaisOrigen, "");
                    this.lblPaisOrigenDesc.Text = objectPais.Descripcion;
                }
            }
            else
            {
                errorProvider1.SetError(this.txtPaisOrigen, "");
                this.lblPaisOrigenDesc.Text = "";
            }            
        }//End txtPaisOrigen_Validating()

        /// <summary>
        /// Same rules as the origin-country check, applied to the destination box and its label.
        /// </summary>
        private void txtPaisDestino_Validating(object sender, CancelEventArgs e)
        {
            string pais = this.txtPaisDestino.Text;
            Pais objectPais = SqlFactoryDA.getPaisDA().selectById(pais);

            if (pais != "")
            {
                if (objectPais == null)
                {
                    this.lblPaisDestinoDesc.Text = "ERROR";
                    errorProvider1.SetError(this.txtPaisDestino, "Código de país inválido, presione F6 para seleccionar un país válido..");
                }
                else
                {
                    errorProvider1.SetError(this.txtPaisDestino, "");
                    this.lblPaisDestinoDesc.Text = objectPais.Descripcion;
                }
            }
            else {
                errorProvider1.SetError(this.txtPaisDestino, "");
                this.lblPaisDestinoDesc.Text = "";
            }
        }//End txtPaisDestino_Validating()

        private void FrmInterno_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Marks the client reference as required; whitespace-only text counts as empty because of
        /// the Trim.
        /// </summary>
        private void txtGuiaMadre_Validating(object sender, CancelEventArgs e)
        {
            if (this.txtGuiaMadre.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(this.txtGuiaMadre, "Nro Referencia Cliente.");
            }
            else
            {
                errorProvider1.SetError(this.txtGuiaMadre, "");
            }
        }//End txtGuiaMadre_Validating()

        /// <summary>
        /// The CUIT box is read-only and filled only through F6, so this error stays until a client
        /// has been picked.
        /// </summary>
        private void txtCuitImpoExpo_Validating(object sender, CancelEventArgs e)
        {
            if (this.txtCuitImpoExpo.Text.Trim().Length == 0)
            {
                errorProvider1.SetError(this.txtCuitImpoExpo, "Cuit Importador / Exportador.");
            }
            else
            {
                errorProvider1.SetError(this.txtCuitImpoExpo, "");
            }
        }//End txtCuitImpoExpo_Validating()

        /// <summary>
        /// Runs the three required-field checks directly, with null arguments that the handlers do
        /// not read, so that the errorProvider holds their current errors before frmInsert hands it
        /// to Validation.isValidForm. The country boxes are not checked here.
        /// </summary>
        public void frmValidate() {
            txtCuitImpoExpo_Validating(null, null);
            txtGuiaMadre_Validating(null, null);
            cboTipoOperacion_Validating(null, null);
        }//End frmValidate

        /// <summary>
        /// SelectedIndex -1 means nothing is chosen, which is the state after LoadCombos because
        /// the list has no default selection.
        /// </summary>
        private void cboTipoOperacion_Validating(object sender, CancelEventArgs e)
        {
            if (this.cboTipoOperacion.SelectedIndex == -1)
            {
                errorProvider1.SetError(this.cboTipoOperacion, "Debe seleccionarTipo Operacion.");
            }
            else
            {
                errorProvider1.SetError(this.cboTipoOperacion, "");
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean all resources
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds components created with it, such as errorProvider1, so disposing
            // it releases them with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The combo is a DropDownList, so only listed
        /// items can be chosen, and KeyPreview is enabled for the key handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInterno));
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblTitulo = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblAppName = new System.Windows.Forms.Label();
            this.txtMedioTransporte = new System.Windows.Forms.TextBox();
            this.lblMedioTransporte = new System.Windows.Forms.Label();
            this.txtPaisDestino = new System.Windows.Forms.TextBox();
            this.lblPaisDestino = new System.Windows.Forms.Label();
            this.txtPaisOrigen = new System.Windows.Forms.TextBox();
            this.lblPaisOrigen = new System.Windows.Forms.Label();
            this.lblTipoImpoExpo = new System.Windows.Forms.Label();
            this.txtETA = new System.Windows.Forms.TextBox();
            this.lblETA = new System.Windows.Forms.Label();
            this.txtNombreImpoExpo = new System.Windows.Forms.TextBox();
            this.lblNombreImpoExpo = new System.Windows.Forms.Label();
            this.txtCuitImpoExpo = new System.Windows.Forms.TextBox();
            this.lblCuitImpoExpo = new System.Windows.Forms.Label();
            this.txtInterno = new System.Windows.Forms.TextBox();
            this.lblInterno = new System.Windows.Forms.Label();
            this.txtGuiaHija = new System.Windows.Forms.TextBox();
            this.txtGuiaMadre = new System.Windows.Forms.TextBox();
            this.lblGuiaHija = new System.Windows.Forms.Label();
            this.lblGuiaMadre = new System.Windows.Forms.Label();
            this.lblShort = new System.Windows.Forms.Label();
            this.cboTipoOperacion = new System.Windows.Forms.ComboBox();
            this.lblPaisOrigenDesc = new System.Windows.Forms.Label();
            this.lblPaisDestinoDesc = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(568, 189);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(130, 31);
            this.btnInsert.TabIndex = 13;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Visible = false;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(568, 72);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(130, 31);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(568, 152);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(130, 31);
            this.btnUpdate.TabIndex = 12;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Visible = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(568, 113);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(130, 31);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "Borrar";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitulo.Location = new System.Drawing.Point(389, 18);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(86, 16);
            this.lblTitulo.TabIndex = 123;
            this.lblTitulo.Text = "Alta Interno";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblVersion);
            this.pnlHeader.Controls.Add(this.lblAppName);
            this.pnlHeader.Controls.Add(this.lblTitulo);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(617, 59);
            this.pnlHeader.TabIndex = 146;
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
            this.lblAppName.Location = new System.Drawing.Point(30, 15);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new System.Drawing.Size(95, 18);
            this.lblAppName.TabIndex = 5;
            this.lblAppName.Text = "Alpha DORNENIA";
            // 
            // txtMedioTransporte
            // 
            this.txtMedioTransporte.Location = new System.Drawing.Point(134, 215);
            this.txtMedioTransporte.Name = "txtMedioTransporte";
            this.txtMedioTransporte.Size = new System.Drawing.Size(100, 20);
            this.txtMedioTransporte.TabIndex = 9;
            // 
            // lblMedioTransporte
            // 
            this.lblMedioTransporte.AutoSize = true;
            this.lblMedioTransporte.Location = new System.Drawing.Point(18, 218);
            this.lblMedioTransporte.Name = "lblMedioTransporte";
            this.lblMedioTransporte.Size = new System.Drawing.Size(90, 13);
            this.lblMedioTransporte.TabIndex = 144;
            this.lblMedioTransporte.Text = "Medio Transporte";
            // 
            // txtPaisDestino
            // 
            this.txtPaisDestino.Location = new System.Drawing.Point(375, 189);
            this.txtPaisDestino.Name = "txtPaisDestino";
            this.txtPaisDestino.Size = new System.Drawing.Size(42, 20);
            this.txtPaisDestino.TabIndex = 8;
            this.txtPaisDestino.Validating += new System.ComponentModel.CancelEventHandler(this.txtPaisDestino_Validating);
            // 
            // lblPaisDestino
            // 
            this.lblPaisDestino.AutoSize = true;
            this.lblPaisDestino.Location = new System.Drawing.Point(264, 192);
            this.lblPaisDestino.Name = "lblPaisDestino";
            this.lblPaisDestino.Size = new System.Drawing.Size(66, 13);
            this.lblPaisDestino.TabIndex = 142;
            this.lblPaisDestino.Text = "Pais Destino";
            // 
            // txtPaisOrigen
            // 
            this.txtPaisOrigen.Location = new System.Drawing.Point(134, 189);
            this.txtPaisOrigen.Name = "txtPaisOrigen";
            this.txtPaisOrigen.Size = new System.Drawing.Size(39, 20);
            this.txtPaisOrigen.TabIndex = 7;
            this.txtPaisOrigen.Validating += new System.ComponentModel.CancelEventHandler(this.txtPaisOrigen_Validating);
            // 
            // lblPaisOrigen
            // 
            this.lblPaisOrigen.AutoSize = true;
            this.lblPaisOrigen.Location = new System.Drawing.Point(18, 192);
            this.lblPaisOrigen.Name = "lblPaisOrigen";
            this.lblPaisOrigen.Size = new System.Drawing.Size(61, 13);
            this.lblPaisOrigen.TabIndex = 140;
            this.lblPaisOrigen.Text = "Pais Origen";
            // 
            // lblTipoImpoExpo
            // 
            this.lblTipoImpoExpo.AutoSize = true;
            this.lblTipoImpoExpo.Location = new System.Drawing.Point(264, 166);
            this.lblTipoImpoExpo.Name = "lblTipoImpoExpo";
            this.lblTipoImpoExpo.Size = new System.Drawing.Size(80, 13);
            this.lblTipoImpoExpo.TabIndex = 138;
            this.lblTipoImpoExpo.Text = "Tipo Operacion";
            // 
            // txtETA
            // 
            this.txtETA.Location = new System.Drawing.Point(134, 163);
            this.txtETA.Name = "txtETA";
            this.txtETA.Size = new System.Drawing.Size(100, 20);
            this.txtETA.TabIndex = 5;
            // 
            // lblETA
            // 
            this.lblETA.AutoSize = true;
            this.lblETA.Location = new System.Drawing.Point(18, 166);
            this.lblETA.Name = "lblETA";
            this.lblETA.Size = new System.Drawing.Size(28, 13);
            this.lblETA.TabIndex = 136;
            this.lblETA.Text = "ETA";
            // 
            // txtNombreImpoExpo
            // 
            this.txtNombreImpoExpo.Location = new System.Drawing.Point(375, 137);
            this.txtNombreImpoExpo.Name = "txtNombreImpoExpo";
            this.txtNombreImpoExpo.ReadOnly = true;
            this.txtNombreImpoExpo.Size = new System.Drawing.Size(145, 20);
            this.txtNombreImpoExpo.TabIndex = 4;
            // 
            // lblNombreImpoExpo
            // 
            this.lblNombreImpoExpo.AutoSize = true;
            this.lblNombreImpoExpo.Location = new System.Drawing.Point(264, 140);
            this.lblNombreImpoExpo.Name = "lblNombreImpoExpo";
            this.lblNombreImpoExpo.Size = new System.Drawing.Size(105, 13);
            this.lblNombreImpoExpo.TabIndex = 134;
            this.lblNombreImpoExpo.Text = "Nombre Impo / Expo";
            // 
            // txtCuitImpoExpo
            // 
            this.txtCuitImpoExpo.Location = new System.Drawing.Point(108, 137);
            this.txtCuitImpoExpo.Name = "txtCuitImpoExpo";
            this.txtCuitImpoExpo.ReadOnly = true;
            this.txtCuitImpoExpo.Size = new System.Drawing.Size(104, 20);
            this.txtCuitImpoExpo.TabIndex = 3;
            this.txtCuitImpoExpo.Validating += new System.ComponentModel.CancelEventHandler(this.txtCuitImpoExpo_Validating);
            // 
            // lblCuitImpoExpo
            // 
            this.lblCuitImpoExpo.AutoSize = true;
            this.lblCuitImpoExpo.Location = new System.Drawing.Point(18, 140);
            this.lblCuitImpoExpo.Name = "lblCuitImpoExpo";
            this.lblCuitImpoExpo.Size = new System.Drawing.Size(80, 13);
            this.lblCuitImpoExpo.TabIndex = 132;
            this.lblCuitImpoExpo.Text = "Cuit Impo/Expo";
            // 
            // txtInterno
            // 
            this.txtInterno.Location = new System.Drawing.Point(89, 83);
            this.txtInterno.Name = "txtInterno";
            this.txtInterno.Size = new System.Drawing.Size(145, 20);
            this.txtInterno.TabIndex = 0;
            // 
            // lblInterno
            // 
            this.lblInterno.AutoSize = true;
            this.lblInterno.Location = new System.Drawing.Point(18, 86);
            this.lblInterno.Name = "lblInterno";
            this.lblInterno.Size = new System.Drawing.Size(40, 13);
            this.lblInterno.TabIndex = 130;
            this.lblInterno.Text = "Interno";
            // 
            // txtGuiaHija
            // 
            this.txtGuiaHija.Location = new System.Drawing.Point(320, 109);
            this.txtGuiaHija.Name = "txtGuiaHija";
            this.txtGuiaHija.Size = new System.Drawing.Size(224, 20);
            this.txtGuiaHija.TabIndex = 2;
            // 
            // txtGuiaMadre
            // 
            this.txtGuiaMadre.Location = new System.Drawing.Point(89, 109);
            this.txtGuiaMadre.Name = "txtGuiaMadre";
            this.txtGuiaMadre.Size = new System.Drawing.Size(145, 20);
            this.txtGuiaMadre.TabIndex = 1;
            this.txtGuiaMadre.Validating += new System.ComponentModel.CancelEventHandler(this.txtGuiaMadre_Validating);
            // 
            // lblGuiaHija
            // 
            this.lblGuiaHija.AutoSize = true;
            this.lblGuiaHija.Location = new System.Drawing.Point(264, 113);
            this.lblGuiaHija.Name = "lblGuiaHija";
            this.lblGuiaHija.Size = new System.Drawing.Size(50, 13);
            this.lblGuiaHija.TabIndex = 127;
            this.lblGuiaHija.Text = "Guia Hija";
            // 
            // lblGuiaMadre
            // 
            this.lblGuiaMadre.AutoSize = true;
            this.lblGuiaMadre.Location = new System.Drawing.Point(18, 112);
            this.lblGuiaMadre.Name = "lblGuiaMadre";
            this.lblGuiaMadre.Size = new System.Drawing.Size(62, 13);
            this.lblGuiaMadre.TabIndex = 126;
            this.lblGuiaMadre.Text = "Ref. Cliente";
            // 
            // lblShort
            // 
            this.lblShort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblShort.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(0, 274);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(617, 17);
            this.lblShort.TabIndex = 147;
            this.lblShort.Text = "[ESC] Salir  xxxxxxxxxxxxxxxxxxxxx";
            // 
            // cboTipoOperacion
            // 
            this.cboTipoOperacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoOperacion.FormattingEnabled = true;
            this.cboTipoOperacion.Location = new System.Drawing.Point(375, 163);
            this.cboTipoOperacion.Name = "cboTipoOperacion";
            this.cboTipoOperacion.Size = new System.Drawing.Size(145, 21);
            this.cboTipoOperacion.TabIndex = 148;
            this.cboTipoOperacion.Validating += new System.ComponentModel.CancelEventHandler(this.cboTipoOperacion_Validating);
            // 
            // lblPaisOrigenDesc
            // 
            this.lblPaisOrigenDesc.AutoSize = true;
            this.lblPaisOrigenDesc.Location = new System.Drawing.Point(179, 196);
            this.lblPaisOrigenDesc.Name = "lblPaisOrigenDesc";
            this.lblPaisOrigenDesc.Size = new System.Drawing.Size(61, 13);
            this.lblPaisOrigenDesc.TabIndex = 149;
            this.lblPaisOrigenDesc.Text = "Pais Origen";
            // 
            // lblPaisDestinoDesc
            // 
            this.lblPaisDestinoDesc.AutoSize = true;
            this.lblPaisDestinoDesc.Location = new System.Drawing.Point(423, 196);
            this.lblPaisDestinoDesc.Name = "lblPaisDestinoDesc";
            this.lblPaisDestinoDesc.Size = new System.Drawing.Size(61, 13);
            this.lblPaisDestinoDesc.TabIndex = 150;
            this.lblPaisDestinoDesc.Text = "Pais Origen";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(218, 141);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 12);
            this.label4.TabIndex = 213;
            this.label4.Text = "[F6]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(526, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 12);
            this.label1.TabIndex = 214;
            this.label1.Text = "[F6]";
            // 
            // FrmInterno
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 291);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblPaisDestinoDesc);
            this.Controls.Add(this.lblPaisOrigenDesc);
            this.Controls.Add(this.cboTipoOperacion);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.txtMedioTransporte);
            this.Controls.Add(this.lblMedioTransporte);
            this.Controls.Add(this.txtPaisDestino);
            this.Controls.Add(this.lblPaisDestino);
            this.Controls.Add(this.txtPaisOrigen);
            this.Controls.Add(this.lblPaisOrigen);
            this.Controls.Add(this.lblTipoImpoExpo);
            this.Controls.Add(this.txtETA);
            this.Controls.Add(this.lblETA);
            this.Controls.Add(this.txtNombreImpoExpo);
            this.Controls.Add(this.lblNombreImpoExpo);
            this.Controls.Add(this.txtCuitImpoExpo);
            this.Controls.Add(this.lblCuitImpoExpo);
            this.Controls.Add(this.txtInterno);
            this.Controls.Add(this.lblInterno);
            this.Controls.Add(this.txtGuiaHija);
            this.Controls.Add(this.txtGuiaMadre);
            this.Controls.Add(this.lblGuiaHija);
            this.Controls.Add(this.lblGuiaMadre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FrmInterno";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmDORNENIACaratula_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDORNENIACaratula_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmInterno_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.TextBox txtMedioTransporte;
        private System.Windows.Forms.Label lblMedioTransporte;
        private System.Windows.Forms.TextBox txtPaisDestino;
        private System.Windows.Forms.Label lblPaisDestino;
        private System.Windows.Forms.TextBox txtPaisOrigen;
        private System.Windows.Forms.Label lblPaisOrigen;
        private System.Windows.Forms.Label lblTipoImpoExpo;
        private System.Windows.Forms.TextBox txtETA;
        private System.Windows.Forms.Label lblETA;
        private System.Windows.Forms.TextBox txtNombreImpoExpo;
        private System.Windows.Forms.Label lblNombreImpoExpo;
        private System.Windows.Forms.TextBox txtCuitImpoExpo;
        private System.Windows.Forms.Label lblCuitImpoExpo;
        private System.Windows.Forms.TextBox txtInterno;
        private System.Windows.Forms.Label lblInterno;
        private System.Windows.Forms.TextBox txtGuiaHija;
        private System.Windows.Forms.TextBox txtGuiaMadre;
        private System.Windows.Forms.Label lblGuiaHija;
        private System.Windows.Forms.Label lblGuiaMadre;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.ComboBox cboTipoOperacion;
        private System.Windows.Forms.Label lblPaisDestinoDesc;
        private System.Windows.Forms.Label lblPaisOrigenDesc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        #endregion

        #region Crud Actions
        /// <summary>
        /// Actualiza una DORNENIACaratula con los datos de pantalla
        /// </summary>
        public int frmUpdate()
        {
            try
            {
                

                // The record is re-read from the parent and the entity is edited in place, so the
                // parent's object shows the new values even if the database update then fails.
                _DORNENIACaratula = (DORNENIACaratula)_parent.getSelectedObject();
                if (_DORNENIACaratula == null) _DORNENIACaratula = new DORNENIACaratula();                

                _DORNENIACaratula.Interno = this.txtInterno.Text;
                _DORNENIACaratula.GuiaMadre = this.txtGuiaMadre.Text;
                _DORNENIACaratula.CuitImpoExpo = this.txtCuitImpoExpo.Text;
                _DORNENIACaratula.NombreImpoExpo = this.txtNombreImpoExpo.Text;
                _DORNENIACaratula.ETA = this.txtETA.Text;
                _DORNENIACaratula.PaisOrigen = this.txtPaisOrigen.Text;
                _DORNENIACaratula.PaisDestino = this.txtPaisDestino.Text;
                _DORNENIACaratula.MedioTransporte = this.txtMedioTransporte.Text;
                _DORNENIACaratula.GuiaHija = this.txtGuiaHija.Text;
                // The operation type is overwritten only when an item is selected; the field is
                // disabled in UPDATE mode, so it normally keeps the loaded value. Like frmInsert,
                // this stores the item's Tipo.
                if (this.cboTipoOperacion.SelectedItem != null)
                {
                    _DORNENIACaratula.TipoOperacion = ((TipoOperacion)this.cboTipoOperacion.SelectedItem).Tipo;
                }
                
                // FechaCreacion is set only on a record that has none yet; an update keeps it.
                if (_DORNENIACaratula.FechaCreacion == DateTime.MinValue)
                    _DORNENIACaratula.FechaCreacion = DateTime.Now;

                // Any exception from the update is caught below, logs the message and makes the
                // method return -1, so the form stays open.
                _DORNENIACaratulaDA.update(_DORNENIACaratula);

                _parent.cancel(false);

                return 1;
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmDORNENIACaratula->frmUpdate() error:"+ex.Message);
                MessageBox.Show(ex.Message, "frmDORNENIACaratula->frmUpdate()");
                return -1;
            }
            finally
            {
                // This runs after both the success and the error path, so the parent's cancel flag
                // is false whenever this method returns.
                if (_parent != null) _parent.cancel(false);
            }
        }//End frmUpdate()

        /// <summary>
        /// Inserta un DORNENIACaratula
        /// </summary>
        public int frmInsert()
        {
            DORNENIACaratula dorneniaCaratula;            
            TipoOperacion tipoOperacion;
            string nroInternoSintia;

            try
            {
                // Refreshes the errorProvider before isValidForm reads it; without this call,
                // fields never visited would carry no error.
                frmValidate();
                if (Validation.isValidForm(this.Controls, errorProvider1))
                {
                    dorneniaCaratula = new DORNENIACaratula();                    
                    tipoOperacion = null;
                    // With no item chosen, TipoOperacion stays at the entity's default and
                    // CrearInternoSintia receives that value.
                    if (this.cboTipoOperacion.SelectedItem != null)
                    {
                        tipoOperacion = ((TipoOperacion)this.cboTipoOperacion.SelectedItem);
                        dorneniaCaratula.TipoOperacion = tipoOperacion.Tipo;                        
                    }

                    dorneniaCaratula.CuitImpoExpo = this.txtCuitImpoExpo.Text;
                    // Reserves and registers the number on the external database first; this
                    // record is built and stored only if a number comes back.
                    nroInternoSintia = CrearInternoSintia(dorneniaCaratula.TipoOperacion, dorneniaCaratula.CuitImpoExpo, this.txtGuiaMadre.Text);
                    if (nroInternoSintia != null)
                    {
                        dorneniaCaratula.Interno = nroInternoSintia;
                        dorneniaCaratula.GuiaMadre = this.txtGuiaMadre.Text;

                        dorneniaCaratula.NombreImpoExpo = this.txtNombreImpoExpo.Text;
                        dorneniaCaratula.ETA = this.txtETA.Text;
                        dorneniaCaratula.PaisOrigen = this.txtPaisOrigen.Text;
                        dorneniaCaratula.PaisDestino = this.txtPaisDestino.Text;
                        dorneniaCaratula.MedioTransporte = this.txtMedioTransporte.Text;
                        dorneniaCaratula.GuiaHija = this.txtGuiaHija.Text;

                        // Every new record starts as not transferred, with no transfer date and
                        // the current time as creation date.
                        dorneniaCaratula.FechaCreacion = DateTime.Now;

                        dorneniaCaratula.Transferido = 0;
                        dorneniaCaratula.FechaTransferencia = null;

                        // The data-access insert's result is returned as is; callers close the
                        // form when it is 0 or greater.
                        return _DORNENIACaratulaDA.insert(dorneniaCaratula);
                    }//End inner if
                    else
                    {
                        MyLog.getLog().Error("frmDORNENIACaratula->frmInsert() error: No se pudo Crear el interno en el sintia.");
                        MessageBox.Show("No se pudo Crear el interno en el sintia.", "frmDORNENIACaratula->frmInsert");
                        return -1;
                    }
                    
                }//End if
                else
                {
                    // -2 means validation failed, as opposed to -1 for a database or numbering
                    // error; both keep the form open.
                    MessageBox.Show("Debe completar los campos resaltados. ", "Alta Interno",
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return -2;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmDORNENIACaratula->frmInsert() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDORNENIACaratula->frmInsert");

                return -1;
            }//End try/catch
            finally
            {
                // Clears the parent's cancel flag on every exit, including the validation and
                // error returns.
                if (_parent != null) _parent.cancel(false);
            }
        }//End frmInsert()

        /// <summary>
        /// Ventana para el delete
        /// </summary>
        public void frmDelete()
        {
            try
            {
                // Deletes by the ID of the parent's selected record, not of _DORNENIACaratula; any
                // exception, including one from a missing selection, is logged and shown.
                _DORNENIACaratulaDA.deleteById((_parent.getSelectedObject() as DORNENIACaratula).ID);
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmDORNENIACaratula->frmDelete() error:"+ex.Message);
                MessageBox.Show(ex.Message, "frmDORNENIACaratula->frmDelete()");
            }finally
            {
                if (_parent != null) _parent.cancel(false);
            }
        }//End frmDelete()

        /// <summary>
        /// Gets a new number from the "generarContadorInterno" procedure, prefixes it with the
        /// operation type and registers it with "sp_caratulaInsert" on the same open connection.
        /// Returns the number, or null when registration reports a duplicate or another failure.
        /// </summary>
        private string CrearInternoSintia(String tipoOperacion, String cuitImpoExpo, String referenciaCliente)
        {
            DamNetMain damNetMain = new DamNetMain();
            // Connection details come from the DamNet settings entry named "INTERNOS", not from
            // the connection that the data-access factory uses.
            DatosConexionNet datosConexion = damNetMain.getDatosConexion("INTERNOS");
            String connectionStringNet = datosConexion.ConnectionStringNet;
            String nroInterno;

            using (SqlConnection cnn = new SqlConnection(connectionStringNet))
            using (SqlCommand comandoContador = new SqlCommand("generarContadorInterno", cnn))
            {
                comandoContador.CommandType = System.Data.CommandType.StoredProcedure;
                // Type "I" asks for counter 1 and any other value for counter 2; with type "I" and
                // a returned value of 57 the number becomes "I57".
                comandoContador.Parameters.Add("@tiponro", System.Data.SqlDbType.Int).Value = tipoOperacion == "I" ? 1 : 2;
                // @anio is always sent as 0.
                comandoContador.Parameters.Add("@anio", System.Data.SqlDbType.Int).Value = 0;
                SqlParameter ultimoNumero = new SqlParameter("@ultimonumero", System.Data.SqlDbType.Int);
                ultimoNumero.Direction = System.Data.ParameterDirection.Output;
                comandoContador.Parameters.Add(ultimoNumero);
                cnn.Open();
                comandoContador.ExecuteNonQuery();
                // The output value is read only after ExecuteNonQuery, because output parameters
                // are filled when the call completes.
                String numeroGenerado = ultimoNumero.Value.ToString();
                nroInterno = tipoOperacion + numeroGenerado;

                using (SqlCommand comandoCaratula = new SqlCommand("sp_caratulaInsert", cnn))
                {
                    comandoCaratula.CommandType = System.Data.CommandType.StoredProcedure;
                    comandoCaratula.Parameters.Add("@Interno", System.Data.SqlDbType.VarChar).Value = nroInterno;
                    // @cuitdespaduana is always sent as an empty string; the client reference goes
                    // in @identificador_externo.
                    comandoCaratula.Parameters.Add("@cuitdespaduana", System.Data.SqlDbType.VarChar).Value = "";
                    comandoCaratula.Parameters.Add("@CuitCliente", System.Data.SqlDbType.VarChar).Value = cuitImpoExpo;
                    comandoCaratula.Parameters.Add("@identificador_externo", System.Data.SqlDbType.VarChar).Value = referenciaCliente;
                    SqlParameter salida = new SqlParameter("@salida", System.Data.SqlDbType.Int);
                    salida.Direction = System.Data.ParameterDirection.Output;
                    comandoCaratula.Parameters.Add(salida);
                    comandoCaratula.ExecuteNonQuery();
                    String valorSalida = salida.Value.ToString();
                    // Only an output of "1" keeps the number; "0" is reported as a duplicate and
                    // any other value as a general error. Each case shows its own message box.
                    switch (valorSalida)
                    {
                        case "0":
                            MessageBox.Show("Error al Crear Interno (DUPLICADO)");
                            nroInterno = null;
                            break;
                        case "1":
                            MessageBox.Show("Nro de Interno creado: " + nroInterno);
                            break;
                        default:
                            MessageBox.Show("Error al Crear Interno");
                            nroInterno = null;
                            break;
                    }
                }
            }

            return nroInterno;
            
        }

        /// <summary>
        /// Copies the parent's selected record into the controls for UPDATE and REMOVE; the
        /// parent's cancel flag is cleared at the end even if loading failed.
        /// </summary>
        public void frmLoad()
        {
            TipoOperacion tipoOperacion;
            try
            {
                _DORNENIACaratula = null;
                _DORNENIACaratula = (DORNENIACaratula)_parent.getSelectedObject();

                if (_DORNENIACaratula != null)
                {
                    this.txtInterno.Text = _DORNENIACaratula.Interno;
                    this.txtGuiaMadre.Text = _DORNENIACaratula.GuiaMadre;
                    this.txtCuitImpoExpo.Text = _DORNENIACaratula.CuitImpoExpo;
                    this.txtNombreImpoExpo.Text = _DORNENIACaratula.NombreImpoExpo;
                    this.txtETA.Text = _DORNENIACaratula.ETA;
                    this.txtPaisOrigen.Text = _DORNENIACaratula.PaisOrigen;
                    this.txtPaisDestino.Text = _DORNENIACaratula.PaisDestino;
                    this.txtMedioTransporte.Text = _DORNENIACaratula.MedioTransporte;
                    this.txtGuiaHija.Text = _DORNENIACaratula.GuiaHija;
                    // The record stores the operation code, so the matching TipoOperacion is
                    // fetched and selected by its display text; if FindStringExact finds no match
                    // it returns -1 and nothing is selected.
                    tipoOperacion = SqlFactoryDA.getTipoOperacionDA().selectFirstByCodigo(_DORNENIACaratula.TipoOperacion);
                    if(tipoOperacion != null)
                        this.cboTipoOperacion.SelectedIndex = this.cboTipoOperacion.FindStringExact(tipoOperacion.ToString());
                }
                else
                {
                    // Without a selected record the form switches to INSERT mode, so a later F11
                    // creates a new record instead of updating.
                    _paramMode = CRUD.INSERT;
                }
            }
            catch (Exception ex)
            {
                MyLog.getLog().Error("frmDORNENIACaratula->frmLoad() error:" + ex.Message);
                MessageBox.Show(ex.Message, "frmDORNENIACaratula->frmLoad()");
            }
            finally
            {
                if (_parent != null) _parent.cancel(false);
            }
        }//End frmLoad()

        public void frmLoadFrom() {
            MessageBox.Show("Implementar el load segun la clave foranea", "frmDORNENIACaratula->frmLoadFrom()");
        }//End frmLoadFrom()

        /// <summary>
        /// Adds the TipoOperacion objects themselves to the combo; they are displayed through
        /// ToString, and frmInsert and frmUpdate cast SelectedItem back to read Tipo.
        /// </summary>
        private void LoadCombos()
        {
            List<TipoOperacion> listTipoOperacion = SqlFactoryDA.getTipoOperacionDA().selectAll();

            foreach (TipoOperacion element in listTipoOperacion)
            {
                this.cboTipoOperacion.Items.Add(element);
            }
                
        }

        /// <summary>
        /// Returns the Tag of the row holding the current cell, converted to int, or -1 when the
        /// grid has no rows.
        /// </summary>
        private int getTagFromSelectedRow(DataGridView dgv)
        {
            if (dgv.RowCount > 0)
            {
                return Convert.ToInt32(dgv.Rows[dgv.CurrentCell.RowIndex].Tag);
            }

            return -1;
        }

        #endregion
    }
}
