namespace ALPHA.DORNENIA
{
    partial class frmDORNENIAConceptosGastos
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDORNENIAConceptosGastos));
            this.lblItem = new System.Windows.Forms.Label();
            this.btnAgregarDORNENIADetalleGastos = new System.Windows.Forms.Button();
            this.btnModificarDORNENIADetalleGastos = new System.Windows.Forms.Button();
            this.btnEliminarDORNENIADetalleGastos = new System.Windows.Forms.Button();
            this.txtItem = new System.Windows.Forms.TextBox();
            this.lblNombre = new System.Windows.Forms.Label();
            this.txtNombre = new System.Windows.Forms.TextBox();
            this.btnInsert = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblAppName = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.lblShort = new System.Windows.Forms.Label();
            this.lblImpuestoCheque = new System.Windows.Forms.Label();
            this.chkImpuestoCheque = new System.Windows.Forms.CheckBox();
            this.lblImpuestoChequeValor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblItem
            // 
            this.lblItem.AutoSize = true;
            this.lblItem.Location = new System.Drawing.Point(22, 86);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(106, 13);
            this.lblItem.TabIndex = 0;
            this.lblItem.Text = "ID Gasto / Concepto";
            // 
            // btnAgregarDORNENIADetalleGastos
            // 
            this.btnAgregarDORNENIADetalleGastos.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAgregarDORNENIADetalleGastos.FlatAppearance.BorderSize = 0;
            this.btnAgregarDORNENIADetalleGastos.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnAgregarDORNENIADetalleGastos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAgregarDORNENIADetalleGastos.Location = new System.Drawing.Point(327, 279);
            this.btnAgregarDORNENIADetalleGastos.Name = "btnAgregarDORNENIADetalleGastos";
            this.btnAgregarDORNENIADetalleGastos.Size = new System.Drawing.Size(20, 20);
            this.btnAgregarDORNENIADetalleGastos.TabIndex = 114;
            this.btnAgregarDORNENIADetalleGastos.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAgregarDORNENIADetalleGastos.UseVisualStyleBackColor = true;
            this.btnAgregarDORNENIADetalleGastos.Click += new System.EventHandler(this.btnAgregarDORNENIADetalleGastos_Click);
            // 
            // btnModificarDORNENIADetalleGastos
            // 
            this.btnModificarDORNENIADetalleGastos.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnModificarDORNENIADetalleGastos.FlatAppearance.BorderSize = 0;
            this.btnModificarDORNENIADetalleGastos.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnModificarDORNENIADetalleGastos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModificarDORNENIADetalleGastos.Location = new System.Drawing.Point(353, 279);
            this.btnModificarDORNENIADetalleGastos.Name = "btnModificarDORNENIADetalleGastos";
            this.btnModificarDORNENIADetalleGastos.Size = new System.Drawing.Size(20, 20);
            this.btnModificarDORNENIADetalleGastos.TabIndex = 115;
            this.btnModificarDORNENIADetalleGastos.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnModificarDORNENIADetalleGastos.UseVisualStyleBackColor = true;
            this.btnModificarDORNENIADetalleGastos.Click += new System.EventHandler(this.btnModificarDORNENIADetalleGastos_Click);
            // 
            // btnEliminarDORNENIADetalleGastos
            // 
            this.btnEliminarDORNENIADetalleGastos.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnEliminarDORNENIADetalleGastos.FlatAppearance.BorderSize = 0;
            this.btnEliminarDORNENIADetalleGastos.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.btnEliminarDORNENIADetalleGastos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEliminarDORNENIADetalleGastos.Location = new System.Drawing.Point(379, 279);
            this.btnEliminarDORNENIADetalleGastos.Name = "btnEliminarDORNENIADetalleGastos";
            this.btnEliminarDORNENIADetalleGastos.Size = new System.Drawing.Size(20, 20);
            this.btnEliminarDORNENIADetalleGastos.TabIndex = 116;
            this.btnEliminarDORNENIADetalleGastos.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnEliminarDORNENIADetalleGastos.UseVisualStyleBackColor = true;
            this.btnEliminarDORNENIADetalleGastos.Click += new System.EventHandler(this.btnEliminarDORNENIADetalleGastos_Click);
            // 
            // txtItem
            // 
            this.txtItem.Location = new System.Drawing.Point(180, 86);
            this.txtItem.MaxLength = 10;
            this.txtItem.Name = "txtItem";
            this.txtItem.Size = new System.Drawing.Size(150, 20);
            this.txtItem.TabIndex = 0;
            // 
            // lblNombre
            // 
            this.lblNombre.AutoSize = true;
            this.lblNombre.Location = new System.Drawing.Point(22, 120);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(93, 13);
            this.lblNombre.TabIndex = 2;
            this.lblNombre.Text = "Gasto o Concepto";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(180, 120);
            this.txtNombre.MaxLength = 500;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(150, 20);
            this.txtNombre.TabIndex = 1;
            // 
            // btnInsert
            // 
            this.btnInsert.Location = new System.Drawing.Point(336, 126);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(90, 31);
            this.btnInsert.TabIndex = 2;
            this.btnInsert.Text = "Agregar";
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(86, 98);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(56, 31);
            this.btnLoad.TabIndex = 4;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(336, 68);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(90, 31);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "Actualizar";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(336, 98);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 31);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "Borrar";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.pnlHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHeader.Controls.Add(this.lblAppName);
            this.pnlHeader.Controls.Add(this.lblTitulo);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(443, 59);
            this.pnlHeader.TabIndex = 126;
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
            this.lblTitulo.Size = new System.Drawing.Size(165, 16);
            this.lblTitulo.TabIndex = 4;
            this.lblTitulo.Text = "Conceptos de Gastos_";
            // 
            // lblShort
            // 
            this.lblShort.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.lblShort.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblShort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShort.Location = new System.Drawing.Point(0, 181);
            this.lblShort.Name = "lblShort";
            this.lblShort.Size = new System.Drawing.Size(443, 18);
            this.lblShort.TabIndex = 127;
            this.lblShort.Text = "[Enter] - Selecciona  [Esc] - Cancelar / Salir";
            this.lblShort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblImpuestoCheque
            // 
            this.lblImpuestoCheque.AutoSize = true;
            this.lblImpuestoCheque.Location = new System.Drawing.Point(22, 153);
            this.lblImpuestoCheque.Name = "lblImpuestoCheque";
            this.lblImpuestoCheque.Size = new System.Drawing.Size(142, 13);
            this.lblImpuestoCheque.TabIndex = 128;
            this.lblImpuestoCheque.Text = "Calcular Impuesto al Cheque";
            // 
            // chkImpuestoCheque
            // 
            this.chkImpuestoCheque.AutoSize = true;
            this.chkImpuestoCheque.Location = new System.Drawing.Point(180, 152);
            this.chkImpuestoCheque.Name = "chkImpuestoCheque";
            this.chkImpuestoCheque.Size = new System.Drawing.Size(15, 14);
            this.chkImpuestoCheque.TabIndex = 129;
            this.chkImpuestoCheque.UseVisualStyleBackColor = true;
            // 
            // lblImpuestoChequeValor
            // 
            this.lblImpuestoChequeValor.AutoSize = true;
            this.lblImpuestoChequeValor.Location = new System.Drawing.Point(225, 152);
            this.lblImpuestoChequeValor.Name = "lblImpuestoChequeValor";
            this.lblImpuestoChequeValor.Size = new System.Drawing.Size(13, 13);
            this.lblImpuestoChequeValor.TabIndex = 130;
            this.lblImpuestoChequeValor.Text = "0";
            // 
            // frmDORNENIAConceptosGastos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 199);
            this.Controls.Add(this.lblImpuestoChequeValor);
            this.Controls.Add(this.chkImpuestoCheque);
            this.Controls.Add(this.lblImpuestoCheque);
            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.btnInsert);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblItem);
            this.Controls.Add(this.btnEliminarDORNENIADetalleGastos);
            this.Controls.Add(this.btnModificarDORNENIADetalleGastos);
            this.Controls.Add(this.btnAgregarDORNENIADetalleGastos);
            this.Controls.Add(this.txtItem);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.txtNombre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmDORNENIAConceptosGastos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmDORNENIAConceptosGastos_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDORNENIAConceptosGastos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnEliminarDORNENIADetalleGastos;
        private System.Windows.Forms.Button btnModificarDORNENIADetalleGastos;
        private System.Windows.Forms.Button btnAgregarDORNENIADetalleGastos;
        private System.Windows.Forms.TextBox txtItem;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.TextBox txtNombre;
        private System.Windows.Forms.Label lblNombre;
        private System.Windows.Forms.Button btnInsert;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblAppName;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblShort;
        private System.Windows.Forms.CheckBox chkImpuestoCheque;
        private System.Windows.Forms.Label lblImpuestoCheque;
        private System.Windows.Forms.Label lblImpuestoChequeValor;
    }
}
