namespace ValvoTo
{
	partial class FrmFicheFournisseur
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

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFicheFournisseur));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.TSMMap = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.TSBPrintListing = new System.Windows.Forms.ToolStripButton();
			this.TSBExcel = new System.Windows.Forms.ToolStripButton();
			this.TSBPrintExcel = new System.Windows.Forms.ToolStripButton();
			this.TSBMailXLS = new System.Windows.Forms.ToolStripButton();
			this.TSBMailTXT = new System.Windows.Forms.ToolStripButton();
			this.TSBPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.TSBSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.TSBDelete = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.TSBClose = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.TSBCancel = new System.Windows.Forms.ToolStripButton();
			this.SCBackground = new System.Windows.Forms.SplitContainer();
			this.TLPData = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.BTAddDevis = new System.Windows.Forms.Button();
			this.BTAddAdrChantier = new System.Windows.Forms.Button();
			this.DGVCAddrChantier = new System.Windows.Forms.DataGridView();
			this.DGVListObjDevis = new System.Windows.Forms.DataGridView();
			this.DGVListObjFacture = new System.Windows.Forms.DataGridView();
			this.BTAddFacture = new System.Windows.Forms.Button();
			this.BTAddFactureWithoutDevis = new System.Windows.Forms.Button();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SCBackground)).BeginInit();
			this.SCBackground.Panel1.SuspendLayout();
			this.SCBackground.Panel2.SuspendLayout();
			this.SCBackground.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGVCAddrChantier)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DGVListObjDevis)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DGVListObjFacture)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.White;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.TSMMap,
			this.toolStripSeparator5,
			this.TSBPrintListing,
			this.TSBExcel,
			this.TSBPrintExcel,
			this.TSBMailXLS,
			this.TSBMailTXT,
			this.TSBPrint,
			this.toolStripSeparator3,
			this.TSBSave,
			this.toolStripSeparator1,
			this.TSBDelete,
			this.toolStripSeparator2,
			this.TSBClose,
			this.toolStripSeparator4,
			this.TSBCancel});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(972, 38);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// TSMMap
			// 
			this.TSMMap.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSMMap.Image = ((System.Drawing.Image)(resources.GetObject("TSMMap.Image")));
			this.TSMMap.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSMMap.Name = "TSMMap";
			this.TSMMap.Size = new System.Drawing.Size(41, 35);
			this.TSMMap.Text = "Carte";
			this.TSMMap.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSMMap.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSMMap.Click += new System.EventHandler(this.TSMMap_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
			// 
			// TSBPrintListing
			// 
			this.TSBPrintListing.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBPrintListing.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintListing.Image")));
			this.TSBPrintListing.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBPrintListing.Name = "TSBPrintListing";
			this.TSBPrintListing.Size = new System.Drawing.Size(103, 35);
			this.TSBPrintListing.Text = "Imprimer Listing";
			this.TSBPrintListing.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBPrintListing.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBPrintListing.Visible = false;
			// 
			// TSBExcel
			// 
			this.TSBExcel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBExcel.Image")));
			this.TSBExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBExcel.Name = "TSBExcel";
			this.TSBExcel.Size = new System.Drawing.Size(40, 35);
			this.TSBExcel.Text = "Excel";
			this.TSBExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBExcel.Visible = false;
			this.TSBExcel.Click += new System.EventHandler(this.TSBExcel_Click);
			// 
			// TSBPrintExcel
			// 
			this.TSBPrintExcel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBPrintExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintExcel.Image")));
			this.TSBPrintExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBPrintExcel.Name = "TSBPrintExcel";
			this.TSBPrintExcel.Size = new System.Drawing.Size(104, 35);
			this.TSBPrintExcel.Text = "Imprimer (Excel)";
			this.TSBPrintExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBPrintExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBPrintExcel.Visible = false;
			// 
			// TSBMailXLS
			// 
			this.TSBMailXLS.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBMailXLS.Image = ((System.Drawing.Image)(resources.GetObject("TSBMailXLS.Image")));
			this.TSBMailXLS.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBMailXLS.Name = "TSBMailXLS";
			this.TSBMailXLS.Size = new System.Drawing.Size(71, 35);
			this.TSBMailXLS.Text = "Mail(Excel)";
			this.TSBMailXLS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBMailXLS.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBMailXLS.Visible = false;
			// 
			// TSBMailTXT
			// 
			this.TSBMailTXT.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBMailTXT.Image = ((System.Drawing.Image)(resources.GetObject("TSBMailTXT.Image")));
			this.TSBMailTXT.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBMailTXT.Name = "TSBMailTXT";
			this.TSBMailTXT.Size = new System.Drawing.Size(59, 35);
			this.TSBMailTXT.Text = "Mail(txt)";
			this.TSBMailTXT.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBMailTXT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBMailTXT.Visible = false;
			// 
			// TSBPrint
			// 
			this.TSBPrint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
			this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBPrint.Name = "TSBPrint";
			this.TSBPrint.Size = new System.Drawing.Size(96, 35);
			this.TSBPrint.Text = "Imprimer Fiche";
			this.TSBPrint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
			// 
			// TSBSave
			// 
			this.TSBSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBSave.Image = ((System.Drawing.Image)(resources.GetObject("TSBSave.Image")));
			this.TSBSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBSave.Name = "TSBSave";
			this.TSBSave.Size = new System.Drawing.Size(73, 35);
			this.TSBSave.Text = "Enregistrer";
			this.TSBSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBSave.Click += new System.EventHandler(this.TSBSave_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
			// 
			// TSBDelete
			// 
			this.TSBDelete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBDelete.Image = ((System.Drawing.Image)(resources.GetObject("TSBDelete.Image")));
			this.TSBDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBDelete.Name = "TSBDelete";
			this.TSBDelete.Size = new System.Drawing.Size(70, 35);
			this.TSBDelete.Text = "Supprimer";
			this.TSBDelete.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBDelete.ToolTipText = "Supprimer Client";
			this.TSBDelete.Click += new System.EventHandler(this.TSBDelete_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
			// 
			// TSBClose
			// 
			this.TSBClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
			this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBClose.Name = "TSBClose";
			this.TSBClose.Size = new System.Drawing.Size(132, 35);
			this.TSBClose.Text = "Enregistrer et Fermer";
			this.TSBClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
			// 
			// TSBCancel
			// 
			this.TSBCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TSBCancel.Image = ((System.Drawing.Image)(resources.GetObject("TSBCancel.Image")));
			this.TSBCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.TSBCancel.Name = "TSBCancel";
			this.TSBCancel.Size = new System.Drawing.Size(55, 35);
			this.TSBCancel.Text = "Annuler";
			this.TSBCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TSBCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.TSBCancel.Click += new System.EventHandler(this.TSBCancel_Click);
			// 
			// SCBackground
			// 
			this.SCBackground.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SCBackground.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SCBackground.Location = new System.Drawing.Point(0, 38);
			this.SCBackground.Name = "SCBackground";
			this.SCBackground.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// SCBackground.Panel1
			// 
			this.SCBackground.Panel1.Controls.Add(this.TLPData);
			// 
			// SCBackground.Panel2
			// 
			this.SCBackground.Panel2.Controls.Add(this.tableLayoutPanel2);
			this.SCBackground.Size = new System.Drawing.Size(972, 453);
			this.SCBackground.SplitterDistance = 238;
			this.SCBackground.TabIndex = 5;
			// 
			// TLPData
			// 
			this.TLPData.AutoSize = true;
			this.TLPData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TLPData.ColumnCount = 4;
			this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
			this.TLPData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TLPData.Location = new System.Drawing.Point(0, 0);
			this.TLPData.Name = "TLPData";
			this.TLPData.RowCount = 1;
			this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TLPData.Size = new System.Drawing.Size(970, 236);
			this.TLPData.TabIndex = 0;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.48276F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.51724F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.51724F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.48276F));
			this.tableLayoutPanel2.Controls.Add(this.BTAddDevis, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.BTAddAdrChantier, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.DGVCAddrChantier, 3, 2);
			this.tableLayoutPanel2.Controls.Add(this.DGVListObjDevis, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.DGVListObjFacture, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.BTAddFacture, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.BTAddFactureWithoutDevis, 2, 1);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(970, 209);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// BTAddDevis
			// 
			this.BTAddDevis.AutoSize = true;
			this.BTAddDevis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BTAddDevis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTAddDevis.Location = new System.Drawing.Point(3, 3);
			this.BTAddDevis.Name = "BTAddDevis";
			this.BTAddDevis.Size = new System.Drawing.Size(328, 23);
			this.BTAddDevis.TabIndex = 0;
			this.BTAddDevis.Text = "(+) Devis";
			this.BTAddDevis.UseVisualStyleBackColor = true;
			this.BTAddDevis.Click += new System.EventHandler(this.BTAddDevis_Click);
			// 
			// BTAddAdrChantier
			// 
			this.BTAddAdrChantier.AutoSize = true;
			this.BTAddAdrChantier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BTAddAdrChantier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTAddAdrChantier.Location = new System.Drawing.Point(637, 3);
			this.BTAddAdrChantier.Name = "BTAddAdrChantier";
			this.BTAddAdrChantier.Size = new System.Drawing.Size(330, 23);
			this.BTAddAdrChantier.TabIndex = 6;
			this.BTAddAdrChantier.Text = "(+) Adresse de Chantier";
			this.BTAddAdrChantier.UseVisualStyleBackColor = true;
			this.BTAddAdrChantier.Click += new System.EventHandler(this.BTAddAdrChantier_Click);
			// 
			// DGVCAddrChantier
			// 
			this.DGVCAddrChantier.AllowUserToAddRows = false;
			this.DGVCAddrChantier.AllowUserToDeleteRows = false;
			this.DGVCAddrChantier.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.DGVCAddrChantier.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.DGVCAddrChantier.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.DGVCAddrChantier.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			this.DGVCAddrChantier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGVCAddrChantier.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DGVCAddrChantier.Location = new System.Drawing.Point(637, 32);
			this.DGVCAddrChantier.MultiSelect = false;
			this.DGVCAddrChantier.Name = "DGVCAddrChantier";
			this.DGVCAddrChantier.ReadOnly = true;
			this.DGVCAddrChantier.RowHeadersVisible = false;
			this.DGVCAddrChantier.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.DGVCAddrChantier.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.DGVCAddrChantier.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.DGVCAddrChantier.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DGVCAddrChantier.Size = new System.Drawing.Size(330, 180);
			this.DGVCAddrChantier.TabIndex = 8;
			// 
			// DGVListObjDevis
			// 
			this.DGVListObjDevis.AllowUserToAddRows = false;
			this.DGVListObjDevis.AllowUserToDeleteRows = false;
			this.DGVListObjDevis.AllowUserToResizeRows = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.DGVListObjDevis.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.DGVListObjDevis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.DGVListObjDevis.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			this.DGVListObjDevis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGVListObjDevis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DGVListObjDevis.Location = new System.Drawing.Point(3, 32);
			this.DGVListObjDevis.MultiSelect = false;
			this.DGVListObjDevis.Name = "DGVListObjDevis";
			this.DGVListObjDevis.ReadOnly = true;
			this.DGVListObjDevis.RowHeadersVisible = false;
			this.DGVListObjDevis.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.DGVListObjDevis.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.DGVListObjDevis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.DGVListObjDevis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DGVListObjDevis.Size = new System.Drawing.Size(328, 180);
			this.DGVListObjDevis.TabIndex = 5;
			// 
			// DGVListObjFacture
			// 
			this.DGVListObjFacture.AllowUserToAddRows = false;
			this.DGVListObjFacture.AllowUserToDeleteRows = false;
			this.DGVListObjFacture.AllowUserToResizeRows = false;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.Silver;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.DGVListObjFacture.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
			this.DGVListObjFacture.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.DGVListObjFacture.BackgroundColor = System.Drawing.SystemColors.ControlDark;
			this.DGVListObjFacture.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tableLayoutPanel2.SetColumnSpan(this.DGVListObjFacture, 2);
			this.DGVListObjFacture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.DGVListObjFacture.Location = new System.Drawing.Point(337, 32);
			this.DGVListObjFacture.MultiSelect = false;
			this.DGVListObjFacture.Name = "DGVListObjFacture";
			this.DGVListObjFacture.ReadOnly = true;
			this.DGVListObjFacture.RowHeadersVisible = false;
			this.DGVListObjFacture.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
			this.DGVListObjFacture.RowsDefaultCellStyle = dataGridViewCellStyle6;
			this.DGVListObjFacture.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.DGVListObjFacture.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.DGVListObjFacture.Size = new System.Drawing.Size(294, 180);
			this.DGVListObjFacture.TabIndex = 3;
			// 
			// BTAddFacture
			// 
			this.BTAddFacture.AutoSize = true;
			this.BTAddFacture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BTAddFacture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTAddFacture.Location = new System.Drawing.Point(337, 3);
			this.BTAddFacture.Name = "BTAddFacture";
			this.BTAddFacture.Size = new System.Drawing.Size(144, 23);
			this.BTAddFacture.TabIndex = 4;
			this.BTAddFacture.Text = "(+) Facture";
			this.BTAddFacture.UseVisualStyleBackColor = true;
			this.BTAddFacture.Click += new System.EventHandler(this.BTAddFacture_Click);
			// 
			// BTAddFactureWithoutDevis
			// 
			this.BTAddFactureWithoutDevis.AutoSize = true;
			this.BTAddFactureWithoutDevis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BTAddFactureWithoutDevis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BTAddFactureWithoutDevis.Location = new System.Drawing.Point(487, 3);
			this.BTAddFactureWithoutDevis.Name = "BTAddFactureWithoutDevis";
			this.BTAddFactureWithoutDevis.Size = new System.Drawing.Size(144, 23);
			this.BTAddFactureWithoutDevis.TabIndex = 4;
			this.BTAddFactureWithoutDevis.Text = "(+) Facture sans Devis";
			this.BTAddFactureWithoutDevis.UseVisualStyleBackColor = true;
			this.BTAddFactureWithoutDevis.Click += new System.EventHandler(this.BTAddFactureWithoutDevis_Click);
			// 
			// FrmFicheFournisseur
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(972, 491);
			this.Controls.Add(this.SCBackground);
			this.Controls.Add(this.toolStrip1);
			this.Name = "FrmFicheFournisseur";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Fiche Fournisseur";
			this.Load += new System.EventHandler(this.FrmFicheFournisseur_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.SCBackground.Panel1.ResumeLayout(false);
			this.SCBackground.Panel1.PerformLayout();
			this.SCBackground.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SCBackground)).EndInit();
			this.SCBackground.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGVCAddrChantier)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DGVListObjDevis)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DGVListObjFacture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton TSBPrintListing;
		private System.Windows.Forms.ToolStripButton TSBExcel;
		private System.Windows.Forms.ToolStripButton TSBPrintExcel;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton TSBMailXLS;
		private System.Windows.Forms.ToolStripButton TSBMailTXT;
		private System.Windows.Forms.ToolStripButton TSBPrint;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton TSBClose;
		private System.Windows.Forms.SplitContainer SCBackground;
		private System.Windows.Forms.TableLayoutPanel TLPData;
		private System.Windows.Forms.Button BTAddDevis;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.DataGridView DGVListObjFacture;
		private System.Windows.Forms.ToolStripButton TSBSave;
		private System.Windows.Forms.ToolStripButton TSBDelete;
		private System.Windows.Forms.DataGridView DGVListObjDevis;
		private System.Windows.Forms.Button BTAddFacture;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton TSBCancel;
		private System.Windows.Forms.Button BTAddAdrChantier;
		private System.Windows.Forms.DataGridView DGVCAddrChantier;
		private System.Windows.Forms.ToolStripButton TSMMap;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.Button BTAddFactureWithoutDevis;
	}
}
