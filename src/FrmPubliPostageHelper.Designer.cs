namespace ValvoTo
{
    partial class FrmPubliPostageHelper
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.DGVBalises = new System.Windows.Forms.DataGridView();
            this.ColTexte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBalise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRemplacement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVBalises)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 38);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBClose
            // 
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(52, 35);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // DGVBalises
            // 
            this.DGVBalises.AllowUserToAddRows = false;
            this.DGVBalises.AllowUserToDeleteRows = false;
            this.DGVBalises.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.DGVBalises.BackgroundColor = System.Drawing.Color.White;
            this.DGVBalises.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVBalises.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColTexte,
            this.ColBalise,
            this.ColRemplacement});
            this.DGVBalises.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVBalises.Location = new System.Drawing.Point(0, 38);
            this.DGVBalises.Name = "DGVBalises";
            this.DGVBalises.ReadOnly = true;
            this.DGVBalises.RowHeadersVisible = false;
            this.DGVBalises.Size = new System.Drawing.Size(784, 523);
            this.DGVBalises.TabIndex = 1;
            // 
            // ColTexte
            // 
            this.ColTexte.HeaderText = "Texte";
            this.ColTexte.Name = "ColTexte";
            this.ColTexte.ReadOnly = true;
            // 
            // ColBalise
            // 
            this.ColBalise.HeaderText = "Balise";
            this.ColBalise.Name = "ColBalise";
            this.ColBalise.ReadOnly = true;
            // 
            // ColRemplacement
            // 
            this.ColRemplacement.HeaderText = "Remplacée par";
            this.ColRemplacement.Name = "ColRemplacement";
            this.ColRemplacement.ReadOnly = true;
            // 
            // FrmPubliPostageHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.DGVBalises);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmPubliPostageHelper";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aide: balises des textes";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVBalises)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.DataGridView DGVBalises;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTexte;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBalise;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRemplacement;
    }
}
