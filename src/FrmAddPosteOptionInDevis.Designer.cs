namespace ValvoTo
{
    partial class FrmAddPosteOptionInDevis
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
            this.TLPPosteOption = new System.Windows.Forms.TableLayoutPanel();
            this.LBLLibelle = new ValvoTo.myLabel();
            this.TBLibelle = new ValvoTo.myTextBox();
            this.LBLDescription = new ValvoTo.myLabel();
            this.TBDescription = new ValvoTo.myTextBox();
            this.CKBShowDescriptionFacture = new ValvoTo.myCheckBox();
            this.toolStrip1.SuspendLayout();
            this.TLPPosteOption.SuspendLayout();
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
            // TLPPosteOption
            // 
            this.TLPPosteOption.ColumnCount = 2;
            this.TLPPosteOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TLPPosteOption.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TLPPosteOption.Controls.Add(this.LBLLibelle, 0, 0);
            this.TLPPosteOption.Controls.Add(this.TBLibelle, 1, 0);
            this.TLPPosteOption.Controls.Add(this.LBLDescription, 0, 1);
            this.TLPPosteOption.Controls.Add(this.TBDescription, 1, 1);
            this.TLPPosteOption.Controls.Add(this.CKBShowDescriptionFacture, 1, 2);
            this.TLPPosteOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPPosteOption.Location = new System.Drawing.Point(0, 38);
            this.TLPPosteOption.Name = "TLPPosteOption";
            this.TLPPosteOption.RowCount = 3;
            this.TLPPosteOption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPPosteOption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPPosteOption.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPPosteOption.Size = new System.Drawing.Size(484, 263);
            this.TLPPosteOption.TabIndex = 1;
            // 
            // LBLLibelle
            // 
            this.LBLLibelle.AutoSize = true;
            this.LBLLibelle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLLibelle.Location = new System.Drawing.Point(3, 0);
            this.LBLLibelle.Name = "LBLLibelle";
            this.LBLLibelle.Size = new System.Drawing.Size(139, 30);
            this.LBLLibelle.TabIndex = 0;
            this.LBLLibelle.Text = "Libellé";
            this.LBLLibelle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBLibelle
            // 
            this.TBLibelle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBLibelle.Location = new System.Drawing.Point(148, 3);
            this.TBLibelle.Name = "TBLibelle";
            this.TBLibelle.Size = new System.Drawing.Size(333, 20);
            this.TBLibelle.TabIndex = 1;
            // 
            // LBLDescription
            // 
            this.LBLDescription.AutoSize = true;
            this.LBLDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLDescription.Location = new System.Drawing.Point(3, 30);
            this.LBLDescription.Name = "LBLDescription";
            this.LBLDescription.Size = new System.Drawing.Size(139, 203);
            this.LBLDescription.TabIndex = 2;
            this.LBLDescription.Text = "Description sur le devis";
            this.LBLDescription.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBDescription
            // 
            this.TBDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBDescription.Location = new System.Drawing.Point(148, 33);
            this.TBDescription.Multiline = true;
            this.TBDescription.Name = "TBDescription";
            this.TBDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBDescription.Size = new System.Drawing.Size(333, 197);
            this.TBDescription.TabIndex = 3;
            // 
            // CKBShowDescriptionFacture
            // 
            this.CKBShowDescriptionFacture.AutoSize = true;
            this.CKBShowDescriptionFacture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBShowDescriptionFacture.Location = new System.Drawing.Point(148, 236);
            this.CKBShowDescriptionFacture.Name = "CKBShowDescriptionFacture";
            this.CKBShowDescriptionFacture.Size = new System.Drawing.Size(333, 24);
            this.CKBShowDescriptionFacture.TabIndex = 4;
            this.CKBShowDescriptionFacture.Text = "Afficher la description sur la facture";
            this.CKBShowDescriptionFacture.UseVisualStyleBackColor = true;
            // 
            // FrmAddPosteOptionInDevis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 301);
            this.Controls.Add(this.TLPPosteOption);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmAddPosteOptionInDevis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ajouter un poste";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.TLPPosteOption.ResumeLayout(false);
            this.TLPPosteOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBCancel;
        private System.Windows.Forms.TableLayoutPanel TLPPosteOption;
        private myLabel LBLLibelle;
        private myTextBox TBLibelle;
        private myLabel LBLDescription;
        private myTextBox TBDescription;
        private myCheckBox CKBShowDescriptionFacture;
    }
}
