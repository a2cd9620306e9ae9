namespace ValvoTo
{
    partial class FrmFicheMateriaux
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFicheMateriaux));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBCancel = new System.Windows.Forms.ToolStripButton();
            this.SCBackground = new System.Windows.Forms.SplitContainer();
            this.TLPData = new System.Windows.Forms.TableLayoutPanel();
            this.TLPComponent = new System.Windows.Forms.TableLayoutPanel();
            this.BTAddBaseComponent = new System.Windows.Forms.Button();
            this.DGVListObjComponents = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCBackground)).BeginInit();
            this.SCBackground.Panel1.SuspendLayout();
            this.SCBackground.Panel2.SuspendLayout();
            this.SCBackground.SuspendLayout();
            this.TLPComponent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObjComponents)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBPrint,
            this.toolStripSeparator3,
            this.TSBSave,
            this.toolStripSeparator1,
            this.TSBClose,
            this.toolStripSeparator4,
            this.TSBDelete,
            this.toolStripSeparator2,
            this.TSBCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(746, 38);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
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
            this.SCBackground.Panel2.Controls.Add(this.TLPComponent);
            this.SCBackground.Size = new System.Drawing.Size(746, 453);
            this.SCBackground.SplitterDistance = 238;
            this.SCBackground.TabIndex = 5;
            // 
            // TLPData
            // 
            this.TLPData.AutoSize = true;
            this.TLPData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPData.ColumnCount = 2;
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
            this.TLPData.Size = new System.Drawing.Size(744, 236);
            this.TLPData.TabIndex = 0;
            // 
            // TLPComponent
            // 
            this.TLPComponent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPComponent.ColumnCount = 1;
            this.TLPComponent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPComponent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPComponent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPComponent.Controls.Add(this.BTAddBaseComponent, 0, 1);
            this.TLPComponent.Controls.Add(this.DGVListObjComponents, 0, 2);
            this.TLPComponent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPComponent.Location = new System.Drawing.Point(0, 0);
            this.TLPComponent.Name = "TLPComponent";
            this.TLPComponent.RowCount = 3;
            this.TLPComponent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPComponent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPComponent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPComponent.Size = new System.Drawing.Size(744, 209);
            this.TLPComponent.TabIndex = 0;
            // 
            // BTAddBaseComponent
            // 
            this.BTAddBaseComponent.AutoSize = true;
            this.BTAddBaseComponent.Location = new System.Drawing.Point(3, 3);
            this.BTAddBaseComponent.Name = "BTAddBaseComponent";
            this.BTAddBaseComponent.Size = new System.Drawing.Size(161, 23);
            this.BTAddBaseComponent.TabIndex = 0;
            this.BTAddBaseComponent.Text = "Ajouter un sous-composant";
            this.BTAddBaseComponent.UseVisualStyleBackColor = true;
            this.BTAddBaseComponent.Click += new System.EventHandler(this.BTAddComponent_Click);
            // 
            // DGVListObjComponents
            // 
            this.DGVListObjComponents.AllowUserToAddRows = false;
            this.DGVListObjComponents.AllowUserToDeleteRows = false;
            this.DGVListObjComponents.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObjComponents.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVListObjComponents.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVListObjComponents.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.DGVListObjComponents.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVListObjComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVListObjComponents.Location = new System.Drawing.Point(3, 32);
            this.DGVListObjComponents.MultiSelect = false;
            this.DGVListObjComponents.Name = "DGVListObjComponents";
            this.DGVListObjComponents.ReadOnly = true;
            this.DGVListObjComponents.RowHeadersVisible = false;
            this.DGVListObjComponents.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObjComponents.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObjComponents.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGVListObjComponents.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObjComponents.Size = new System.Drawing.Size(738, 180);
            this.DGVListObjComponents.TabIndex = 5;
            // 
            // FrmFicheMateriaux
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 491);
            this.ControlBox = false;
            this.Controls.Add(this.SCBackground);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFicheMateriaux";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Fiche Matériaux";
            this.Load += new System.EventHandler(this.FrmFicheMateriaux_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.SCBackground.Panel1.ResumeLayout(false);
            this.SCBackground.Panel1.PerformLayout();
            this.SCBackground.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCBackground)).EndInit();
            this.SCBackground.ResumeLayout(false);
            this.TLPComponent.ResumeLayout(false);
            this.TLPComponent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObjComponents)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton TSBPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.SplitContainer SCBackground;
        private System.Windows.Forms.TableLayoutPanel TLPData;
        private System.Windows.Forms.Button BTAddBaseComponent;
        private System.Windows.Forms.TableLayoutPanel TLPComponent;
        private System.Windows.Forms.ToolStripButton TSBSave;
        private System.Windows.Forms.ToolStripButton TSBDelete;
        private System.Windows.Forms.DataGridView DGVListObjComponents;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton TSBCancel;
    }
}
