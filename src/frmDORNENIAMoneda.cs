/*
 * Runs a Windows Forms dialog that creates, edits or deletes one currency record: a code of up to
 * 3 characters and a name of up to 50. A parent that implements IParameters opens it and passes a
 * CRUD mode through setParent. On Load the form gets its data-access object from SqlFactoryDA and
 * sets the header and shortcut text. For every mode except CREATE it also casts the parent's
 * selected object and fills the text boxes from it. Keys handled in KeyDown route to frmInsert,
 * frmUpdate and frmDelete, which write through the data-access object. Those methods set the
 * parent's cancel flag to false, while Esc sets it to true, so the parent can tell a saved dialog
 * from a dismissed one.
 */
using ALPHA.DORNENIA.DAL;
using ALPHA.DORNENIA.DAL.Entities;
using ALPHA.DORNENIA.DAL.DA;
using Alpha.Util.Gui;
using Alpha.Util.Log;
using Alpha.Util.Crud;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;



namespace ALPHA.DORNENIA
{
	/// <summary>
	/// Implements IParameters, so the form can receive a selection from its parent and also expose
	/// its own selection and cancel flag to a form it opens.
	/// </summary>
	public class frmDORNENIAMoneda : Form, IParameters
	{
		private TextBox txtMoneda;
		private Label lblMoneda;
		private TextBox txtNombre;
		private Label lblNombre;
		private Button btnInsert;
		private Button btnLoad;
		private Button btnUpdate;
		private Button btnDelete;
		private ErrorProvider errorProvider1;
		/// <summary>
		/// Set only through cancel(), which a child form calls when this form is its parent, and
		/// read back through isCancel().
		/// </summary>
		private bool _isCancel=false;
		private Panel pnlHeader;
		private Label lblAppName;
		private Label lblTitulo;
		private Label lblShort;
		
		//Entity
		private DORNENIAMoneda _DORNENIAMoneda=null;
		
		//DA
		private DORNENIAMonedaDA _DORNENIAMonedaDA=null;
		
		private List<DORNENIADetalleGastos> _listDORNENIADetalleGastos=null;
		//Parent, alguien nos paso algun parametro ?
		private IParameters _parent=null;
		private Parameters _param=null;
		public void setSelectedObject(object value)
		{
			_selectedObject=value;
		}
		public object getSelectedObject()
		{
			return _selectedObject;
		}
		public void setParameters(Parameters value)
		{
			_param=value;
		}
	
		public Parameters getParameters()
		{
			return _param;
		}
		/// <summary>
		/// Must run before the form loads. Load reads _paramMode and, in every mode except CREATE,
		/// calls _parent.getSelectedObject(), which throws when _parent is null.
		/// </summary>
		public void setParent(IParameters parent, CRUD paramMode)
		{
			_parent=parent;
			_paramMode=paramMode;
		}
		public IParameters getParent()
		{
			return _parent;
		}
		/// <summary>
		/// Holds the enum's default value until setParent runs; frmLoad may later switch it to
		/// CREATE when the parent has no selection.
		/// </summary>
		private CRUD _paramMode;
		private object _selectedObject=null;
	
		public bool isCancel()
		{
			return _isCancel;
		}
		
		public void cancel(bool value)
		{
			_isCancel=value;
		}
		
		
		private System.ComponentModel.IContainer components = null;
	
		public frmDORNENIAMoneda()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/*
		 * Control de ToolBar, PARA MAYOR DETALLE VER: Alpha.Util.Crud.eToolBar Y Alpha.Util.Crud.CRUD
		 */ 
		private bool isToolBar(eToolBar _toolbar, Alpha.Util.Crud.eToolBar value)
		{
			// Bit test that is true only when every bit of value is set in _toolbar. For example,
			// if value combines two flags, both must be present.
			return (_toolbar & value) == value;
		}
	
		private void setTitulo()
		{
			// Resets the footer to a fixed prefix before appending, so repeated calls don't stack
			// hints. A mode not listed below leaves only the prefix and the designer's title text.
			lblShort.Text = "[ESC] Salir ";
			switch (_paramMode)
			{
				case Alpha.Util.Crud.CRUD.CREATE_FROM:
					lblShort.Text += "- [F11] Guardar Cambios y Salir";
					lblTitulo.Text = "Modificando la Moneda Seleccionada.";
					break;
				case Alpha.Util.Crud.CRUD.CREATE:
					lblShort.Text += "- [F11] Agregar y Salir";
					lblTitulo.Text = "Agregando Nueva Moneda.";
					break;
				case Alpha.Util.Crud.CRUD.UPDATE:
					lblShort.Text += "- [F11] Guardar Cambios y Salir";
					lblTitulo.Text = "Modificando la Moneda Seleccionada.";
					break;
				case Alpha.Util.Crud.CRUD.DELETE:
					lblShort.Text += "- [DEL] Borrar y Salir";
					lblTitulo.Text = "Borrando la Moneda Seleccionada.";
					break;
			}
		}
		
		/// <summary>
		/// The order of steps matters: the data-access object must exist before any write, and
		/// setTitulo reads _paramMode before frmLoad may switch it to CREATE.
		/// </summary>
		void frmDORNENIAMoneda_Load(object sender, EventArgs e)
		{
			//1 - Instanciamos los DA y las variables que creamos
			
			_DORNENIAMonedaDA = SqlFactoryDA.getDORNENIAMonedaDA();
			
			LoadCombos();
			
			//2 - Seteamos el foco y el decorador de campos
			DecorateGui.setFocus(Controls);
			DecorateGui.setEnterEventAllControl(Controls);
			
			//Obtenemos el objeto que nos pasaron, viene del frmMain y es el seleccionado
			setTitulo();
			// CREATE skips this read so a new record starts with empty boxes. Every other mode
			// casts the parent's selection here, so an object of another type throws during Load.
			if(_paramMode!=CRUD.CREATE)
			{
				_DORNENIAMoneda= (DORNENIAMoneda) _parent.getSelectedObject();
			}
			//3 - Decoramos la interface segun lo que nos pidieron
			btnInsert.Visible = false;
			btnDelete.Visible = false;
			btnUpdate.Visible = false;
			switch(_paramMode)
			{
				case CRUD.CREATE_FROM:
					frmLoadFrom();
					break;
				case CRUD.CREATE:
				case CRUD.UPDATE:
					// Within this shared case only UPDATE reaches frmLoad; CREATE leaves both
					// fields empty.
					if (_paramMode!=CRUD.CREATE)
					{
						frmLoad();
					}
					break;
				case CRUD.DELETE:
					frmLoad();
					break;
			}
		}
		
		
		void strBtnInsert_Click(object sender, EventArgs e)
		{
			frmInsert();		//Inserta un registro, puede usarse dentro de cualquier evento tipo click
			Close();			// Cerramos el formulario
		}
		
		void strBtnDelete_Click(object sender, EventArgs e)
		{
			frmDelete();		//Borra un registro, puede usarse dento de cualquier evento tipo click
			Close();			// Cerramos el formulario
		}
		
		void strBtnOpen_Click(object sender, EventArgs e)
		{
			frmUpdate();		//Actualiza un registro, puede usarse dento de cualquier evento tipo click
			Close();			// Cerramos el formulario
		}
		
		/// <summary>
		/// Closes whether or not the insert succeeded, unlike F11, which keeps the form open when
		/// frmInsert returns -1.
		/// </summary>
		void btnInsert_Click(object sender, EventArgs e)
		{
			frmInsert();		//Inserta un registro, puede usarse dentro de cualquier evento tipo click
			Close();			// Cerramos el formulario
		}
		void btnLoad_Click(object sender, EventArgs e)
		{
			frmLoad();
		}
		void btnUpdate_Click(object sender, EventArgs e)
		{
			frmUpdate();		//Actualiza un registro, puede usarse dento de cualquier evento tipo click
			Close();			// Cerramos el formulario
		}
		void btnDelete_Click(object sender, EventArgs e)
		{
			frmDelete();		//Borra un registro, puede usarse dento de cualquier evento tipo click
			Close();			// Cerramos el formulario
		}
		
		/*
		 *	Gestion del formulario
		 */	
		public void frmClose()
		{
			
			
			// With no parent nothing happens, so Esc does not close a form that was opened without
			// setParent. Otherwise the parent is told the dialog was cancelled before it closes.
			if (_parent!=null)
			{
				_parent.cancel(true);
				Close();
			}
			
		}
		void frmDORNENIAMoneda_KeyDown(object sender, KeyEventArgs e)
		{
			
			switch(e.KeyCode)
			{
				case Keys.Escape:
					e.Handled=true;
					frmClose();
					break;
				// Enter is consumed here and starts no action.
				case Keys.Enter:
					
					e.Handled=true;
					break;
				// Unlike F11, Insert in CREATE mode saves without closing. Pressing it again
				// inserts another record with the same field values.
				case Keys.Insert:
					if (_paramMode==CRUD.CREATE)
					{
						frmInsert();
						e.Handled=true;
					}
					break;
				case Keys.Delete:
					if (_paramMode==CRUD.DELETE)
					{
						frmDelete();
						Close();
						e.Handled=true;
					}
					break;
				case Keys.F11:
					frmEnter(); 
					e.Handled=true;
					break;
			}
		}
		void strBtnSalir_Click(object sender, EventArgs e)
		{
			frmClose();
		}
		void strBtnUpdate_Click(object sender, EventArgs e)
		{
			frmUpdate();		//Actualiza un registro, puede usarse dento de cualquier evento tipo click
			Close();			// Cerramos el formulario
		}
		void strBtnSelect_Click(object sender, EventArgs e)
		{
			
		}
		/// <summary>
		/// Handles F11 for the current mode. A successful CREATE or UPDATE closes the form and leaves
		/// the parent's cancel flag at the false set by frmInsert/frmUpdate, as CREATE_FROM does.
		/// </summary>
		public void frmEnter()
		{
			switch(_paramMode)
			{
				case CRUD.CREATE:
					if (frmInsert()>=0)
					{
						Close();
					}
					break;
				case CRUD.UPDATE:
					if (frmUpdate()>=0)
					{
						Close();
					}
					break;
				case CRUD.DELETE:
					// Delete closes unconditionally because frmDelete reports failure only through
					// its message box and returns nothing.
					frmDelete();
					Close();
					break;
				case CRUD.CREATE_FROM:
					if (frmInsert()>=0)
					{
						Close();
						// Runs after Close() and repeats the reset that frmInsert already made in
						// its finally block.
						_parent.cancel(false);
					}
					break;
			}
		}  	

		void dgvDORNENIADetalleGastos_Click(object sender, EventArgs e)
		{
			
		}
		void btnAgregarDORNENIADetalleGastos_Click(object sender, EventArgs e)
		{

		}

		private void frmInsertDORNENIADetalleGastos()
		{
			
		}

		void btnModificarDORNENIADetalleGastos_Click(object sender, EventArgs e)
		{
			
		}

		private void frmUpdateDORNENIADetalleGastos()
		{
			
		}

		void btnEliminarDORNENIADetalleGastos_Click(object sender, EventArgs e)
		{
			frmDeleteDORNENIADetalleGastos();
		}

		private void frmDeleteDORNENIADetalleGastos()
		{
			
		}

			
		/*
		 *	CRUD de DORNENIAMoneda 
		 */
				
		protected override void Dispose(bool disposing)
		{
			// Disposes the container that owns errorProvider1.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		 /// <summary>
		 /// Builds the layout. txtMoneda accepts at most 3 characters and txtNombre at most 50.
		 /// KeyPreview is on, so the form's KeyDown sees keys before the focused text box does, and
		 /// the shortcut handling depends on that.
		 /// </summary>
		 void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDORNENIAMoneda));
			//initialize components
			
			this.lblMoneda = new System.Windows.Forms.Label();
			this.txtMoneda = new System.Windows.Forms.TextBox();
			this.lblNombre = new System.Windows.Forms.Label();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.btnInsert = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
	
			//initialize true panels and labels
			this.pnlHeader = new System.Windows.Forms.Panel();
			this.lblAppName = new System.Windows.Forms.Label();
			this.lblTitulo = new System.Windows.Forms.Label();
			this.lblShort = new System.Windows.Forms.Label();
			
			//control forms
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			
			pnlHeader.SuspendLayout();
	
			this.SuspendLayout();
	
			// 
			// lblMoneda
			// 
			this.lblMoneda.AutoSize = true;
			this.lblMoneda.Location = new System.Drawing.Point(65, 93);
			this.lblMoneda.Name = "lblMoneda";
			this.lblMoneda.Size = new System.Drawing.Size(60, 13);
			this.lblMoneda.TabIndex = 0;
			this.lblMoneda.Text = "ID Moneda";			

			// 
			// txtMoneda
			// 
			this.txtMoneda.Location = new System.Drawing.Point(131, 90);
			this.txtMoneda.MaxLength = 3;
			this.txtMoneda.Name = "txtMoneda";
			this.txtMoneda.Size = new System.Drawing.Size(150, 20);
			this.txtMoneda.TabIndex = 0;
						

			// 
			// lblNombre
			// 
			this.lblNombre.AutoSize = true;
			this.lblNombre.Location = new System.Drawing.Point(65, 123);
			this.lblNombre.Name = "lblNombre";
			this.lblNombre.Size = new System.Drawing.Size(44, 13);
			this.lblNombre.TabIndex = 2;
			this.lblNombre.Text = "Nombre";			

			// 
			// txtNombre
			// 
			this.txtNombre.Location = new System.Drawing.Point(131, 120);
			this.txtNombre.MaxLength = 50;
			this.txtNombre.Name = "txtNombre";
			this.txtNombre.Size = new System.Drawing.Size(150, 20);
			this.txtNombre.TabIndex = 1;
			// 
			// btnInsert
			// 
			this.btnInsert.Location = new System.Drawing.Point(321, 77);
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.Size = new System.Drawing.Size(76, 31);
			this.btnInsert.TabIndex = 2;
			this.btnInsert.Text = "Agregar";
			this.btnInsert.Visible = false;
			this.btnInsert.UseVisualStyleBackColor = true;
			this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(321, 142);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(72, 31);
			this.btnLoad.TabIndex = 3;
			this.btnLoad.Text = "Load";
			this.btnLoad.Visible = false;
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(321, 114);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(76, 31);
			this.btnUpdate.TabIndex = 4;
			this.btnUpdate.Text = "Actualizar";
			this.btnUpdate.Visible = false;
			this.btnUpdate.UseVisualStyleBackColor = true;
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(274, 75);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(58, 31);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "Borrar";
			this.btnDelete.Visible = false;
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// pnlHeader
			// 
			this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlHeader.Controls.Add(this.lblAppName);
			this.pnlHeader.Controls.Add(this.lblTitulo);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Location = new System.Drawing.Point(0, 0);
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(371, 59);
			this.pnlHeader.TabIndex = 127;
			// 
			// lblAppName
			// 
			this.lblAppName.AutoSize = true;
			this.lblAppName.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAppName.Location = new System.Drawing.Point(9, 16);
			this.lblAppName.Name = "lblAppName";
			this.lblAppName.Size = new System.Drawing.Size(95, 18);
			this.lblAppName.TabIndex = 5;
			this.lblAppName.Text = "Alpha DORNENIA";			
			// 
			// lblTitulo
			// 
			this.lblTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTitulo.AutoSize = true;
			this.lblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitulo.Location = new System.Drawing.Point(164, 18);
			this.lblTitulo.Name = "lblTitulo";
			this.lblTitulo.Size = new System.Drawing.Size(73, 16);
			this.lblTitulo.TabIndex = 4;
			this.lblTitulo.Text = "MONEDA";			
			// 
			// lblShort
			// 
			this.lblShort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblShort.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblShort.Location = new System.Drawing.Point(0, 183);
			this.lblShort.Name = "lblShort";
			this.lblShort.Size = new System.Drawing.Size(371, 18);
			this.lblShort.TabIndex = 128;
			this.lblShort.Text = "[Enter] - Selecciona  [Esc] - Cancelar / Salir";
			this.lblShort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;			
			// 
			// frmDORNENIAMoneda
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(371, 201);
						
			this.Controls.Add(this.lblShort);
			this.Controls.Add(this.pnlHeader);
			
			this.Controls.Add(this.btnInsert);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.btnUpdate);
			this.Controls.Add(this.btnDelete);
			
			this.Controls.Add(this.lblMoneda);
			this.Controls.Add(this.txtMoneda);
							
			this.Controls.Add(this.lblNombre);
			this.Controls.Add(this.txtNombre);
					
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmDORNENIAMoneda";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.frmDORNENIAMoneda_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDORNENIAMoneda_KeyDown);
			
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			pnlHeader.ResumeLayout(false);
			pnlHeader.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		
		/// <summary>
		/// Reads the selection from the parent again instead of reusing the one taken at load; when
		/// the parent returns null a new entity is built and passed to update. Returns 1 on success
		/// and -1 after a caught exception, so frmEnter keeps the form open on failure.
		/// </summary>
		public int frmUpdate()
		{
			try
			{
				_DORNENIAMoneda = (DORNENIAMoneda) _parent.getSelectedObject();
				if (_DORNENIAMoneda == null)
				{
					_DORNENIAMoneda = new DORNENIAMoneda();
				}
				
				// The key field is also copied from the text box, so the entity handed to update
				// carries whatever code was typed, not necessarily the code that was loaded.
				_DORNENIAMoneda.Moneda=txtMoneda.Text;
				_DORNENIAMoneda.Nombre=txtNombre.Text;
				_DORNENIAMonedaDA.update(_DORNENIAMoneda);
				// Cleared here and again in finally, so the parent sees cancel as false even when
				// update throws.
				_parent.cancel(false);
				return 1;
			}
			catch(Exception ex)
			{
				MyLog.getLog().Error("frmDORNENIAMoneda->frmUpdate() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmDORNENIAMoneda->frmUpdate()");
				return -1;
			}
			finally
			{
				if (_parent!=null)
				{
					_parent.cancel(false);
				}
			}
		}
		
		public int frmInsert()
		{
			
			try
			{
				// This local shadows the field, so the entity loaded into _DORNENIAMoneda stays
				// unchanged by an insert.
				DORNENIAMoneda _DORNENIAMoneda = new DORNENIAMoneda();
				_DORNENIAMoneda.Moneda=txtMoneda.Text;
				_DORNENIAMoneda.Nombre=txtNombre.Text;
				// Passes the data-access return value through. frmEnter closes the form only when
				// the value is zero or more, so the -1 from the catch keeps the form open for
				// correction.
				return _DORNENIAMonedaDA.insert(_DORNENIAMoneda);
			}
			catch(Exception ex)
			{
				MyLog.getLog().Error("frmDORNENIAMoneda->frmInsert() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmDORNENIAMoneda->frmInsert");
				return -1;
			}
			finally
			{
				// Runs on failure too, so a failed insert still reports "not cancelled" to the
				// parent.
				if (_parent!=null)
				{
					_parent.cancel(false);
				}
			}
			
		}
		public void frmDelete()
		{
			try
			{
				// Deletes by the Moneda code of the parent's current selection, not by the text
				// box contents. If the selection is null or of another type, the exception from
				// reading .Moneda is caught and shown.
				_DORNENIAMonedaDA.deleteById((_parent.getSelectedObject() as DORNENIAMoneda).Moneda);
			}
			catch(Exception ex)
			{
				MyLog.getLog().Error("frmDORNENIAMoneda->frmDelete() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmDORNENIAMoneda->frmDelete()");
			}
			finally
			{
				if (_parent!=null)
				{
					_parent.cancel(false);
				}
			}
		}
		public void frmLoad()
		
		{
			try
			{
				// With a selection, both boxes are filled from it. With none, the mode drops to
				// CREATE, which changes what F11 and Insert do afterwards but leaves the title set
				// earlier by setTitulo.
				_DORNENIAMoneda = null;
				
				_DORNENIAMoneda = (DORNENIAMoneda) _parent.getSelectedObject();
				if (_DORNENIAMoneda!=null)
				{
					
					//Obtenemos el objeto
					txtMoneda.Text=_DORNENIAMoneda.Moneda;
					txtNombre.Text=_DORNENIAMoneda.Nombre;
				}
				else
				{
					//Pasamos a modo insert
					_paramMode=CRUD.CREATE;
				}
			}
			catch(Exception ex)
			{
				MyLog.getLog().Error("frmDORNENIAMoneda->frmLoad() error:" + ex.Message);
				MessageBox.Show(ex.Message, "frmDORNENIAMoneda->frmLoad()");
			}
			finally
			{
				if (_parent!=null)
				{
					_parent.cancel(false);
				}
			}
		}
		
		public void frmLoadFrom()
		{
			MessageBox.Show("Implementar el load segun la clave foranea", "frmDORNENIAMoneda->frmLoadFrom()");
		}
	
		private void LoadCombos()
		{}
		/*
		 *	GRID
		 */
			
		
		private void llenarGrilla(DataGridView dgv, List<DORNENIADetalleGastos> _listDORNENIADetalleGastos)
		{
			dgv.Rows.Clear();
			dgv.Columns.Clear();
			dgv.AllowUserToAddRows=false;
			dgv.AutoGenerateColumns=false;
			dgv.AllowUserToDeleteRows=false;
			{DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();textColumn.DataPropertyName = "ID";textColumn.HeaderText = "ID";dgv.Columns.Add(textColumn);textColumn.Width=45;}
			{DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();textColumn.DataPropertyName = "Interno";textColumn.HeaderText = "Interno";dgv.Columns.Add(textColumn);textColumn.Width=45;}
			{DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();textColumn.DataPropertyName = "ItemGasto";textColumn.HeaderText = "ItemGasto";dgv.Columns.Add(textColumn);textColumn.Width=45;}
			{DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();textColumn.DataPropertyName = "Moneda";textColumn.HeaderText = "Moneda";dgv.Columns.Add(textColumn);textColumn.Width=45;}
			{DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();textColumn.DataPropertyName = "Valor";textColumn.HeaderText = "Valor";dgv.Columns.Add(textColumn);textColumn.Width=45;}
			{DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();textColumn.DataPropertyName = "FechaCreacion";textColumn.HeaderText = "FechaCreacion";dgv.Columns.Add(textColumn);textColumn.Width=45;}
			{DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();textColumn.DataPropertyName = "Transferido";textColumn.HeaderText = "Transferido";dgv.Columns.Add(textColumn);textColumn.Width=45;}
			{DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();textColumn.DataPropertyName = "FechaTransferencia";textColumn.HeaderText = "FechaTransferencia";dgv.Columns.Add(textColumn);textColumn.Width=45;}
			int i = 0;
			if(_listDORNENIADetalleGastos!=null)
			{
				foreach (DORNENIADetalleGastos _DORNENIADetalleGastos in _listDORNENIADetalleGastos)
				{
					dgv.Rows.Add();
					dgv.Rows[i].Tag = _DORNENIADetalleGastos.ID;
					int a=0;
					dgv[a++, i].Value = _DORNENIADetalleGastos.ID;
					dgv[a++, i].Value = _DORNENIADetalleGastos.Interno;
					dgv[a++, i].Value = _DORNENIADetalleGastos.ItemGasto;
					dgv[a++, i].Value = _DORNENIADetalleGastos.Moneda;
					dgv[a++, i].Value = _DORNENIADetalleGastos.Valor;
					dgv[a++, i].Value = _DORNENIADetalleGastos.FechaCreacion;
					dgv[a++, i].Value = _DORNENIADetalleGastos.Transferido;
					dgv[a++, i].Value = _DORNENIADetalleGastos.FechaTransferencia;
					i++;
				}
			}
		}
		
		/// <summary>
		/// Description: Toma el tag de mi grilla, este contiene el id del registro seleccionado con las flechitas
		/// </summary>
		
		private int getTagFromSelectedRow(DataGridView dgv)
		{
			// An empty grid returns -1 without reading CurrentCell. Otherwise the row's Tag, which
			// llenarGrilla sets to the record ID, is converted to an int.
			if (dgv.RowCount > 0)
			{
				//Obtenemos el ID de la columna Seleccionada la primer columna siempre es tag de valor, en nuestro caso es el testigo
				// Convert.ToInt32 turns a null Tag into 0.
				return Convert.ToInt32(dgv.Rows[dgv.CurrentCell.RowIndex].Tag);
			}
			else
			{
				return -1;
			}
		}
		
	}
}
