namespace ValvoTo
{
    partial class FrmWelcomeDemo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWelcomeDemo));
            this.BTClose = new ValvoTo.myButton();
            this.myLabel2 = new ValvoTo.myLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // BTClose
            // 
            this.BTClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BTClose.Font = new System.Drawing.Font("Agency FB", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTClose.Location = new System.Drawing.Point(0, 469);
            this.BTClose.Name = "BTClose";
            this.BTClose.Size = new System.Drawing.Size(864, 68);
            this.BTClose.TabIndex = 0;
            this.BTClose.Text = "Démarrez !";
            this.BTClose.UseVisualStyleBackColor = true;
            this.BTClose.Click += new System.EventHandler(this.BTClose_Click);
            // 
            // myLabel2
            // 
            this.myLabel2.BackColor = System.Drawing.Color.OldLace;
            this.myLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.myLabel2.Font = new System.Drawing.Font("Agency FB", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myLabel2.Location = new System.Drawing.Point(0, 0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(864, 64);
            this.myLabel2.TabIndex = 6;
            this.myLabel2.Text = "EasyHourManager";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.InitialImage")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 64);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(864, 405);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // FrmWelcomeDemo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 537);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.myLabel2);
            this.Controls.Add(this.BTClose);
            this.Name = "FrmWelcomeDemo";
            this.Text = "Bienvenue";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private myButton BTClose;
        private myLabel myLabel2;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
