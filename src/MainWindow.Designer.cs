namespace ValvoTo
{
    partial class MainWindow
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BTListingFourn = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.BTStatClients = new System.Windows.Forms.Button();
            this.BTListingClient = new System.Windows.Forms.Button();
            this.BTMatMo = new System.Windows.Forms.Button();
            this.BTOrder = new myButton();
            this.BTNewCli = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.TLPGestUnites = new System.Windows.Forms.TableLayoutPanel();
            this.BTUnitesMat = new System.Windows.Forms.Button();
            this.BTUnitesMO = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.BTPrintFacturesTrim = new System.Windows.Forms.Button();
            this.BTOnlineDocs = new System.Windows.Forms.Button();
            this.BTCompta = new System.Windows.Forms.Button();
            this.BTRappelDevis = new System.Windows.Forms.Button();
            this.BTNewFourn = new System.Windows.Forms.Button();
            this.TLPNewFacture = new System.Windows.Forms.TableLayoutPanel();
            this.BTNewFactureSansDevis = new System.Windows.Forms.Button();
            this.BTNewFactureAvecDevis = new System.Windows.Forms.Button();
            this.BTListFactures = new System.Windows.Forms.Button();
            this.TLPRappelsExtra = new System.Windows.Forms.TableLayoutPanel();
            this.BTListingRappelExtra = new System.Windows.Forms.Button();
            this.BTRappelExtra = new System.Windows.Forms.Button();
            this.BTRappelFacture = new System.Windows.Forms.Button();
            this.DGVNotifications = new System.Windows.Forms.DataGridView();
            this.LBLNotif = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.myButton1 = new myButton();
            this.BTMailContact = new System.Windows.Forms.Button();
            this.BTConfig = new System.Windows.Forms.Button();
            this.BTUpdate = new System.Windows.Forms.Button();
            this.BTInfo = new System.Windows.Forms.Button();
            this.PicBoxLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.TLPGestUnites.SuspendLayout();
            this.TLPNewFacture.SuspendLayout();
            this.TLPRappelsExtra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVNotifications)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.OldLace;
            this.splitContainer1.Panel2.Controls.Add(this.DGVNotifications);
            this.splitContainer1.Panel2.Controls.Add(this.LBLNotif);
            this.splitContainer1.Size = new System.Drawing.Size(945, 612);
            this.splitContainer1.SplitterDistance = 418;
            this.splitContainer1.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.OldLace;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Controls.Add(this.BTListingFourn, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.BTMatMo, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.BTOrder, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.BTNewCli, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.button3, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.TLPGestUnites, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.button4, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.BTPrintFacturesTrim, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.BTOnlineDocs, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.BTCompta, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.BTRappelDevis, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.BTNewFourn, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.TLPNewFacture, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.BTListFactures, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.TLPRappelsExtra, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.BTRappelFacture, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(945, 418);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // BTListingFourn
            // 
            this.BTListingFourn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTListingFourn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTListingFourn.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTListingFourn.Location = new System.Drawing.Point(788, 142);
            this.BTListingFourn.Name = "BTListingFourn";
            this.BTListingFourn.Size = new System.Drawing.Size(154, 133);
            this.BTListingFourn.TabIndex = 18;
            this.BTListingFourn.Text = "Listing Fournisseurs";
            this.BTListingFourn.UseVisualStyleBackColor = true;
            this.BTListingFourn.Click += new System.EventHandler(this.button2_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.BTStatClients, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.BTListingClient, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 142);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(151, 133);
            this.tableLayoutPanel2.TabIndex = 7;
            // 
            // BTStatClients
            // 
            this.BTStatClients.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTStatClients.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTStatClients.Font = new System.Drawing.Font("Agency FB", 18F, System.Drawing.FontStyle.Bold);
            this.BTStatClients.Location = new System.Drawing.Point(3, 69);
            this.BTStatClients.Name = "BTStatClients";
            this.BTStatClients.Size = new System.Drawing.Size(145, 61);
            this.BTStatClients.TabIndex = 3;
            this.BTStatClients.Text = "Stats Clients";
            this.BTStatClients.UseVisualStyleBackColor = true;
            this.BTStatClients.Click += new System.EventHandler(this.BTStatClients_Click);
            // 
            // BTListingClient
            // 
            this.BTListingClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTListingClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTListingClient.Font = new System.Drawing.Font("Agency FB", 18F, System.Drawing.FontStyle.Bold);
            this.BTListingClient.Location = new System.Drawing.Point(3, 3);
            this.BTListingClient.Name = "BTListingClient";
            this.BTListingClient.Size = new System.Drawing.Size(145, 60);
            this.BTListingClient.TabIndex = 2;
            this.BTListingClient.Text = "Listing Clients";
            this.BTListingClient.UseVisualStyleBackColor = true;
            this.BTListingClient.Click += new System.EventHandler(this.button1_Click);
            // 
            // BTMatMo
            // 
            this.BTMatMo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTMatMo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTMatMo.Font = new System.Drawing.Font("Agency FB", 18F, System.Drawing.FontStyle.Bold);
            this.BTMatMo.Location = new System.Drawing.Point(474, 3);
            this.BTMatMo.Name = "BTMatMo";
            this.BTMatMo.Size = new System.Drawing.Size(151, 133);
            this.BTMatMo.TabIndex = 4;
            this.BTMatMo.Text = "Gestion Matériaux et Main d'oeuvre";
            this.BTMatMo.UseVisualStyleBackColor = true;
            this.BTMatMo.Click += new System.EventHandler(this.BTMatMo_Click);
            // 
            // BTOrder
            // 
            this.BTOrder.BackColor = System.Drawing.Color.YellowGreen;
            this.BTOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTOrder.Font = new System.Drawing.Font("Agency FB", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTOrder.Location = new System.Drawing.Point(3, 281);
            this.BTOrder.Name = "BTOrder";
            this.BTOrder.Size = new System.Drawing.Size(151, 134);
            this.BTOrder.TabIndex = 5;
            this.BTOrder.Text = "Commander \r\nla Version Complète";
            this.BTOrder.UseVisualStyleBackColor = false;
            this.BTOrder.Visible = false;
            this.BTOrder.Click += new System.EventHandler(this.BTOrder_Click);
            // 
            // BTNewCli
            // 
            this.BTNewCli.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BTNewCli.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTNewCli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTNewCli.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNewCli.Location = new System.Drawing.Point(3, 3);
            this.BTNewCli.Name = "BTNewCli";
            this.BTNewCli.Size = new System.Drawing.Size(151, 133);
            this.BTNewCli.TabIndex = 0;
            this.BTNewCli.Text = "Nouveau Client";
            this.BTNewCli.UseVisualStyleBackColor = true;
            this.BTNewCli.Click += new System.EventHandler(this.BTNewCli_Click);
            // 
            // button3
            // 
            this.button3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button3.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(160, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(151, 133);
            this.button3.TabIndex = 5;
            this.button3.Text = "Nouveau Devis";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // TLPGestUnites
            // 
            this.TLPGestUnites.ColumnCount = 1;
            this.TLPGestUnites.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPGestUnites.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPGestUnites.Controls.Add(this.BTUnitesMat, 0, 0);
            this.TLPGestUnites.Controls.Add(this.BTUnitesMO, 0, 1);
            this.TLPGestUnites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPGestUnites.Location = new System.Drawing.Point(474, 142);
            this.TLPGestUnites.Name = "TLPGestUnites";
            this.TLPGestUnites.RowCount = 2;
            this.TLPGestUnites.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPGestUnites.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPGestUnites.Size = new System.Drawing.Size(151, 133);
            this.TLPGestUnites.TabIndex = 14;
            // 
            // BTUnitesMat
            // 
            this.BTUnitesMat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTUnitesMat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTUnitesMat.Font = new System.Drawing.Font("Agency FB", 14F, System.Drawing.FontStyle.Bold);
            this.BTUnitesMat.Location = new System.Drawing.Point(3, 3);
            this.BTUnitesMat.Name = "BTUnitesMat";
            this.BTUnitesMat.Size = new System.Drawing.Size(145, 60);
            this.BTUnitesMat.TabIndex = 14;
            this.BTUnitesMat.Text = "Gestion Unites Matériaux";
            this.BTUnitesMat.UseVisualStyleBackColor = true;
            this.BTUnitesMat.Click += new System.EventHandler(this.BTUnites_Click);
            // 
            // BTUnitesMO
            // 
            this.BTUnitesMO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTUnitesMO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTUnitesMO.Font = new System.Drawing.Font("Agency FB", 14F, System.Drawing.FontStyle.Bold);
            this.BTUnitesMO.Location = new System.Drawing.Point(3, 69);
            this.BTUnitesMO.Name = "BTUnitesMO";
            this.BTUnitesMO.Size = new System.Drawing.Size(145, 61);
            this.BTUnitesMO.TabIndex = 15;
            this.BTUnitesMO.Text = "Gestion Unites Main d'Oeuvre";
            this.BTUnitesMO.UseVisualStyleBackColor = true;
            this.BTUnitesMO.Click += new System.EventHandler(this.BTUnitesMO_Click);
            // 
            // button4
            // 
            this.button4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button4.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button4.Location = new System.Drawing.Point(160, 142);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(151, 133);
            this.button4.TabIndex = 6;
            this.button4.Text = "Listing Devis";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // BTPrintFacturesTrim
            // 
            this.BTPrintFacturesTrim.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTPrintFacturesTrim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTPrintFacturesTrim.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTPrintFacturesTrim.Location = new System.Drawing.Point(631, 142);
            this.BTPrintFacturesTrim.Name = "BTPrintFacturesTrim";
            this.BTPrintFacturesTrim.Size = new System.Drawing.Size(151, 133);
            this.BTPrintFacturesTrim.TabIndex = 12;
            this.BTPrintFacturesTrim.Text = "Factures Trimestrielles";
            this.BTPrintFacturesTrim.UseVisualStyleBackColor = true;
            this.BTPrintFacturesTrim.Click += new System.EventHandler(this.button9_Click);
            // 
            // BTOnlineDocs
            // 
            this.BTOnlineDocs.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTOnlineDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTOnlineDocs.Font = new System.Drawing.Font("Agency FB", 20F, System.Drawing.FontStyle.Bold);
            this.BTOnlineDocs.Location = new System.Drawing.Point(631, 281);
            this.BTOnlineDocs.Name = "BTOnlineDocs";
            this.BTOnlineDocs.Size = new System.Drawing.Size(151, 134);
            this.BTOnlineDocs.TabIndex = 13;
            this.BTOnlineDocs.Text = "Documents \r\nen ligne";
            this.BTOnlineDocs.UseVisualStyleBackColor = true;
            this.BTOnlineDocs.Click += new System.EventHandler(this.BTOnlineDocs_Click);
            // 
            // BTCompta
            // 
            this.BTCompta.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTCompta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTCompta.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold);
            this.BTCompta.Location = new System.Drawing.Point(631, 3);
            this.BTCompta.Name = "BTCompta";
            this.BTCompta.Size = new System.Drawing.Size(151, 133);
            this.BTCompta.TabIndex = 11;
            this.BTCompta.Text = "Compta\r\nBilan";
            this.BTCompta.UseVisualStyleBackColor = true;
            this.BTCompta.Click += new System.EventHandler(this.BTCompta_Click);
            // 
            // BTRappelDevis
            // 
            this.BTRappelDevis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTRappelDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTRappelDevis.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTRappelDevis.Location = new System.Drawing.Point(160, 281);
            this.BTRappelDevis.Name = "BTRappelDevis";
            this.BTRappelDevis.Size = new System.Drawing.Size(151, 134);
            this.BTRappelDevis.TabIndex = 9;
            this.BTRappelDevis.Text = "Rappels Devis";
            this.BTRappelDevis.UseVisualStyleBackColor = true;
            this.BTRappelDevis.Click += new System.EventHandler(this.button7_Click);
            // 
            // BTNewFourn
            // 
            this.BTNewFourn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BTNewFourn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTNewFourn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTNewFourn.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNewFourn.Location = new System.Drawing.Point(788, 3);
            this.BTNewFourn.Name = "BTNewFourn";
            this.BTNewFourn.Size = new System.Drawing.Size(154, 133);
            this.BTNewFourn.TabIndex = 17;
            this.BTNewFourn.Text = "Nouveau Fournisseur";
            this.BTNewFourn.UseVisualStyleBackColor = true;
            this.BTNewFourn.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // TLPNewFacture
            // 
            this.TLPNewFacture.ColumnCount = 1;
            this.TLPNewFacture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPNewFacture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLPNewFacture.Controls.Add(this.BTNewFactureSansDevis, 0, 1);
            this.TLPNewFacture.Controls.Add(this.BTNewFactureAvecDevis, 0, 0);
            this.TLPNewFacture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPNewFacture.Location = new System.Drawing.Point(317, 3);
            this.TLPNewFacture.Name = "TLPNewFacture";
            this.TLPNewFacture.RowCount = 2;
            this.TLPNewFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPNewFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPNewFacture.Size = new System.Drawing.Size(151, 133);
            this.TLPNewFacture.TabIndex = 15;
            // 
            // BTNewFactureSansDevis
            // 
            this.BTNewFactureSansDevis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTNewFactureSansDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTNewFactureSansDevis.Font = new System.Drawing.Font("Agency FB", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNewFactureSansDevis.Location = new System.Drawing.Point(3, 69);
            this.BTNewFactureSansDevis.Name = "BTNewFactureSansDevis";
            this.BTNewFactureSansDevis.Size = new System.Drawing.Size(145, 61);
            this.BTNewFactureSansDevis.TabIndex = 8;
            this.BTNewFactureSansDevis.Text = "Nouvelle Facture \r\nsans Devis";
            this.BTNewFactureSansDevis.UseVisualStyleBackColor = true;
            this.BTNewFactureSansDevis.Click += new System.EventHandler(this.BTNewFactureSansDevis_Click);
            // 
            // BTNewFactureAvecDevis
            // 
            this.BTNewFactureAvecDevis.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTNewFactureAvecDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTNewFactureAvecDevis.Font = new System.Drawing.Font("Agency FB", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTNewFactureAvecDevis.Location = new System.Drawing.Point(3, 3);
            this.BTNewFactureAvecDevis.Name = "BTNewFactureAvecDevis";
            this.BTNewFactureAvecDevis.Size = new System.Drawing.Size(145, 60);
            this.BTNewFactureAvecDevis.TabIndex = 7;
            this.BTNewFactureAvecDevis.Text = "Nouvelle Facture\r\navec Devis";
            this.BTNewFactureAvecDevis.UseVisualStyleBackColor = true;
            this.BTNewFactureAvecDevis.Click += new System.EventHandler(this.button5_Click);
            // 
            // BTListFactures
            // 
            this.BTListFactures.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTListFactures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTListFactures.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTListFactures.Location = new System.Drawing.Point(317, 142);
            this.BTListFactures.Name = "BTListFactures";
            this.BTListFactures.Size = new System.Drawing.Size(151, 133);
            this.BTListFactures.TabIndex = 8;
            this.BTListFactures.Text = "Listing Factures";
            this.BTListFactures.UseVisualStyleBackColor = true;
            this.BTListFactures.Click += new System.EventHandler(this.button6_Click);
            // 
            // TLPRappelsExtra
            // 
            this.TLPRappelsExtra.ColumnCount = 1;
            this.TLPRappelsExtra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPRappelsExtra.Controls.Add(this.BTListingRappelExtra, 0, 1);
            this.TLPRappelsExtra.Controls.Add(this.BTRappelExtra, 0, 0);
            this.TLPRappelsExtra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPRappelsExtra.Location = new System.Drawing.Point(474, 281);
            this.TLPRappelsExtra.Name = "TLPRappelsExtra";
            this.TLPRappelsExtra.RowCount = 2;
            this.TLPRappelsExtra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPRappelsExtra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPRappelsExtra.Size = new System.Drawing.Size(151, 134);
            this.TLPRappelsExtra.TabIndex = 16;
            // 
            // BTListingRappelExtra
            // 
            this.BTListingRappelExtra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTListingRappelExtra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTListingRappelExtra.Font = new System.Drawing.Font("Agency FB", 14F, System.Drawing.FontStyle.Bold);
            this.BTListingRappelExtra.Location = new System.Drawing.Point(3, 70);
            this.BTListingRappelExtra.Name = "BTListingRappelExtra";
            this.BTListingRappelExtra.Size = new System.Drawing.Size(145, 61);
            this.BTListingRappelExtra.TabIndex = 17;
            this.BTListingRappelExtra.Text = "Listing Rappel Extra";
            this.BTListingRappelExtra.UseVisualStyleBackColor = true;
            this.BTListingRappelExtra.Click += new System.EventHandler(this.BTListingRappelExtra_Click);
            // 
            // BTRappelExtra
            // 
            this.BTRappelExtra.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTRappelExtra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTRappelExtra.Font = new System.Drawing.Font("Agency FB", 14F, System.Drawing.FontStyle.Bold);
            this.BTRappelExtra.Location = new System.Drawing.Point(3, 3);
            this.BTRappelExtra.Name = "BTRappelExtra";
            this.BTRappelExtra.Size = new System.Drawing.Size(145, 61);
            this.BTRappelExtra.TabIndex = 16;
            this.BTRappelExtra.Text = "Nouveau Rappel Extra";
            this.BTRappelExtra.UseVisualStyleBackColor = true;
            this.BTRappelExtra.Click += new System.EventHandler(this.BTRappelExtra_Click);
            // 
            // BTRappelFacture
            // 
            this.BTRappelFacture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BTRappelFacture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTRappelFacture.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTRappelFacture.Location = new System.Drawing.Point(317, 281);
            this.BTRappelFacture.Name = "BTRappelFacture";
            this.BTRappelFacture.Size = new System.Drawing.Size(151, 134);
            this.BTRappelFacture.TabIndex = 10;
            this.BTRappelFacture.Text = "Rappels Factures";
            this.BTRappelFacture.UseVisualStyleBackColor = true;
            this.BTRappelFacture.Click += new System.EventHandler(this.button8_Click);
            // 
            // DGVNotifications
            // 
            this.DGVNotifications.AllowUserToAddRows = false;
            this.DGVNotifications.AllowUserToDeleteRows = false;
            this.DGVNotifications.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVNotifications.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVNotifications.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVNotifications.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.DGVNotifications.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVNotifications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVNotifications.Location = new System.Drawing.Point(0, 39);
            this.DGVNotifications.MultiSelect = false;
            this.DGVNotifications.Name = "DGVNotifications";
            this.DGVNotifications.ReadOnly = true;
            this.DGVNotifications.RowHeadersVisible = false;
            this.DGVNotifications.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVNotifications.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVNotifications.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGVNotifications.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVNotifications.Size = new System.Drawing.Size(945, 151);
            this.DGVNotifications.TabIndex = 6;
            // 
            // LBLNotif
            // 
            this.LBLNotif.AutoSize = true;
            this.LBLNotif.Dock = System.Windows.Forms.DockStyle.Top;
            this.LBLNotif.Font = new System.Drawing.Font("Agency FB", 24F, System.Drawing.FontStyle.Bold);
            this.LBLNotif.Location = new System.Drawing.Point(0, 0);
            this.LBLNotif.Name = "LBLNotif";
            this.LBLNotif.Size = new System.Drawing.Size(143, 39);
            this.LBLNotif.TabIndex = 3;
            this.LBLNotif.Text = "Notifications";
            this.LBLNotif.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer2.Panel2.BackColor = System.Drawing.Color.OldLace;
            this.splitContainer2.Panel2.Controls.Add(this.myButton1);
            this.splitContainer2.Panel2.Controls.Add(this.BTMailContact);
            this.splitContainer2.Panel2.Controls.Add(this.BTConfig);
            this.splitContainer2.Panel2.Controls.Add(this.BTUpdate);
            this.splitContainer2.Panel2.Controls.Add(this.BTInfo);
            this.splitContainer2.Panel2.Controls.Add(this.PicBoxLogo);
            this.splitContainer2.Size = new System.Drawing.Size(1368, 612);
            this.splitContainer2.SplitterDistance = 945;
            this.splitContainer2.TabIndex = 4;
            // 
            // myButton1
            // 
            this.myButton1.Location = new System.Drawing.Point(135, 278);
            this.myButton1.Name = "myButton1";
            this.myButton1.Size = new System.Drawing.Size(230, 23);
            this.myButton1.TabIndex = 6;
            this.myButton1.Text = "myButton1";
            this.myButton1.UseVisualStyleBackColor = true;
            this.myButton1.Visible = false;
            this.myButton1.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // BTMailContact
            // 
            this.BTMailContact.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTMailContact.BackColor = System.Drawing.Color.YellowGreen;
            this.BTMailContact.Location = new System.Drawing.Point(301, 424);
            this.BTMailContact.Name = "BTMailContact";
            this.BTMailContact.Size = new System.Drawing.Size(106, 41);
            this.BTMailContact.TabIndex = 5;
            this.BTMailContact.Text = "Contact";
            this.BTMailContact.UseVisualStyleBackColor = false;
            this.BTMailContact.Visible = false;
            this.BTMailContact.Click += new System.EventHandler(this.BTMailContact_Click);
            // 
            // BTConfig
            // 
            this.BTConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTConfig.Location = new System.Drawing.Point(301, 471);
            this.BTConfig.Name = "BTConfig";
            this.BTConfig.Size = new System.Drawing.Size(106, 41);
            this.BTConfig.TabIndex = 4;
            this.BTConfig.Text = "Config";
            this.BTConfig.UseVisualStyleBackColor = true;
            this.BTConfig.Click += new System.EventHandler(this.BTConfig_Click);
            // 
            // BTUpdate
            // 
            this.BTUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTUpdate.Location = new System.Drawing.Point(301, 522);
            this.BTUpdate.Name = "BTUpdate";
            this.BTUpdate.Size = new System.Drawing.Size(106, 41);
            this.BTUpdate.TabIndex = 3;
            this.BTUpdate.Text = "Mise à jour";
            this.BTUpdate.UseVisualStyleBackColor = true;
            this.BTUpdate.Click += new System.EventHandler(this.BTUpdate_Click);
            // 
            // BTInfo
            // 
            this.BTInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTInfo.Location = new System.Drawing.Point(301, 568);
            this.BTInfo.Name = "BTInfo";
            this.BTInfo.Size = new System.Drawing.Size(106, 41);
            this.BTInfo.TabIndex = 2;
            this.BTInfo.Text = "information";
            this.BTInfo.UseVisualStyleBackColor = true;
            this.BTInfo.Click += new System.EventHandler(this.BTContact_Click);
            // 
            // PicBoxLogo
            // 
            this.PicBoxLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicBoxLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicBoxLogo.Location = new System.Drawing.Point(73, 3);
            this.PicBoxLogo.Name = "PicBoxLogo";
            this.PicBoxLogo.Size = new System.Drawing.Size(343, 132);
            this.PicBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicBoxLogo.TabIndex = 1;
            this.PicBoxLogo.TabStop = false;
            this.PicBoxLogo.Click += new System.EventHandler(this.PicBoxLogo_Click);
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1368, 612);
            this.Controls.Add(this.splitContainer2);
            this.Name = "MainWindow";
            this.Text = "Dradevia Manager";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.TLPGestUnites.ResumeLayout(false);
            this.TLPNewFacture.ResumeLayout(false);
            this.TLPRappelsExtra.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVNotifications)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicBoxLogo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button BTNewCli;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button BTListingClient;
        private System.Windows.Forms.Label LBLNotif;
        private System.Windows.Forms.PictureBox PicBoxLogo;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button BTInfo;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button BTRappelDevis;
        private System.Windows.Forms.Button BTListFactures;
        private System.Windows.Forms.Button BTNewFactureAvecDevis;
        private System.Windows.Forms.Button BTMatMo;
        private System.Windows.Forms.Button BTRappelFacture;
        private System.Windows.Forms.Button BTUpdate;
        private System.Windows.Forms.DataGridView DGVNotifications;
        private System.Windows.Forms.Button BTCompta;
        private System.Windows.Forms.Button BTPrintFacturesTrim;
        private System.Windows.Forms.Button BTConfig;
        private System.Windows.Forms.Button BTOnlineDocs;
        private System.Windows.Forms.Button BTUnitesMat;
        private System.Windows.Forms.Button BTUnitesMO;
        private myButton BTOrder;
        private System.Windows.Forms.Button BTMailContact;
        private System.Windows.Forms.TableLayoutPanel TLPGestUnites;
        private System.Windows.Forms.TableLayoutPanel TLPNewFacture;
        private System.Windows.Forms.Button BTNewFactureSansDevis;
        private System.Windows.Forms.Button BTRappelExtra;
        private System.Windows.Forms.TableLayoutPanel TLPRappelsExtra;
        private System.Windows.Forms.Button BTListingRappelExtra;
        private myButton myButton1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button BTStatClients;
        private System.Windows.Forms.Button BTNewFourn;
        private System.Windows.Forms.Button BTListingFourn;
    }
}
