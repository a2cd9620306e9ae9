namespace ValvoTo
{
    partial class FrmFicheRappelFacture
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFicheRappelFacture));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrintListing = new System.Windows.Forms.ToolStripButton();
            this.TSBExcel = new System.Windows.Forms.ToolStripButton();
            this.TSBPrintExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBMailXLS = new System.Windows.Forms.ToolStripButton();
            this.TSBMailTXT = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBRappelMail = new System.Windows.Forms.ToolStripButton();
            this.TSBRappelCourrier = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBTypeRappel = new System.Windows.Forms.ToolStripDropDownButton();
            this.rappelsActifsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rappelActifsNonEnvoyésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rappelsEnvoyésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rappelsFactures15JoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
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
            this.TSBMailXLS,
            this.TSBMailTXT,
            this.toolStripSeparator3,
            this.TSBRappelMail,
            this.TSBRappelCourrier,
            this.toolStripSeparator1,
            this.TSBTypeRappel,
            this.toolStripSeparator4,
            this.TSBClose});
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
            this.TSBPrintListing.Visible = false;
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
            // TSBMailXLS
            // 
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
            this.TSBMailTXT.Image = ((System.Drawing.Image)(resources.GetObject("TSBMailTXT.Image")));
            this.TSBMailTXT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBMailTXT.Name = "TSBMailTXT";
            this.TSBMailTXT.Size = new System.Drawing.Size(59, 35);
            this.TSBMailTXT.Text = "Mail(txt)";
            this.TSBMailTXT.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBMailTXT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBMailTXT.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBRappelMail
            // 
            this.TSBRappelMail.Image = ((System.Drawing.Image)(resources.GetObject("TSBRappelMail.Image")));
            this.TSBRappelMail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBRappelMail.Name = "TSBRappelMail";
            this.TSBRappelMail.Size = new System.Drawing.Size(149, 35);
            this.TSBRappelMail.Text = "Envoyer les rappels MAIL";
            this.TSBRappelMail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBRappelMail.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBRappelMail.Click += new System.EventHandler(this.TSBRappelMail_Click);
            // 
            // TSBRappelCourrier
            // 
            this.TSBRappelCourrier.Image = ((System.Drawing.Image)(resources.GetObject("TSBRappelCourrier.Image")));
            this.TSBRappelCourrier.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBRappelCourrier.Name = "TSBRappelCourrier";
            this.TSBRappelCourrier.Size = new System.Drawing.Size(187, 35);
            this.TSBRappelCourrier.Text = "Imprimer les rappels COURRIER";
            this.TSBRappelCourrier.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBRappelCourrier.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBRappelCourrier.Click += new System.EventHandler(this.TSBRappelCourrier_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBTypeRappel
            // 
            this.TSBTypeRappel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rappelsActifsToolStripMenuItem,
            this.rappelActifsNonEnvoyésToolStripMenuItem,
            this.rappelsEnvoyésToolStripMenuItem,
            this.rappelsFactures15JoursToolStripMenuItem});
            this.TSBTypeRappel.Image = ((System.Drawing.Image)(resources.GetObject("TSBTypeRappel.Image")));
            this.TSBTypeRappel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBTypeRappel.Name = "TSBTypeRappel";
            this.TSBTypeRappel.Size = new System.Drawing.Size(109, 35);
            this.TSBTypeRappel.Text = "Type de Rappels";
            this.TSBTypeRappel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBTypeRappel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // rappelsActifsToolStripMenuItem
            // 
            this.rappelsActifsToolStripMenuItem.Name = "rappelsActifsToolStripMenuItem";
            this.rappelsActifsToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.rappelsActifsToolStripMenuItem.Text = "Rappels";
            this.rappelsActifsToolStripMenuItem.Click += new System.EventHandler(this.rappelsActifsToolStripMenuItem_Click);
            // 
            // rappelActifsNonEnvoyésToolStripMenuItem
            // 
            this.rappelActifsNonEnvoyésToolStripMenuItem.Name = "rappelActifsNonEnvoyésToolStripMenuItem";
            this.rappelActifsNonEnvoyésToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.rappelActifsNonEnvoyésToolStripMenuItem.Text = "Rappel non envoyés";
            this.rappelActifsNonEnvoyésToolStripMenuItem.Click += new System.EventHandler(this.rappelActifsNonEnvoyésToolStripMenuItem_Click);
            // 
            // rappelsEnvoyésToolStripMenuItem
            // 
            this.rappelsEnvoyésToolStripMenuItem.Name = "rappelsEnvoyésToolStripMenuItem";
            this.rappelsEnvoyésToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.rappelsEnvoyésToolStripMenuItem.Text = "Rappels Envoyés";
            this.rappelsEnvoyésToolStripMenuItem.Click += new System.EventHandler(this.rappelsEnvoyésToolStripMenuItem_Click);
            // 
            // rappelsFactures15JoursToolStripMenuItem
            // 
            this.rappelsFactures15JoursToolStripMenuItem.Name = "rappelsFactures15JoursToolStripMenuItem";
            this.rappelsFactures15JoursToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.rappelsFactures15JoursToolStripMenuItem.Text = "Rappels Factures > 15 jours";
            this.rappelsFactures15JoursToolStripMenuItem.Click += new System.EventHandler(this.rappelsFactures15JoursToolStripMenuItem_Click);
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
            // FrmFicheRappelFacture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 491);
            this.Controls.Add(this.DGVListObj);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFicheRappelFacture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rappels";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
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
        private System.Windows.Forms.ToolStripButton TSBMailXLS;
        private System.Windows.Forms.ToolStripButton TSBMailTXT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.DataGridView DGVListObj;
        private System.Windows.Forms.ToolStripButton TSBRappelMail;
        private System.Windows.Forms.ToolStripButton TSBRappelCourrier;
        private System.Windows.Forms.ToolStripDropDownButton TSBTypeRappel;
        private System.Windows.Forms.ToolStripMenuItem rappelsActifsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rappelActifsNonEnvoyésToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rappelsEnvoyésToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem rappelsFactures15JoursToolStripMenuItem;
    }
}
