namespace ValvoTo
{
	public partial class FrmListingDevis : System.Windows.Forms.Form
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValvoTo.FrmListingDevis));
            this.PanelBack = new System.Windows.Forms.Panel();
            this.SPLITCont = new System.Windows.Forms.SplitContainer();
            this.TLPData = new System.Windows.Forms.TableLayoutPanel();
            this.DGVListObj = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBListings = new System.Windows.Forms.ToolStripDropDownButton();
            this.tousToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devisEnCoursAcceptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devisEnCoursDeCréationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devisAcceptésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devisTerminésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.devisNonAcceptésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.PanelBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLITCont)).BeginInit();
            this.SPLITCont.Panel1.SuspendLayout();
            this.SPLITCont.Panel2.SuspendLayout();
            this.SPLITCont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelBack
            // 
            this.PanelBack.Controls.Add(this.SPLITCont);
            this.PanelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBack.Location = new System.Drawing.Point(0, 38);
            this.PanelBack.Name = "PanelBack";
            this.PanelBack.Size = new System.Drawing.Size(1323, 480);
            this.PanelBack.TabIndex = 6;
            // 
            // SPLITCont
            // 
            this.SPLITCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLITCont.Location = new System.Drawing.Point(0, 0);
            this.SPLITCont.Name = "SPLITCont";
            this.SPLITCont.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLITCont.Panel1
            // 
            this.SPLITCont.Panel1.Controls.Add(this.TLPData);
            // 
            // SPLITCont.Panel2
            // 
            this.SPLITCont.Panel2.Controls.Add(this.DGVListObj);
            this.SPLITCont.Size = new System.Drawing.Size(1323, 480);
            this.SPLITCont.SplitterDistance = 74;
            this.SPLITCont.TabIndex = 2;
            // 
            // TLPData
            // 
            this.TLPData.AutoSize = true;
            this.TLPData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPData.ColumnCount = 2;
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.47134F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.52866F));
            this.TLPData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPData.Location = new System.Drawing.Point(0, 0);
            this.TLPData.Name = "TLPData";
            this.TLPData.RowCount = 3;
            this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPData.Size = new System.Drawing.Size(1323, 74);
            this.TLPData.TabIndex = 0;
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
            this.DGVListObj.Location = new System.Drawing.Point(0, 0);
            this.DGVListObj.MultiSelect = false;
            this.DGVListObj.Name = "DGVListObj";
            this.DGVListObj.ReadOnly = true;
            this.DGVListObj.RowHeadersVisible = false;
            this.DGVListObj.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObj.Size = new System.Drawing.Size(1323, 402);
            this.DGVListObj.TabIndex = 1;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator4,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripSeparator5,
            this.TSBSearch,
            this.toolStripSeparator6,
            this.TSBListings,
            this.toolStripSeparator1,
            this.toolStripButton8});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1323, 38);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(103, 35);
            this.toolStripButton1.Text = "Imprimer Listing";
            this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(119, 35);
            this.toolStripButton2.Text = "Exporter vers Excel";
            this.toolStripButton2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(104, 35);
            this.toolStripButton3.Text = "Imprimer (Excel)";
            this.toolStripButton3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton3.Visible = false;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(71, 35);
            this.toolStripButton4.Text = "Mail(Excel)";
            this.toolStripButton4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton4.Visible = false;
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(59, 35);
            this.toolStripButton5.Text = "Mail(txt)";
            this.toolStripButton5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton5.Visible = false;
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(96, 35);
            this.toolStripButton6.Text = "Imprimer Fiche";
            this.toolStripButton6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton6.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBSearch
            // 
            this.TSBSearch.Image = ((System.Drawing.Image)(resources.GetObject("TSBSearch.Image")));
            this.TSBSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBSearch.Name = "TSBSearch";
            this.TSBSearch.Size = new System.Drawing.Size(76, 35);
            this.TSBSearch.Text = "Rechercher";
            this.TSBSearch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBSearch.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBListings
            // 
            this.TSBListings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tousToolStripMenuItem,
            this.devisEnCoursAcceptToolStripMenuItem,
            this.devisEnCoursDeCréationToolStripMenuItem,
            this.devisAcceptésToolStripMenuItem,
            this.devisTerminésToolStripMenuItem,
            this.devisNonAcceptésToolStripMenuItem});
            this.TSBListings.Image = ((System.Drawing.Image)(resources.GetObject("TSBListings.Image")));
            this.TSBListings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBListings.Name = "TSBListings";
            this.TSBListings.Size = new System.Drawing.Size(61, 35);
            this.TSBListings.Text = "Listings";
            this.TSBListings.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // tousToolStripMenuItem
            // 
            this.tousToolStripMenuItem.Name = "tousToolStripMenuItem";
            this.tousToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.tousToolStripMenuItem.Text = "Devis";
            this.tousToolStripMenuItem.Click += new System.EventHandler(this.tousToolStripMenuItem_Click);
            // 
            // devisEnCoursAcceptToolStripMenuItem
            // 
            this.devisEnCoursAcceptToolStripMenuItem.Name = "devisEnCoursAcceptToolStripMenuItem";
            this.devisEnCoursAcceptToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.devisEnCoursAcceptToolStripMenuItem.Text = "Devis En Cours ou Acceptés";
            this.devisEnCoursAcceptToolStripMenuItem.Click += new System.EventHandler(this.devisEnCoursToolStripMenuItem_Click);
            // 
            // devisEnCoursDeCréationToolStripMenuItem
            // 
            this.devisEnCoursDeCréationToolStripMenuItem.Name = "devisEnCoursDeCréationToolStripMenuItem";
            this.devisEnCoursDeCréationToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.devisEnCoursDeCréationToolStripMenuItem.Text = "Devis En Cours de Création";
            this.devisEnCoursDeCréationToolStripMenuItem.Click += new System.EventHandler(this.devisEnCoursDeCréationToolStripMenuItem_Click);
            // 
            // devisAcceptésToolStripMenuItem
            // 
            this.devisAcceptésToolStripMenuItem.Name = "devisAcceptésToolStripMenuItem";
            this.devisAcceptésToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.devisAcceptésToolStripMenuItem.Text = "Devis Acceptés";
            this.devisAcceptésToolStripMenuItem.Click += new System.EventHandler(this.devisAcceptésToolStripMenuItem_Click);
            // 
            // devisTerminésToolStripMenuItem
            // 
            this.devisTerminésToolStripMenuItem.Name = "devisTerminésToolStripMenuItem";
            this.devisTerminésToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.devisTerminésToolStripMenuItem.Text = "Devis Terminés";
            this.devisTerminésToolStripMenuItem.Click += new System.EventHandler(this.devisTerminésToolStripMenuItem_Click);
            // 
            // devisNonAcceptésToolStripMenuItem
            // 
            this.devisNonAcceptésToolStripMenuItem.Name = "devisNonAcceptésToolStripMenuItem";
            this.devisNonAcceptésToolStripMenuItem.Size = new System.Drawing.Size(226, 22);
            this.devisNonAcceptésToolStripMenuItem.Text = "Devis Refusés";
            this.devisNonAcceptésToolStripMenuItem.Click += new System.EventHandler(this.devisNonAcceptésToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(52, 35);
            this.toolStripButton8.Text = "Fermer";
            this.toolStripButton8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // FrmListingDevis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1323, 518);
            this.Controls.Add(this.PanelBack);
            this.Controls.Add(this.toolStrip2);
            this.Name = "FrmListingDevis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Listing Devis";
            this.Load += new System.EventHandler(this.FrmListingDevis_Load);
            this.PanelBack.ResumeLayout(false);
            this.SPLITCont.Panel1.ResumeLayout(false);
            this.SPLITCont.Panel1.PerformLayout();
            this.SPLITCont.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLITCont)).EndInit();
            this.SPLITCont.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		private System.Windows.Forms.Panel PanelBack;
		private System.Windows.Forms.SplitContainer SPLITCont;
		private System.Windows.Forms.TableLayoutPanel TLPData;
		private System.Windows.Forms.DataGridView DGVListObj;
		private System.Windows.Forms.ToolStrip toolStrip2;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripButton toolStripButton4;
		private System.Windows.Forms.ToolStripButton toolStripButton5;
		private System.Windows.Forms.ToolStripButton toolStripButton6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripButton TSBSearch;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripButton toolStripButton8;
		private System.Windows.Forms.ToolStripDropDownButton TSBListings;
		private System.Windows.Forms.ToolStripMenuItem tousToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem devisEnCoursAcceptToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem devisAcceptésToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem devisNonAcceptésToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem devisEnCoursDeCréationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem devisTerminésToolStripMenuItem;
        private System.Windows.Forms.DateTimePicker dtpYear;
	}
}
