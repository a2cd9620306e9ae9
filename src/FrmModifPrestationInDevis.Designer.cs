namespace ValvoTo
{
    partial class FrmModifPrestationInDevis
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmModifPrestationInDevis));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.BTSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBCancel = new System.Windows.Forms.ToolStripButton();
            this.TLPAddPrest = new System.Windows.Forms.TableLayoutPanel();
            this.TBPrestName = new ValvoTo.myTextBox();
            this.TBPrestType = new ValvoTo.myTextBox();
            this.myCBTVA = new ValvoTo.myComboBox();
            this.myLabel3 = new ValvoTo.myLabel();
            this.NumNombre = new ValvoTo.myNumUpDown();
            this.myLabel2 = new ValvoTo.myLabel();
            this.myLabel5 = new ValvoTo.myLabel();
            this.NumPCReduc = new ValvoTo.myNumUpDown();
            this.myLabel4 = new ValvoTo.myLabel();
            this.NumPrix = new ValvoTo.myNumUpDown();
            this.CBKLibVisibleDevis = new ValvoTo.myCheckBox();
            this.CBKPrixVisibleDevis = new ValvoTo.myCheckBox();
            this.toolStrip1.SuspendLayout();
            this.TLPAddPrest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReduc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPrix)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BTSave,
            this.toolStripSeparator2,
            this.TSBCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(402, 38);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // BTSave
            // 
            this.BTSave.Image = ((System.Drawing.Image)(resources.GetObject("BTSave.Image")));
            this.BTSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTSave.Name = "BTSave";
            this.BTSave.Size = new System.Drawing.Size(73, 35);
            this.BTSave.Text = "Enregistrer";
            this.BTSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.BTSave.Click += new System.EventHandler(this.BTSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBCancel
            // 
            this.TSBCancel.Image = ((System.Drawing.Image)(resources.GetObject("TSBCancel.Image")));
            this.TSBCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBCancel.Name = "TSBCancel";
            this.TSBCancel.Size = new System.Drawing.Size(55, 35);
            this.TSBCancel.Text = "Annuler";
            this.TSBCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBCancel.Click += new System.EventHandler(this.TSBCancel_Click);
            // 
            // TLPAddPrest
            // 
            this.TLPAddPrest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPAddPrest.ColumnCount = 2;
            this.TLPAddPrest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPAddPrest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPAddPrest.Controls.Add(this.TBPrestName, 0, 1);
            this.TLPAddPrest.Controls.Add(this.TBPrestType, 0, 0);
            this.TLPAddPrest.Controls.Add(this.myCBTVA, 1, 5);
            this.TLPAddPrest.Controls.Add(this.myLabel3, 0, 2);
            this.TLPAddPrest.Controls.Add(this.NumNombre, 1, 2);
            this.TLPAddPrest.Controls.Add(this.myLabel2, 0, 4);
            this.TLPAddPrest.Controls.Add(this.myLabel5, 0, 5);
            this.TLPAddPrest.Controls.Add(this.NumPCReduc, 1, 4);
            this.TLPAddPrest.Controls.Add(this.myLabel4, 0, 3);
            this.TLPAddPrest.Controls.Add(this.NumPrix, 1, 3);
            this.TLPAddPrest.Controls.Add(this.CBKLibVisibleDevis, 1, 6);
            this.TLPAddPrest.Controls.Add(this.CBKPrixVisibleDevis, 1, 7);
            this.TLPAddPrest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPAddPrest.Location = new System.Drawing.Point(0, 38);
            this.TLPAddPrest.Name = "TLPAddPrest";
            this.TLPAddPrest.RowCount = 9;
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLPAddPrest.Size = new System.Drawing.Size(402, 300);
            this.TLPAddPrest.TabIndex = 0;
            // 
            // TBPrestName
            // 
            this.TLPAddPrest.SetColumnSpan(this.TBPrestName, 2);
            this.TBPrestName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBPrestName.Location = new System.Drawing.Point(3, 33);
            this.TBPrestName.Name = "TBPrestName";
            this.TBPrestName.ReadOnly = true;
            this.TBPrestName.Size = new System.Drawing.Size(396, 20);
            this.TBPrestName.TabIndex = 12;
            // 
            // TBPrestType
            // 
            this.TLPAddPrest.SetColumnSpan(this.TBPrestType, 2);
            this.TBPrestType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBPrestType.Location = new System.Drawing.Point(3, 3);
            this.TBPrestType.Name = "TBPrestType";
            this.TBPrestType.ReadOnly = true;
            this.TBPrestType.Size = new System.Drawing.Size(396, 20);
            this.TBPrestType.TabIndex = 13;
            // 
            // myCBTVA
            // 
            this.myCBTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myCBTVA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myCBTVA.FormattingEnabled = true;
            this.myCBTVA.Location = new System.Drawing.Point(204, 153);
            this.myCBTVA.Name = "myCBTVA";
            this.myCBTVA.Size = new System.Drawing.Size(195, 21);
            this.myCBTVA.TabIndex = 11;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel3.Location = new System.Drawing.Point(3, 60);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(195, 30);
            this.myLabel3.TabIndex = 9;
            this.myLabel3.Text = "Nombre";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumNombre
            // 
            this.NumNombre.DecimalPlaces = 2;
            this.NumNombre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumNombre.Location = new System.Drawing.Point(204, 63);
            this.NumNombre.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.NumNombre.Name = "NumNombre";
            this.NumNombre.Size = new System.Drawing.Size(195, 20);
            this.NumNombre.TabIndex = 8;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel2.Location = new System.Drawing.Point(3, 120);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(195, 30);
            this.myLabel2.TabIndex = 9;
            this.myLabel2.Text = "Réduction (%)";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel5.Location = new System.Drawing.Point(3, 150);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(195, 30);
            this.myLabel5.TabIndex = 10;
            this.myLabel5.Text = "TVA à appliquer";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumPCReduc
            // 
            this.NumPCReduc.DecimalPlaces = 2;
            this.NumPCReduc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPCReduc.Location = new System.Drawing.Point(204, 123);
            this.NumPCReduc.Name = "NumPCReduc";
            this.NumPCReduc.Size = new System.Drawing.Size(195, 20);
            this.NumPCReduc.TabIndex = 8;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel4.Location = new System.Drawing.Point(3, 90);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(195, 30);
            this.myLabel4.TabIndex = 10;
            this.myLabel4.Text = "Prix Unitaire / Prix de vente (€)";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumPrix
            // 
            this.NumPrix.DecimalPlaces = 2;
            this.NumPrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPrix.Location = new System.Drawing.Point(204, 93);
            this.NumPrix.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.NumPrix.Name = "NumPrix";
            this.NumPrix.Size = new System.Drawing.Size(195, 20);
            this.NumPrix.TabIndex = 8;
            // 
            // CBKLibVisibleDevis
            // 
            this.CBKLibVisibleDevis.AutoSize = true;
            this.CBKLibVisibleDevis.Checked = true;
            this.CBKLibVisibleDevis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBKLibVisibleDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBKLibVisibleDevis.Location = new System.Drawing.Point(204, 183);
            this.CBKLibVisibleDevis.Name = "CBKLibVisibleDevis";
            this.CBKLibVisibleDevis.Size = new System.Drawing.Size(195, 24);
            this.CBKLibVisibleDevis.TabIndex = 14;
            this.CBKLibVisibleDevis.Text = "Libellé Visible sur devis";
            this.CBKLibVisibleDevis.UseVisualStyleBackColor = true;
            // 
            // CBKPrixVisibleDevis
            // 
            this.CBKPrixVisibleDevis.AutoSize = true;
            this.CBKPrixVisibleDevis.Checked = true;
            this.CBKPrixVisibleDevis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBKPrixVisibleDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBKPrixVisibleDevis.Location = new System.Drawing.Point(204, 213);
            this.CBKPrixVisibleDevis.Name = "CBKPrixVisibleDevis";
            this.CBKPrixVisibleDevis.Size = new System.Drawing.Size(195, 24);
            this.CBKPrixVisibleDevis.TabIndex = 15;
            this.CBKPrixVisibleDevis.Text = "Prix Visible sur devis";
            this.CBKPrixVisibleDevis.UseVisualStyleBackColor = true;
            // 
            // FrmModifPrestationInDevis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 338);
            this.Controls.Add(this.TLPAddPrest);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmModifPrestationInDevis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Modifier Prestation";
            this.Load += new System.EventHandler(this.FrmModifPrestationInDevis_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.TLPAddPrest.ResumeLayout(false);
            this.TLPAddPrest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReduc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPrix)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel TLPAddPrest;
        private System.Windows.Forms.ToolStripButton TSBCancel;
        private myLabel myLabel4;
        private myLabel myLabel2;
        private myLabel myLabel3;
        private System.Windows.Forms.ToolStripButton BTSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private myLabel myLabel5;
        private myComboBox myCBTVA;
        private myTextBox TBPrestName;
        private myTextBox TBPrestType;
        private myNumUpDown NumNombre;
        private myNumUpDown NumPCReduc;
        private myNumUpDown NumPrix;
        private myCheckBox CBKLibVisibleDevis;
        private myCheckBox CBKPrixVisibleDevis;
    }
}
