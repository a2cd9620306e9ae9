namespace ValvoTo
{
    partial class FrmReOrderPostesOptions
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
            this.TSBSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBCancel = new System.Windows.Forms.ToolStripButton();
            this.TLPReOrder = new System.Windows.Forms.TableLayoutPanel();
            this.LBPostesOptions = new System.Windows.Forms.ListBox();
            this.BTUp = new System.Windows.Forms.Button();
            this.BTDown = new System.Windows.Forms.Button();
            this.toolStrip1.SuspendLayout();
            this.TLPReOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBSave,
            this.toolStripSeparator1,
            this.TSBCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(484, 38);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBSave
            // 
            this.TSBSave.Name = "TSBSave";
            this.TSBSave.Size = new System.Drawing.Size(73, 35);
            this.TSBSave.Text = "Enregistrer";
            this.TSBSave.Click += new System.EventHandler(this.TSBSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBCancel
            // 
            this.TSBCancel.Name = "TSBCancel";
            this.TSBCancel.Size = new System.Drawing.Size(55, 35);
            this.TSBCancel.Text = "Annuler";
            this.TSBCancel.Click += new System.EventHandler(this.TSBCancel_Click);
            // 
            // TLPReOrder
            // 
            this.TLPReOrder.ColumnCount = 2;
            this.TLPReOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPReOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TLPReOrder.Controls.Add(this.LBPostesOptions, 0, 0);
            this.TLPReOrder.Controls.Add(this.BTUp, 1, 0);
            this.TLPReOrder.Controls.Add(this.BTDown, 1, 1);
            this.TLPReOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPReOrder.Location = new System.Drawing.Point(0, 38);
            this.TLPReOrder.Name = "TLPReOrder";
            this.TLPReOrder.RowCount = 3;
            this.TLPReOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLPReOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.TLPReOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPReOrder.Size = new System.Drawing.Size(484, 323);
            this.TLPReOrder.TabIndex = 1;
            // 
            // LBPostesOptions
            // 
            this.LBPostesOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBPostesOptions.FormattingEnabled = true;
            this.LBPostesOptions.Location = new System.Drawing.Point(3, 3);
            this.LBPostesOptions.Name = "LBPostesOptions";
            this.TLPReOrder.SetRowSpan(this.LBPostesOptions, 3);
            this.LBPostesOptions.Size = new System.Drawing.Size(378, 317);
            this.LBPostesOptions.TabIndex = 0;
            // 
            // BTUp
            // 
            this.BTUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTUp.Location = new System.Drawing.Point(387, 3);
            this.BTUp.Name = "BTUp";
            this.BTUp.Size = new System.Drawing.Size(94, 29);
            this.BTUp.TabIndex = 1;
            this.BTUp.Text = "Monter";
            this.BTUp.UseVisualStyleBackColor = true;
            this.BTUp.Click += new System.EventHandler(this.BTUp_Click);
            // 
            // BTDown
            // 
            this.BTDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTDown.Location = new System.Drawing.Point(387, 38);
            this.BTDown.Name = "BTDown";
            this.BTDown.Size = new System.Drawing.Size(94, 29);
            this.BTDown.TabIndex = 2;
            this.BTDown.Text = "Descendre";
            this.BTDown.UseVisualStyleBackColor = true;
            this.BTDown.Click += new System.EventHandler(this.BTDown_Click);
            // 
            // FrmReOrderPostesOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 361);
            this.Controls.Add(this.TLPReOrder);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmReOrderPostesOptions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ordre des postes et options";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.TLPReOrder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBCancel;
        private System.Windows.Forms.TableLayoutPanel TLPReOrder;
        private System.Windows.Forms.ListBox LBPostesOptions;
        private System.Windows.Forms.Button BTUp;
        private System.Windows.Forms.Button BTDown;
    }
}
