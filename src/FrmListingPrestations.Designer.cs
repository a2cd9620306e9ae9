namespace ValvoTo
{
    partial class FrmListingPrestations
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListingPrestations));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrintListing = new System.Windows.Forms.ToolStripButton();
            this.TSBExcel = new System.Windows.Forms.ToolStripButton();
            this.TSBPrintExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.BTAddMat = new System.Windows.Forms.ToolStripButton();
            this.TSBAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.ajouterMatériauxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajouterMainDoeuvreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ajouterLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BTAddMO = new System.Windows.Forms.ToolStripButton();
            this.TSBAddLoc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBTypeListing = new System.Windows.Forms.ToolStripDropDownButton();
            this.BTMat = new System.Windows.Forms.ToolStripMenuItem();
            this.mainDoeuvreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.locationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBSearch = new System.Windows.Forms.ToolStripTextBox();
            this.DGVListObj = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBPrintListing,
            this.TSBExcel,
            this.TSBPrintExcel,
            this.toolStripSeparator2,
            this.BTAddMat,
            this.TSBAdd,
            this.BTAddMO,
            this.TSBAddLoc,
            this.toolStripSeparator3,
            this.TSBTypeListing,
            this.toolStripSeparator4,
            this.TSBClose,
            this.toolStripSeparator1,
            this.TSBSearch});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(972, 38);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBPrintListing
            // 
            this.TSBPrintListing.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintListing.Image")));
            this.TSBPrintListing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrintListing.Name = "TSBPrintListing";
            this.TSBPrintListing.Size = new System.Drawing.Size(103, 35);
            this.TSBPrintListing.Text = "Imprimer Listing";
            this.TSBPrintListing.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBPrintListing.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBPrintListing.Click += new System.EventHandler(this.TSBPrintListing_Click);
            // 
            // TSBExcel
            // 
            this.TSBExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBExcel.Image")));
            this.TSBExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBExcel.Name = "TSBExcel";
            this.TSBExcel.Size = new System.Drawing.Size(40, 35);
            this.TSBExcel.Text = "Excel";
            this.TSBExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBExcel.Click += new System.EventHandler(this.TSBExcel_Click);
            // 
            // TSBPrintExcel
            // 
            this.TSBPrintExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintExcel.Image")));
            this.TSBPrintExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrintExcel.Name = "TSBPrintExcel";
            this.TSBPrintExcel.Size = new System.Drawing.Size(104, 35);
            this.TSBPrintExcel.Text = "Imprimer (Excel)";
            this.TSBPrintExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBPrintExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBPrintExcel.Visible = false;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // BTAddMat
            // 
            this.BTAddMat.Image = ((System.Drawing.Image)(resources.GetObject("BTAddMat.Image")));
            this.BTAddMat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTAddMat.Name = "BTAddMat";
            this.BTAddMat.Size = new System.Drawing.Size(113, 35);
            this.BTAddMat.Text = "Ajouter Matériaux";
            this.BTAddMat.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTAddMat.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.BTAddMat.Visible = false;
            this.BTAddMat.Click += new System.EventHandler(this.BTAddMat_Click);
            // 
            // TSBAdd
            // 
            this.TSBAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ajouterMatériauxToolStripMenuItem,
            this.ajouterMainDoeuvreToolStripMenuItem,
            this.ajouterLocationToolStripMenuItem});
            this.TSBAdd.Image = ((System.Drawing.Image)(resources.GetObject("TSBAdd.Image")));
            this.TSBAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBAdd.Name = "TSBAdd";
            this.TSBAdd.Size = new System.Drawing.Size(122, 35);
            this.TSBAdd.Text = "Ajouter Prestation";
            this.TSBAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // ajouterMatériauxToolStripMenuItem
            // 
            this.ajouterMatériauxToolStripMenuItem.Name = "ajouterMatériauxToolStripMenuItem";
            this.ajouterMatériauxToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ajouterMatériauxToolStripMenuItem.Text = "Ajouter Matériaux";
            this.ajouterMatériauxToolStripMenuItem.Click += new System.EventHandler(this.ajouterMatériauxToolStripMenuItem_Click);
            // 
            // ajouterMainDoeuvreToolStripMenuItem
            // 
            this.ajouterMainDoeuvreToolStripMenuItem.Name = "ajouterMainDoeuvreToolStripMenuItem";
            this.ajouterMainDoeuvreToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ajouterMainDoeuvreToolStripMenuItem.Text = "Ajouter Main d'oeuvre";
            this.ajouterMainDoeuvreToolStripMenuItem.Click += new System.EventHandler(this.ajouterMainDoeuvreToolStripMenuItem_Click);
            // 
            // ajouterLocationToolStripMenuItem
            // 
            this.ajouterLocationToolStripMenuItem.Name = "ajouterLocationToolStripMenuItem";
            this.ajouterLocationToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.ajouterLocationToolStripMenuItem.Text = "Ajouter Location";
            this.ajouterLocationToolStripMenuItem.Click += new System.EventHandler(this.ajouterLocationToolStripMenuItem_Click);
            // 
            // BTAddMO
            // 
            this.BTAddMO.Image = ((System.Drawing.Image)(resources.GetObject("BTAddMO.Image")));
            this.BTAddMO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BTAddMO.Name = "BTAddMO";
            this.BTAddMO.Size = new System.Drawing.Size(141, 35);
            this.BTAddMO.Text = "Ajouter Main D'Oeuvre";
            this.BTAddMO.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.BTAddMO.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.BTAddMO.Visible = false;
            this.BTAddMO.Click += new System.EventHandler(this.BTAddMO_Click);
            // 
            // TSBAddLoc
            // 
            this.TSBAddLoc.Image = ((System.Drawing.Image)(resources.GetObject("TSBAddLoc.Image")));
            this.TSBAddLoc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBAddLoc.Name = "TSBAddLoc";
            this.TSBAddLoc.Size = new System.Drawing.Size(103, 35);
            this.TSBAddLoc.Text = "Ajouter Location";
            this.TSBAddLoc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBAddLoc.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBAddLoc.Visible = false;
            this.TSBAddLoc.Click += new System.EventHandler(this.TSBAddLoc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBTypeListing
            // 
            this.TSBTypeListing.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BTMat,
            this.mainDoeuvreToolStripMenuItem,
            this.locationsToolStripMenuItem});
            this.TSBTypeListing.Image = ((System.Drawing.Image)(resources.GetObject("TSBTypeListing.Image")));
            this.TSBTypeListing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBTypeListing.Name = "TSBTypeListing";
            this.TSBTypeListing.Size = new System.Drawing.Size(56, 35);
            this.TSBTypeListing.Text = "Listing";
            this.TSBTypeListing.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBTypeListing.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // BTMat
            // 
            this.BTMat.Name = "BTMat";
            this.BTMat.Size = new System.Drawing.Size(155, 22);
            this.BTMat.Text = "Matériaux";
            this.BTMat.Click += new System.EventHandler(this.BTMat_Click);
            // 
            // mainDoeuvreToolStripMenuItem
            // 
            this.mainDoeuvreToolStripMenuItem.Name = "mainDoeuvreToolStripMenuItem";
            this.mainDoeuvreToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.mainDoeuvreToolStripMenuItem.Text = "Main d'oeuvre";
            this.mainDoeuvreToolStripMenuItem.Click += new System.EventHandler(this.rappelsEnvoyésToolStripMenuItem_Click);
            // 
            // locationsToolStripMenuItem
            // 
            this.locationsToolStripMenuItem.Name = "locationsToolStripMenuItem";
            this.locationsToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.locationsToolStripMenuItem.Text = "Locations";
            this.locationsToolStripMenuItem.Click += new System.EventHandler(this.locationsToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBClose
            // 
            this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(52, 35);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBSearch
            // 
            this.TSBSearch.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBSearch.Name = "TSBSearch";
            this.TSBSearch.Size = new System.Drawing.Size(100, 38);
            this.TSBSearch.Text = "Recherche";
            this.TSBSearch.Click += new System.EventHandler(this.TSBSearch_Click);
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
            this.DGVListObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVListObj.Location = new System.Drawing.Point(0, 38);
            this.DGVListObj.MultiSelect = false;
            this.DGVListObj.Name = "DGVListObj";
            this.DGVListObj.ReadOnly = true;
            this.DGVListObj.RowHeadersVisible = false;
            this.DGVListObj.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObj.Size = new System.Drawing.Size(972, 453);
            this.DGVListObj.TabIndex = 3;
            // 
            // FrmListingPrestations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 491);
            this.Controls.Add(this.DGVListObj);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmListingPrestations";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Listing Prestations";
            this.Load += new System.EventHandler(this.FrmFicheRappel_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBPrintListing;
        private System.Windows.Forms.ToolStripButton TSBExcel;
        private System.Windows.Forms.ToolStripButton TSBPrintExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.DataGridView DGVListObj;
        private System.Windows.Forms.ToolStripDropDownButton TSBTypeListing;
        private System.Windows.Forms.ToolStripMenuItem BTMat;
        private System.Windows.Forms.ToolStripMenuItem mainDoeuvreToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton BTAddMat;
        private System.Windows.Forms.ToolStripButton BTAddMO;
        private System.Windows.Forms.ToolStripMenuItem locationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton TSBAddLoc;
        private System.Windows.Forms.ToolStripDropDownButton TSBAdd;
        private System.Windows.Forms.ToolStripMenuItem ajouterMatériauxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ajouterMainDoeuvreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ajouterLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox TSBSearch;
    }
}
