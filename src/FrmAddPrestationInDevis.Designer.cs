namespace ValvoTo
{
    partial class FrmAddPrestationInDevis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAddPrestationInDevis));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.BTClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.BTSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBListingPrest = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBNewMO = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBNewMAT = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBNewLoc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBPresUniq = new System.Windows.Forms.ToolStripButton();
            this.TLPAddPrest = new System.Windows.Forms.TableLayoutPanel();
            this.DGVListObj = new System.Windows.Forms.DataGridView();
            this.myCBTVA = new myComboBox();
            this.myLabel5 = new myLabel();
            this.myLabel2 = new myLabel();
            this.NumPCReduc = new myNumUpDown();
            this.TBSearch = new myTextBox();
            this.myLabel1 = new myLabel();
            this.myLabel4 = new myLabel();
            this.NumPrix = new myNumUpDown();
            this.myLabel3 = new myLabel();
            this.NumNombre = new myNumUpDown();
            this.CBKPrixVisibleDevis = new myCheckBox();
            this.CBKLibVisibleDevis = new myCheckBox();
            this.TBNomPrestation = new myTextBox();
            this.myLabel6 = new myLabel();
            this.CBUnites = new myComboBox();
            this.LBLUnite = new myLabel();
            this.toolStrip1.SuspendLayout();
            this.TLPAddPrest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReduc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPrix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumNombre)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBAdd,
            this.toolStripSeparator5,
            this.BTClose,
            this.toolStripSeparator1,
            this.BTSave,
            this.toolStripSeparator2,
            this.TSBCancel,
            this.toolStripSeparator3,
            this.TSBListingPrest,
            this.toolStripSeparator8,
            this.TSBNewMO,
            this.toolStripSeparator4,
            this.TSBNewMAT,
            this.toolStripSeparator6,
            this.TSBNewLoc,
            this.toolStripSeparator7,
            this.TSBPresUniq});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(940, 38);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBAdd
            // 
            this.TSBAdd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBAdd.Image = ((System.Drawing.Image)(resources.GetObject("TSBAdd.Image")));
            this.TSBAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBAdd.Name = "TSBAdd";
            this.TSBAdd.Size = new System.Drawing.Size(53, 35);
            this.TSBAdd.Text = "Ajouter";
            this.TSBAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBAdd.Click += new System.EventHandler(this.TSBAdd_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
            // 
            // BTClose
            // 
            this.BTClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTClose.Image = ((System.Drawing.Image)(resources.GetObject("BTClose.Image")));
            this.BTClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(112, 35);
            this.BTClose.Text = "Ajouter et Fermer";
            this.BTClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // BTSave
            // 
            this.BTSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.TSBCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBCancel.Image = ((System.Drawing.Image)(resources.GetObject("TSBCancel.Image")));
            this.TSBCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBCancel.Name = "TSBCancel";
            this.TSBCancel.Size = new System.Drawing.Size(52, 35);
            this.TSBCancel.Text = "Fermer";
            this.TSBCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBCancel.Click += new System.EventHandler(this.TSBCancel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBListingPrest
            // 
            this.TSBListingPrest.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBListingPrest.Image = ((System.Drawing.Image)(resources.GetObject("TSBListingPrest.Image")));
            this.TSBListingPrest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBListingPrest.Name = "TSBListingPrest";
            this.TSBListingPrest.Size = new System.Drawing.Size(47, 35);
            this.TSBListingPrest.Text = "Listing";
            this.TSBListingPrest.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBListingPrest.Click += new System.EventHandler(this.TSBListingPrest_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBNewMO
            // 
            this.TSBNewMO.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBNewMO.Image = ((System.Drawing.Image)(resources.GetObject("TSBNewMO.Image")));
            this.TSBNewMO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBNewMO.Name = "TSBNewMO";
            this.TSBNewMO.Size = new System.Drawing.Size(147, 35);
            this.TSBNewMO.Text = "Nouveau Main D'oeuvre";
            this.TSBNewMO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBNewMO.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBNewMO.Click += new System.EventHandler(this.TSBNewMO_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBNewMAT
            // 
            this.TSBNewMAT.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBNewMAT.Image = ((System.Drawing.Image)(resources.GetObject("TSBNewMAT.Image")));
            this.TSBNewMAT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBNewMAT.Name = "TSBNewMAT";
            this.TSBNewMAT.Size = new System.Drawing.Size(114, 35);
            this.TSBNewMAT.Text = "Nouveau Matériau";
            this.TSBNewMAT.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBNewMAT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBNewMAT.Click += new System.EventHandler(this.TSBNewMAT_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBNewLoc
            // 
            this.TSBNewLoc.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBNewLoc.Image = ((System.Drawing.Image)(resources.GetObject("TSBNewLoc.Image")));
            this.TSBNewLoc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBNewLoc.Name = "TSBNewLoc";
            this.TSBNewLoc.Size = new System.Drawing.Size(111, 35);
            this.TSBNewLoc.Text = "Nouveau Location";
            this.TSBNewLoc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBNewLoc.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBNewLoc.Click += new System.EventHandler(this.TSBNewLoc_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBPresUniq
            // 
            this.TSBPresUniq.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBPresUniq.Image = ((System.Drawing.Image)(resources.GetObject("TSBPresUniq.Image")));
            this.TSBPresUniq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPresUniq.Name = "TSBPresUniq";
            this.TSBPresUniq.Size = new System.Drawing.Size(111, 35);
            this.TSBPresUniq.Text = "Prestation Unique";
            this.TSBPresUniq.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBPresUniq.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBPresUniq.Click += new System.EventHandler(this.TSBPresUniq_Click);
            // 
            // TLPAddPrest
            // 
            this.TLPAddPrest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPAddPrest.ColumnCount = 2;
            this.TLPAddPrest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.80851F));
            this.TLPAddPrest.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 78.19149F));
            this.TLPAddPrest.Controls.Add(this.DGVListObj, 0, 9);
            this.TLPAddPrest.Controls.Add(this.myCBTVA, 1, 5);
            this.TLPAddPrest.Controls.Add(this.myLabel5, 0, 5);
            this.TLPAddPrest.Controls.Add(this.myLabel2, 0, 4);
            this.TLPAddPrest.Controls.Add(this.NumPCReduc, 1, 4);
            this.TLPAddPrest.Controls.Add(this.TBSearch, 1, 0);
            this.TLPAddPrest.Controls.Add(this.myLabel1, 0, 0);
            this.TLPAddPrest.Controls.Add(this.myLabel4, 0, 2);
            this.TLPAddPrest.Controls.Add(this.NumPrix, 1, 2);
            this.TLPAddPrest.Controls.Add(this.myLabel3, 0, 3);
            this.TLPAddPrest.Controls.Add(this.NumNombre, 1, 3);
            this.TLPAddPrest.Controls.Add(this.CBKPrixVisibleDevis, 1, 6);
            this.TLPAddPrest.Controls.Add(this.CBKLibVisibleDevis, 1, 7);
            this.TLPAddPrest.Controls.Add(this.TBNomPrestation, 1, 1);
            this.TLPAddPrest.Controls.Add(this.myLabel6, 0, 1);
            this.TLPAddPrest.Controls.Add(this.CBUnites, 1, 8);
            this.TLPAddPrest.Controls.Add(this.LBLUnite, 0, 8);
            this.TLPAddPrest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPAddPrest.Location = new System.Drawing.Point(0, 38);
            this.TLPAddPrest.Name = "TLPAddPrest";
            this.TLPAddPrest.RowCount = 10;
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPAddPrest.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLPAddPrest.Size = new System.Drawing.Size(940, 619);
            this.TLPAddPrest.TabIndex = 0;
            // 
            // DGVListObj
            // 
            this.DGVListObj.AllowUserToAddRows = false;
            this.DGVListObj.AllowUserToDeleteRows = false;
            this.DGVListObj.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVListObj.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVListObj.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.DGVListObj.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.TLPAddPrest.SetColumnSpan(this.DGVListObj, 2);
            this.DGVListObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVListObj.Location = new System.Drawing.Point(3, 273);
            this.DGVListObj.MultiSelect = false;
            this.DGVListObj.Name = "DGVListObj";
            this.DGVListObj.ReadOnly = true;
            this.DGVListObj.RowHeadersVisible = false;
            this.DGVListObj.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObj.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGVListObj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObj.Size = new System.Drawing.Size(934, 343);
            this.DGVListObj.TabIndex = 5;
            // 
            // myCBTVA
            // 
            this.myCBTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myCBTVA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.myCBTVA.FormattingEnabled = true;
            this.myCBTVA.Location = new System.Drawing.Point(207, 153);
            this.myCBTVA.Name = "myCBTVA";
            this.myCBTVA.Size = new System.Drawing.Size(730, 21);
            this.myCBTVA.TabIndex = 5;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel5.Location = new System.Drawing.Point(3, 150);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(198, 30);
            this.myLabel5.TabIndex = 10;
            this.myLabel5.Text = "TVA à appliquer";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel2.Location = new System.Drawing.Point(3, 120);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(198, 30);
            this.myLabel2.TabIndex = 9;
            this.myLabel2.Text = "Réduction (%)";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumPCReduc
            // 
            this.NumPCReduc.DecimalPlaces = 2;
            this.NumPCReduc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPCReduc.Location = new System.Drawing.Point(207, 123);
            this.NumPCReduc.Name = "NumPCReduc";
            this.NumPCReduc.Size = new System.Drawing.Size(730, 20);
            this.NumPCReduc.TabIndex = 4;
            // 
            // TBSearch
            // 
            this.TBSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBSearch.Location = new System.Drawing.Point(207, 3);
            this.TBSearch.Name = "TBSearch";
            this.TBSearch.Size = new System.Drawing.Size(730, 20);
            this.TBSearch.TabIndex = 0;
            this.TBSearch.TextChanged += new System.EventHandler(this.TBSearch_TextChanged);
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel1.Location = new System.Drawing.Point(3, 0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(198, 30);
            this.myLabel1.TabIndex = 6;
            this.myLabel1.Text = "Rechercher";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel4.Location = new System.Drawing.Point(3, 60);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(198, 30);
            this.myLabel4.TabIndex = 10;
            this.myLabel4.Text = "Prix Unitaire / Prix de vente (€)";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumPrix
            // 
            this.NumPrix.DecimalPlaces = 2;
            this.NumPrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPrix.Location = new System.Drawing.Point(207, 63);
            this.NumPrix.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.NumPrix.Minimum = new decimal(new int[] {
            99999999,
            0,
            0,
            -2147483648});
            this.NumPrix.Name = "NumPrix";
            this.NumPrix.Size = new System.Drawing.Size(730, 20);
            this.NumPrix.TabIndex = 2;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel3.Location = new System.Drawing.Point(3, 90);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(198, 30);
            this.myLabel3.TabIndex = 9;
            this.myLabel3.Text = "Nombre";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NumNombre
            // 
            this.NumNombre.DecimalPlaces = 2;
            this.NumNombre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumNombre.Location = new System.Drawing.Point(207, 93);
            this.NumNombre.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.NumNombre.Name = "NumNombre";
            this.NumNombre.Size = new System.Drawing.Size(730, 20);
            this.NumNombre.TabIndex = 3;
            // 
            // CBKPrixVisibleDevis
            // 
            this.CBKPrixVisibleDevis.AutoSize = true;
            this.CBKPrixVisibleDevis.Checked = true;
            this.CBKPrixVisibleDevis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBKPrixVisibleDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBKPrixVisibleDevis.Location = new System.Drawing.Point(207, 183);
            this.CBKPrixVisibleDevis.Name = "CBKPrixVisibleDevis";
            this.CBKPrixVisibleDevis.Size = new System.Drawing.Size(730, 24);
            this.CBKPrixVisibleDevis.TabIndex = 6;
            this.CBKPrixVisibleDevis.Text = "Prix Visible sur devis";
            this.CBKPrixVisibleDevis.UseVisualStyleBackColor = true;
            // 
            // CBKLibVisibleDevis
            // 
            this.CBKLibVisibleDevis.AutoSize = true;
            this.CBKLibVisibleDevis.Checked = true;
            this.CBKLibVisibleDevis.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CBKLibVisibleDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBKLibVisibleDevis.Location = new System.Drawing.Point(207, 213);
            this.CBKLibVisibleDevis.Name = "CBKLibVisibleDevis";
            this.CBKLibVisibleDevis.Size = new System.Drawing.Size(730, 24);
            this.CBKLibVisibleDevis.TabIndex = 7;
            this.CBKLibVisibleDevis.Text = "Libellé Visible sur devis";
            this.CBKLibVisibleDevis.UseVisualStyleBackColor = true;
            // 
            // TBNomPrestation
            // 
            this.TBNomPrestation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBNomPrestation.Location = new System.Drawing.Point(207, 33);
            this.TBNomPrestation.Name = "TBNomPrestation";
            this.TBNomPrestation.ReadOnly = true;
            this.TBNomPrestation.Size = new System.Drawing.Size(730, 20);
            this.TBNomPrestation.TabIndex = 1;
            // 
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel6.Location = new System.Drawing.Point(3, 30);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Size = new System.Drawing.Size(198, 30);
            this.myLabel6.TabIndex = 14;
            this.myLabel6.Text = "Prestation";
            this.myLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBUnites
            // 
            this.CBUnites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBUnites.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBUnites.FormattingEnabled = true;
            this.CBUnites.Location = new System.Drawing.Point(207, 243);
            this.CBUnites.Name = "CBUnites";
            this.CBUnites.Size = new System.Drawing.Size(730, 21);
            this.CBUnites.TabIndex = 15;
            this.CBUnites.Visible = false;
            // 
            // LBLUnite
            // 
            this.LBLUnite.AutoSize = true;
            this.LBLUnite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLUnite.Location = new System.Drawing.Point(3, 240);
            this.LBLUnite.Name = "LBLUnite";
            this.LBLUnite.Size = new System.Drawing.Size(198, 30);
            this.LBLUnite.TabIndex = 16;
            this.LBLUnite.Text = "Unités";
            this.LBLUnite.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBLUnite.Visible = false;
            // 
            // FrmAddPrestationInDevis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 657);
            this.ControlBox = false;
            this.Controls.Add(this.TLPAddPrest);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmAddPrestationInDevis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Ajouter Prestation";
            this.Load += new System.EventHandler(this.FrmAddPrestationInDevis_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.TLPAddPrest.ResumeLayout(false);
            this.TLPAddPrest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReduc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPrix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumNombre)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel TLPAddPrest;
        private System.Windows.Forms.ToolStripButton TSBCancel;
        private System.Windows.Forms.ToolStripButton TSBAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private myLabel myLabel1;
        private myTextBox TBSearch;
        private myLabel myLabel4;
        private myLabel myLabel2;
        private myLabel myLabel3;
        private System.Windows.Forms.ToolStripButton BTClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton BTSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private myLabel myLabel5;
        private myComboBox myCBTVA;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton TSBNewMO;
        private System.Windows.Forms.ToolStripButton TSBNewMAT;
        private myNumUpDown NumNombre;
        private myNumUpDown NumPCReduc;
        private myNumUpDown NumPrix;
        private myCheckBox CBKLibVisibleDevis;
        private myCheckBox CBKPrixVisibleDevis;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton TSBNewLoc;
        private System.Windows.Forms.DataGridView DGVListObj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton TSBPresUniq;
        private myTextBox TBNomPrestation;
        private myLabel myLabel6;
        private myComboBox CBUnites;
        private myLabel LBLUnite;
        private System.Windows.Forms.ToolStripButton TSBListingPrest;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}
