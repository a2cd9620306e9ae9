namespace ValvoTo
{
    partial class FrmLogin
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
            this.LBLIdentifiant = new ValvoTo.myLabel();
            this.TBIdentifiant = new ValvoTo.myTextBox();
            this.BTConnexion = new ValvoTo.myButton();
            this.SuspendLayout();
            // 
            // LBLIdentifiant
            // 
            this.LBLIdentifiant.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLIdentifiant.Location = new System.Drawing.Point(12, 15);
            this.LBLIdentifiant.Name = "LBLIdentifiant";
            this.LBLIdentifiant.Size = new System.Drawing.Size(120, 23);
            this.LBLIdentifiant.TabIndex = 0;
            this.LBLIdentifiant.Text = "Identifiant client :";
            this.LBLIdentifiant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TBIdentifiant
            // 
            this.TBIdentifiant.Location = new System.Drawing.Point(138, 17);
            this.TBIdentifiant.Name = "TBIdentifiant";
            this.TBIdentifiant.Size = new System.Drawing.Size(180, 20);
            this.TBIdentifiant.TabIndex = 1;
            // 
            // BTConnexion
            // 
            this.BTConnexion.Location = new System.Drawing.Point(138, 50);
            this.BTConnexion.Name = "BTConnexion";
            this.BTConnexion.Size = new System.Drawing.Size(180, 28);
            this.BTConnexion.TabIndex = 2;
            this.BTConnexion.Text = "Connexion";
            this.BTConnexion.UseVisualStyleBackColor = true;
            this.BTConnexion.Click += new System.EventHandler(this.BTConnexion_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.BTConnexion;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 92);
            this.Controls.Add(this.BTConnexion);
            this.Controls.Add(this.TBIdentifiant);
            this.Controls.Add(this.LBLIdentifiant);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Connexion";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private myLabel LBLIdentifiant;
        private myTextBox TBIdentifiant;
        private myButton BTConnexion;
    }
}
