namespace ValvoTo
{
    partial class FrmFicheFactureWithoutDevis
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFicheFactureWithoutDevis));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrintFacture = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBMail = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBCreateFacture = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBRappel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.TSBUnlock = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBReOrder = new System.Windows.Forms.ToolStripButton();
            this.SCRight = new System.Windows.Forms.SplitContainer();
            this.TLPDataClient = new System.Windows.Forms.TableLayoutPanel();
            this.myTextBox1 = new ValvoTo.myTextBox();
            this.LBLInfoClient = new ValvoTo.myLabel();
            this.DGVListObjHistoricFactures = new System.Windows.Forms.DataGridView();
            this.TLPDevisPostesOptions = new System.Windows.Forms.TableLayoutPanel();
            this.TBDevisNRDetails = new ValvoTo.myTextBox();
            this.BTAddPost = new ValvoTo.myButton();
            this.BTAddOpt = new ValvoTo.myButton();
            this.TBTotalDevisHTVA = new ValvoTo.myTextBox();
            this.TLPData = new System.Windows.Forms.TableLayoutPanel();
            this.TLPDataDevis = new System.Windows.Forms.TableLayoutPanel();
            this.myLabel1 = new ValvoTo.myLabel();
            this.TBFactureNr = new ValvoTo.myTextBox();
            this.LBLChoixClient = new ValvoTo.myLabel();
            this.CBClient = new ValvoTo.myComboBox();
            this.myLabel7 = new ValvoTo.myLabel();
            this.CBChantier = new ValvoTo.myComboBox();
            this.BTAddChant = new ValvoTo.myButton();
            this.BTAddCli = new ValvoTo.myButton();
            this.DTPDateEcheance = new System.Windows.Forms.DateTimePicker();
            this.myLabel2 = new ValvoTo.myLabel();
            this.myLabel5 = new ValvoTo.myLabel();
            this.CBFactPayee = new ValvoTo.myComboBox();
            this.DTPDateFactureStart = new System.Windows.Forms.DateTimePicker();
            this.myLabel3 = new ValvoTo.myLabel();
            this.myLabel4 = new ValvoTo.myLabel();
            this.CBRegimeTVAGlobal = new ValvoTo.myComboBox();
            this.CKBReduc = new ValvoTo.myCheckBox();
            this.NumPCReducGlobale = new ValvoTo.myNumUpDown();
            this.CKBAttest6pc = new ValvoTo.myCheckBox();
            this.myLabel8 = new ValvoTo.myLabel();
            this.TBRefClient = new ValvoTo.myTextBox();
            this.CKBDateInterv = new ValvoTo.myCheckBox();
            this.DTPDateIntervention = new System.Windows.Forms.DateTimePicker();
            this.CKBPrintAdrChantier = new ValvoTo.myCheckBox();
            this.CKBEnlevCli = new ValvoTo.myCheckBox();
            this.CKBPrintCoord = new ValvoTo.myCheckBox();
            this.myLabel12 = new ValvoTo.myLabel();
            this.myLabel9 = new ValvoTo.myLabel();
            this.RTBTextLibre = new System.Windows.Forms.RichTextBox();
            this.DTPEnvoi = new System.Windows.Forms.DateTimePicker();
            this.myLabel10 = new ValvoTo.myLabel();
            this.DTPDatePaiement = new System.Windows.Forms.DateTimePicker();
            this.myLabel13 = new ValvoTo.myLabel();
            this.TBMontantTVACAPayer = new ValvoTo.myTextBox();
            this.SplitContInfoDevis = new System.Windows.Forms.SplitContainer();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRight)).BeginInit();
            this.SCRight.Panel1.SuspendLayout();
            this.SCRight.Panel2.SuspendLayout();
            this.SCRight.SuspendLayout();
            this.TLPDataClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObjHistoricFactures)).BeginInit();
            this.TLPDevisPostesOptions.SuspendLayout();
            this.TLPDataDevis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReducGlobale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContInfoDevis)).BeginInit();
            this.SplitContInfoDevis.Panel1.SuspendLayout();
            this.SplitContInfoDevis.Panel2.SuspendLayout();
            this.SplitContInfoDevis.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBPrintFacture,
            this.toolStripSeparator9,
            this.TSBMail,
            this.toolStripSeparator3,
            this.TSBPreview,
            this.toolStripSeparator8,
            this.TSBSave,
            this.toolStripSeparator1,
            this.TSBClose,
            this.toolStripSeparator4,
            this.TSBCancel,
            this.toolStripSeparator5,
            this.TSBDelete,
            this.toolStripSeparator2,
            this.TSBCreateFacture,
            this.toolStripSeparator6,
            this.TSBRappel,
            this.toolStripSeparator7,
            this.toolStripButton1,
            this.TSBUnlock,
            this.toolStripSeparator10,
            this.TSBReOrder});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1221, 38);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBPrintFacture
            // 
            this.TSBPrintFacture.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBPrintFacture.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintFacture.Image")));
            this.TSBPrintFacture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrintFacture.Name = "TSBPrintFacture";
            this.TSBPrintFacture.Size = new System.Drawing.Size(109, 35);
            this.TSBPrintFacture.Text = "Imprimer Facture";
            this.TSBPrintFacture.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBPrintFacture.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBPrintFacture.Click += new System.EventHandler(this.TSBPrintDevis_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBMail
            // 
            this.TSBMail.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBMail.Image = ((System.Drawing.Image)(resources.GetObject("TSBMail.Image")));
            this.TSBMail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBMail.Name = "TSBMail";
            this.TSBMail.Size = new System.Drawing.Size(103, 35);
            this.TSBMail.Text = "Envoyer par mail";
            this.TSBMail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBMail.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBMail.Click += new System.EventHandler(this.TSBMail_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBPreview
            // 
            this.TSBPreview.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBPreview.Image = ((System.Drawing.Image)(resources.GetObject("TSBPreview.Image")));
            this.TSBPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPreview.Name = "TSBPreview";
            this.TSBPreview.Size = new System.Drawing.Size(96, 35);
            this.TSBPreview.Text = "Aperçu Facture";
            this.TSBPreview.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBPreview.Click += new System.EventHandler(this.TSBPreview_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 38);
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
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
            this.TSBDelete.ToolTipText = "Supprimer";
            this.TSBDelete.Click += new System.EventHandler(this.TSBDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBCreateFacture
            // 
            this.TSBCreateFacture.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBCreateFacture.Image = ((System.Drawing.Image)(resources.GetObject("TSBCreateFacture.Image")));
            this.TSBCreateFacture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBCreateFacture.Name = "TSBCreateFacture";
            this.TSBCreateFacture.Size = new System.Drawing.Size(111, 35);
            this.TSBCreateFacture.Text = "Créer une Facture";
            this.TSBCreateFacture.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBCreateFacture.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBCreateFacture.Visible = false;
            this.TSBCreateFacture.Click += new System.EventHandler(this.TSBCreateFacture_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBRappel
            // 
            this.TSBRappel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBRappel.Image = ((System.Drawing.Image)(resources.GetObject("TSBRappel.Image")));
            this.TSBRappel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBRappel.Name = "TSBRappel";
            this.TSBRappel.Size = new System.Drawing.Size(114, 35);
            this.TSBRappel.Text = "Envoyer un Rappel";
            this.TSBRappel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBRappel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBRappel.Visible = false;
            this.TSBRappel.Click += new System.EventHandler(this.TSBRappel_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(30, 35);
            this.toolStripButton1.Text = "test";
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click_2);
            // 
            // TSBUnlock
            // 
            this.TSBUnlock.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBUnlock.Image = ((System.Drawing.Image)(resources.GetObject("TSBUnlock.Image")));
            this.TSBUnlock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBUnlock.Name = "TSBUnlock";
            this.TSBUnlock.Size = new System.Drawing.Size(115, 35);
            this.TSBUnlock.Text = "Débloquer Facture";
            this.TSBUnlock.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBUnlock.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBUnlock.Visible = false;
            this.TSBUnlock.Click += new System.EventHandler(this.TSBUnlock_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBReOrder
            // 
            this.TSBReOrder.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.TSBReOrder.Image = ((System.Drawing.Image)(resources.GetObject("TSBReOrder.Image")));
            this.TSBReOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBReOrder.Name = "TSBReOrder";
            this.TSBReOrder.Size = new System.Drawing.Size(105, 35);
            this.TSBReOrder.Text = "Ordre des postes";
            this.TSBReOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBReOrder.Click += new System.EventHandler(this.TSBReOrder_Click);
            // 
            // SCRight
            // 
            this.SCRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRight.Location = new System.Drawing.Point(0, 0);
            this.SCRight.Name = "SCRight";
            this.SCRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCRight.Panel1
            // 
            this.SCRight.Panel1.Controls.Add(this.TLPDataClient);
            // 
            // SCRight.Panel2
            // 
            this.SCRight.Panel2.BackColor = System.Drawing.Color.White;
            this.SCRight.Panel2.Controls.Add(this.TLPDevisPostesOptions);
            this.SCRight.Size = new System.Drawing.Size(917, 846);
            this.SCRight.SplitterDistance = 86;
            this.SCRight.TabIndex = 7;
            // 
            // TLPDataClient
            // 
            this.TLPDataClient.ColumnCount = 1;
            this.TLPDataClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPDataClient.Controls.Add(this.myTextBox1, 0, 1);
            this.TLPDataClient.Controls.Add(this.LBLInfoClient, 0, 0);
            this.TLPDataClient.Controls.Add(this.DGVListObjHistoricFactures, 0, 2);
            this.TLPDataClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPDataClient.Location = new System.Drawing.Point(0, 0);
            this.TLPDataClient.Name = "TLPDataClient";
            this.TLPDataClient.RowCount = 3;
            this.TLPDataClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TLPDataClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPDataClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPDataClient.Size = new System.Drawing.Size(917, 86);
            this.TLPDataClient.TabIndex = 6;
            // 
            // myTextBox1
            // 
            this.myTextBox1.BackColor = System.Drawing.Color.PowderBlue;
            this.myTextBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.myTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.myTextBox1.Location = new System.Drawing.Point(3, 97);
            this.myTextBox1.Name = "myTextBox1";
            this.myTextBox1.ReadOnly = true;
            this.myTextBox1.Size = new System.Drawing.Size(911, 20);
            this.myTextBox1.TabIndex = 3;
            this.myTextBox1.Text = "Historique des factures";
            this.myTextBox1.Visible = false;
            // 
            // LBLInfoClient
            // 
            this.LBLInfoClient.AutoSize = true;
            this.LBLInfoClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LBLInfoClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLInfoClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLInfoClient.Location = new System.Drawing.Point(3, 0);
            this.LBLInfoClient.Name = "LBLInfoClient";
            this.LBLInfoClient.Size = new System.Drawing.Size(911, 80);
            this.LBLInfoClient.TabIndex = 1;
            this.LBLInfoClient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBLInfoClient.Click += new System.EventHandler(this.LBLInfoClient_Click);
            // 
            // DGVListObjHistoricFactures
            // 
            this.DGVListObjHistoricFactures.AllowUserToAddRows = false;
            this.DGVListObjHistoricFactures.AllowUserToDeleteRows = false;
            this.DGVListObjHistoricFactures.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObjHistoricFactures.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVListObjHistoricFactures.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVListObjHistoricFactures.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.DGVListObjHistoricFactures.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVListObjHistoricFactures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVListObjHistoricFactures.Location = new System.Drawing.Point(3, 123);
            this.DGVListObjHistoricFactures.MultiSelect = false;
            this.DGVListObjHistoricFactures.Name = "DGVListObjHistoricFactures";
            this.DGVListObjHistoricFactures.ReadOnly = true;
            this.DGVListObjHistoricFactures.RowHeadersVisible = false;
            this.DGVListObjHistoricFactures.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObjHistoricFactures.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObjHistoricFactures.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGVListObjHistoricFactures.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObjHistoricFactures.Size = new System.Drawing.Size(911, 44);
            this.DGVListObjHistoricFactures.TabIndex = 5;
            this.DGVListObjHistoricFactures.Visible = false;
            // 
            // TLPDevisPostesOptions
            // 
            this.TLPDevisPostesOptions.AutoScroll = true;
            this.TLPDevisPostesOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPDevisPostesOptions.ColumnCount = 4;
            this.TLPDevisPostesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.TLPDevisPostesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TLPDevisPostesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TLPDevisPostesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TLPDevisPostesOptions.Controls.Add(this.TBDevisNRDetails, 0, 0);
            this.TLPDevisPostesOptions.Controls.Add(this.BTAddPost, 2, 0);
            this.TLPDevisPostesOptions.Controls.Add(this.BTAddOpt, 3, 0);
            this.TLPDevisPostesOptions.Controls.Add(this.TBTotalDevisHTVA, 1, 0);
            this.TLPDevisPostesOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPDevisPostesOptions.Location = new System.Drawing.Point(0, 0);
            this.TLPDevisPostesOptions.Name = "TLPDevisPostesOptions";
            this.TLPDevisPostesOptions.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.TLPDevisPostesOptions.RowCount = 2;
            this.TLPDevisPostesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDevisPostesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPDevisPostesOptions.Size = new System.Drawing.Size(917, 756);
            this.TLPDevisPostesOptions.TabIndex = 0;
            // 
            // TBDevisNRDetails
            // 
            this.TBDevisNRDetails.BackColor = System.Drawing.Color.SkyBlue;
            this.TBDevisNRDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBDevisNRDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBDevisNRDetails.Location = new System.Drawing.Point(3, 3);
            this.TBDevisNRDetails.Name = "TBDevisNRDetails";
            this.TBDevisNRDetails.ReadOnly = true;
            this.TBDevisNRDetails.Size = new System.Drawing.Size(358, 20);
            this.TBDevisNRDetails.TabIndex = 3;
            this.TBDevisNRDetails.Text = "FACTURE";
            // 
            // BTAddPost
            // 
            this.BTAddPost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTAddPost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTAddPost.Location = new System.Drawing.Point(549, 3);
            this.BTAddPost.Name = "BTAddPost";
            this.BTAddPost.Size = new System.Drawing.Size(176, 24);
            this.BTAddPost.TabIndex = 0;
            this.BTAddPost.Text = "AJOUT POSTE";
            this.BTAddPost.UseVisualStyleBackColor = true;
            this.BTAddPost.Click += new System.EventHandler(this.myButton1_Click);
            // 
            // BTAddOpt
            // 
            this.BTAddOpt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTAddOpt.Location = new System.Drawing.Point(731, 3);
            this.BTAddOpt.Name = "BTAddOpt";
            this.BTAddOpt.Size = new System.Drawing.Size(178, 24);
            this.BTAddOpt.TabIndex = 1;
            this.BTAddOpt.Text = "AJOUT OPTION";
            this.BTAddOpt.UseVisualStyleBackColor = true;
            this.BTAddOpt.Visible = false;
            this.BTAddOpt.Click += new System.EventHandler(this.BTAddOpt_Click);
            // 
            // TBTotalDevisHTVA
            // 
            this.TBTotalDevisHTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBTotalDevisHTVA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBTotalDevisHTVA.Location = new System.Drawing.Point(367, 3);
            this.TBTotalDevisHTVA.Name = "TBTotalDevisHTVA";
            this.TBTotalDevisHTVA.ReadOnly = true;
            this.TBTotalDevisHTVA.Size = new System.Drawing.Size(176, 20);
            this.TBTotalDevisHTVA.TabIndex = 2;
            this.TBTotalDevisHTVA.Text = "TOTAL HTVA-";
            // 
            // TLPData
            // 
            this.TLPData.AutoSize = true;
            this.TLPData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPData.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TLPData.ColumnCount = 2;
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.Location = new System.Drawing.Point(40, 38);
            this.TLPData.Name = "TLPData";
            this.TLPData.RowCount = 1;
            this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPData.Size = new System.Drawing.Size(3, 2);
            this.TLPData.TabIndex = 0;
            // 
            // TLPDataDevis
            // 
            this.TLPDataDevis.AutoScroll = true;
            this.TLPDataDevis.ColumnCount = 3;
            this.TLPDataDevis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPDataDevis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPDataDevis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.TLPDataDevis.Controls.Add(this.myLabel1, 0, 2);
            this.TLPDataDevis.Controls.Add(this.TBFactureNr, 1, 2);
            this.TLPDataDevis.Controls.Add(this.LBLChoixClient, 0, 0);
            this.TLPDataDevis.Controls.Add(this.CBClient, 1, 0);
            this.TLPDataDevis.Controls.Add(this.myLabel7, 0, 1);
            this.TLPDataDevis.Controls.Add(this.CBChantier, 1, 1);
            this.TLPDataDevis.Controls.Add(this.BTAddChant, 2, 1);
            this.TLPDataDevis.Controls.Add(this.BTAddCli, 2, 0);
            this.TLPDataDevis.Controls.Add(this.DTPDateEcheance, 1, 6);
            this.TLPDataDevis.Controls.Add(this.myLabel2, 0, 6);
            this.TLPDataDevis.Controls.Add(this.myLabel5, 0, 4);
            this.TLPDataDevis.Controls.Add(this.CBFactPayee, 1, 4);
            this.TLPDataDevis.Controls.Add(this.DTPDateFactureStart, 1, 5);
            this.TLPDataDevis.Controls.Add(this.myLabel3, 0, 5);
            this.TLPDataDevis.Controls.Add(this.myLabel4, 0, 3);
            this.TLPDataDevis.Controls.Add(this.CBRegimeTVAGlobal, 1, 3);
            this.TLPDataDevis.Controls.Add(this.CKBReduc, 0, 7);
            this.TLPDataDevis.Controls.Add(this.NumPCReducGlobale, 1, 7);
            this.TLPDataDevis.Controls.Add(this.CKBAttest6pc, 0, 12);
            this.TLPDataDevis.Controls.Add(this.myLabel8, 0, 9);
            this.TLPDataDevis.Controls.Add(this.TBRefClient, 1, 9);
            this.TLPDataDevis.Controls.Add(this.CKBDateInterv, 0, 13);
            this.TLPDataDevis.Controls.Add(this.DTPDateIntervention, 1, 13);
            this.TLPDataDevis.Controls.Add(this.CKBPrintAdrChantier, 0, 10);
            this.TLPDataDevis.Controls.Add(this.CKBEnlevCli, 0, 14);
            this.TLPDataDevis.Controls.Add(this.CKBPrintCoord, 0, 11);
            this.TLPDataDevis.Controls.Add(this.myLabel12, 0, 15);
            this.TLPDataDevis.Controls.Add(this.myLabel9, 0, 17);
            this.TLPDataDevis.Controls.Add(this.RTBTextLibre, 1, 17);
            this.TLPDataDevis.Controls.Add(this.DTPEnvoi, 1, 15);
            this.TLPDataDevis.Controls.Add(this.myLabel10, 0, 16);
            this.TLPDataDevis.Controls.Add(this.DTPDatePaiement, 1, 16);
            this.TLPDataDevis.Controls.Add(this.myLabel13, 0, 8);
            this.TLPDataDevis.Controls.Add(this.TBMontantTVACAPayer, 1, 8);
            this.TLPDataDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPDataDevis.Location = new System.Drawing.Point(0, 0);
            this.TLPDataDevis.Name = "TLPDataDevis";
            this.TLPDataDevis.RowCount = 19;
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.Size = new System.Drawing.Size(300, 846);
            this.TLPDataDevis.TabIndex = 1;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel1.Location = new System.Drawing.Point(3, 60);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(123, 30);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "Numéro Facture";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBFactureNr
            // 
            this.TBFactureNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBFactureNr.Location = new System.Drawing.Point(132, 63);
            this.TBFactureNr.Name = "TBFactureNr";
            this.TBFactureNr.ReadOnly = true;
            this.TBFactureNr.Size = new System.Drawing.Size(123, 20);
            this.TBFactureNr.TabIndex = 4;
            // 
            // LBLChoixClient
            // 
            this.LBLChoixClient.AutoSize = true;
            this.LBLChoixClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLChoixClient.Location = new System.Drawing.Point(3, 0);
            this.LBLChoixClient.Name = "LBLChoixClient";
            this.LBLChoixClient.Size = new System.Drawing.Size(123, 30);
            this.LBLChoixClient.TabIndex = 0;
            this.LBLChoixClient.Text = "Choix Client";
            this.LBLChoixClient.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.LBLChoixClient.Visible = false;
            // 
            // CBClient
            // 
            this.CBClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBClient.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBClient.FormattingEnabled = true;
            this.CBClient.Location = new System.Drawing.Point(132, 3);
            this.CBClient.Name = "CBClient";
            this.CBClient.Size = new System.Drawing.Size(123, 22);
            this.CBClient.TabIndex = 0;
            this.CBClient.Visible = false;
            this.CBClient.SelectedIndexChanged += new System.EventHandler(this.CBClient_SelectedIndexChanged);
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel7.Location = new System.Drawing.Point(3, 30);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.Size = new System.Drawing.Size(123, 30);
            this.myLabel7.TabIndex = 11;
            this.myLabel7.Text = "Adresse Chantier";
            this.myLabel7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CBChantier
            // 
            this.CBChantier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBChantier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBChantier.FormattingEnabled = true;
            this.CBChantier.Location = new System.Drawing.Point(132, 33);
            this.CBChantier.Name = "CBChantier";
            this.CBChantier.Size = new System.Drawing.Size(123, 21);
            this.CBChantier.TabIndex = 12;
            // 
            // BTAddChant
            // 
            this.BTAddChant.AutoSize = true;
            this.BTAddChant.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTAddChant.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTAddChant.Location = new System.Drawing.Point(261, 33);
            this.BTAddChant.Name = "BTAddChant";
            this.BTAddChant.Size = new System.Drawing.Size(36, 24);
            this.BTAddChant.TabIndex = 13;
            this.BTAddChant.Text = "+";
            this.BTAddChant.UseVisualStyleBackColor = true;
            this.BTAddChant.Click += new System.EventHandler(this.BTAddChant_Click);
            // 
            // BTAddCli
            // 
            this.BTAddCli.AutoSize = true;
            this.BTAddCli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTAddCli.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTAddCli.Location = new System.Drawing.Point(261, 3);
            this.BTAddCli.Name = "BTAddCli";
            this.BTAddCli.Size = new System.Drawing.Size(36, 24);
            this.BTAddCli.TabIndex = 13;
            this.BTAddCli.Text = "+";
            this.BTAddCli.UseVisualStyleBackColor = true;
            this.BTAddCli.Click += new System.EventHandler(this.BTAddCli_Click);
            // 
            // DTPDateEcheance
            // 
            this.DTPDateEcheance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateEcheance.Location = new System.Drawing.Point(132, 183);
            this.DTPDateEcheance.Name = "DTPDateEcheance";
            this.DTPDateEcheance.Size = new System.Drawing.Size(123, 20);
            this.DTPDateEcheance.TabIndex = 40;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel2.Location = new System.Drawing.Point(3, 180);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(123, 30);
            this.myLabel2.TabIndex = 39;
            this.myLabel2.Text = "Date Echéance";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel5.Location = new System.Drawing.Point(3, 120);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(123, 30);
            this.myLabel5.TabIndex = 41;
            this.myLabel5.Text = "Facture Payée";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CBFactPayee
            // 
            this.CBFactPayee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBFactPayee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFactPayee.FormattingEnabled = true;
            this.CBFactPayee.Location = new System.Drawing.Point(132, 123);
            this.CBFactPayee.Name = "CBFactPayee";
            this.CBFactPayee.Size = new System.Drawing.Size(123, 21);
            this.CBFactPayee.TabIndex = 42;
            this.CBFactPayee.SelectedIndexChanged += new System.EventHandler(this.CBFactPayee_SelectedIndexChanged);
            // 
            // DTPDateFactureStart
            // 
            this.DTPDateFactureStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateFactureStart.Location = new System.Drawing.Point(132, 153);
            this.DTPDateFactureStart.Name = "DTPDateFactureStart";
            this.DTPDateFactureStart.Size = new System.Drawing.Size(123, 20);
            this.DTPDateFactureStart.TabIndex = 38;
            this.DTPDateFactureStart.ValueChanged += new System.EventHandler(this.DTPDateFactureStart_ValueChanged_1);
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel3.Location = new System.Drawing.Point(3, 150);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(123, 30);
            this.myLabel3.TabIndex = 37;
            this.myLabel3.Text = "Date Facturation";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel4.Location = new System.Drawing.Point(3, 90);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(123, 30);
            this.myLabel4.TabIndex = 3;
            this.myLabel4.Text = "Régime TVA (%)";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CBRegimeTVAGlobal
            // 
            this.CBRegimeTVAGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBRegimeTVAGlobal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBRegimeTVAGlobal.FormattingEnabled = true;
            this.CBRegimeTVAGlobal.Location = new System.Drawing.Point(132, 93);
            this.CBRegimeTVAGlobal.Name = "CBRegimeTVAGlobal";
            this.CBRegimeTVAGlobal.Size = new System.Drawing.Size(123, 21);
            this.CBRegimeTVAGlobal.TabIndex = 7;
            // 
            // CKBReduc
            // 
            this.CKBReduc.AutoSize = true;
            this.CKBReduc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBReduc.Location = new System.Drawing.Point(3, 213);
            this.CKBReduc.Name = "CKBReduc";
            this.CKBReduc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBReduc.Size = new System.Drawing.Size(123, 24);
            this.CKBReduc.TabIndex = 4;
            this.CKBReduc.Text = "Réduction %";
            this.CKBReduc.UseVisualStyleBackColor = true;
            this.CKBReduc.CheckedChanged += new System.EventHandler(this.CKBReduc_CheckedChanged);
            // 
            // NumPCReducGlobale
            // 
            this.NumPCReducGlobale.DecimalPlaces = 2;
            this.NumPCReducGlobale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPCReducGlobale.Enabled = false;
            this.NumPCReducGlobale.Location = new System.Drawing.Point(132, 213);
            this.NumPCReducGlobale.Name = "NumPCReducGlobale";
            this.NumPCReducGlobale.Size = new System.Drawing.Size(123, 20);
            this.NumPCReducGlobale.TabIndex = 9;
            this.NumPCReducGlobale.ValueChanged += new System.EventHandler(this.NumPCReducGlobale_ValueChanged);
            // 
            // CKBAttest6pc
            // 
            this.CKBAttest6pc.AutoSize = true;
            this.CKBAttest6pc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBAttest6pc.Location = new System.Drawing.Point(3, 363);
            this.CKBAttest6pc.Name = "CKBAttest6pc";
            this.CKBAttest6pc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBAttest6pc.Size = new System.Drawing.Size(123, 24);
            this.CKBAttest6pc.TabIndex = 1;
            this.CKBAttest6pc.Text = "Attestation à signer par le propriétaire - taux de 6%";
            this.CKBAttest6pc.UseVisualStyleBackColor = true;
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel8.Location = new System.Drawing.Point(3, 270);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.Size = new System.Drawing.Size(123, 30);
            this.myLabel8.TabIndex = 14;
            this.myLabel8.Text = "Référence Client";
            this.myLabel8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBRefClient
            // 
            this.TBRefClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBRefClient.Location = new System.Drawing.Point(132, 273);
            this.TBRefClient.Name = "TBRefClient";
            this.TBRefClient.Size = new System.Drawing.Size(123, 20);
            this.TBRefClient.TabIndex = 15;
            // 
            // CKBDateInterv
            // 
            this.CKBDateInterv.AutoSize = true;
            this.CKBDateInterv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBDateInterv.Location = new System.Drawing.Point(3, 393);
            this.CKBDateInterv.Name = "CKBDateInterv";
            this.CKBDateInterv.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBDateInterv.Size = new System.Drawing.Size(123, 24);
            this.CKBDateInterv.TabIndex = 2;
            this.CKBDateInterv.Text = "Date intervention prévue";
            this.CKBDateInterv.UseVisualStyleBackColor = true;
            // 
            // DTPDateIntervention
            // 
            this.DTPDateIntervention.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateIntervention.Location = new System.Drawing.Point(132, 393);
            this.DTPDateIntervention.Name = "DTPDateIntervention";
            this.DTPDateIntervention.Size = new System.Drawing.Size(123, 20);
            this.DTPDateIntervention.TabIndex = 8;
            // 
            // CKBPrintAdrChantier
            // 
            this.CKBPrintAdrChantier.AutoSize = true;
            this.CKBPrintAdrChantier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBPrintAdrChantier.Location = new System.Drawing.Point(3, 303);
            this.CKBPrintAdrChantier.Name = "CKBPrintAdrChantier";
            this.CKBPrintAdrChantier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBPrintAdrChantier.Size = new System.Drawing.Size(123, 24);
            this.CKBPrintAdrChantier.TabIndex = 24;
            this.CKBPrintAdrChantier.Text = "Afficher l\'adresse du chantier";
            this.CKBPrintAdrChantier.UseVisualStyleBackColor = true;
            // 
            // CKBEnlevCli
            // 
            this.CKBEnlevCli.AutoSize = true;
            this.CKBEnlevCli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBEnlevCli.Location = new System.Drawing.Point(3, 423);
            this.CKBEnlevCli.Name = "CKBEnlevCli";
            this.CKBEnlevCli.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBEnlevCli.Size = new System.Drawing.Size(123, 24);
            this.CKBEnlevCli.TabIndex = 3;
            this.CKBEnlevCli.Text = "Enlèvement par le client";
            this.CKBEnlevCli.UseVisualStyleBackColor = true;
            // 
            // CKBPrintCoord
            // 
            this.CKBPrintCoord.AutoSize = true;
            this.CKBPrintCoord.Checked = true;
            this.CKBPrintCoord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CKBPrintCoord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBPrintCoord.Location = new System.Drawing.Point(3, 333);
            this.CKBPrintCoord.Name = "CKBPrintCoord";
            this.CKBPrintCoord.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBPrintCoord.Size = new System.Drawing.Size(123, 24);
            this.CKBPrintCoord.TabIndex = 28;
            this.CKBPrintCoord.Text = "Afficher mes coordonnées";
            this.CKBPrintCoord.UseVisualStyleBackColor = true;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel12.Location = new System.Drawing.Point(3, 450);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Size = new System.Drawing.Size(123, 30);
            this.myLabel12.TabIndex = 32;
            this.myLabel12.Text = "Date d\'envoi ";
            this.myLabel12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel9.Location = new System.Drawing.Point(3, 510);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Size = new System.Drawing.Size(123, 30);
            this.myLabel9.TabIndex = 25;
            this.myLabel9.Text = "Texte Libre";
            this.myLabel9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // RTBTextLibre
            // 
            this.TLPDataDevis.SetColumnSpan(this.RTBTextLibre, 2);
            this.RTBTextLibre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTBTextLibre.Location = new System.Drawing.Point(132, 513);
            this.RTBTextLibre.Name = "RTBTextLibre";
            this.TLPDataDevis.SetRowSpan(this.RTBTextLibre, 2);
            this.RTBTextLibre.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.RTBTextLibre.Size = new System.Drawing.Size(165, 330);
            this.RTBTextLibre.TabIndex = 7;
            this.RTBTextLibre.Text = "Texte Libre";
            // 
            // DTPEnvoi
            // 
            this.DTPEnvoi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPEnvoi.Enabled = false;
            this.DTPEnvoi.Location = new System.Drawing.Point(132, 453);
            this.DTPEnvoi.Name = "DTPEnvoi";
            this.DTPEnvoi.Size = new System.Drawing.Size(123, 20);
            this.DTPEnvoi.TabIndex = 34;
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel10.Location = new System.Drawing.Point(3, 480);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Size = new System.Drawing.Size(123, 30);
            this.myLabel10.TabIndex = 36;
            this.myLabel10.Text = "Date de paiement";
            this.myLabel10.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DTPDatePaiement
            // 
            this.DTPDatePaiement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDatePaiement.Location = new System.Drawing.Point(132, 483);
            this.DTPDatePaiement.Name = "DTPDatePaiement";
            this.DTPDatePaiement.Size = new System.Drawing.Size(123, 20);
            this.DTPDatePaiement.TabIndex = 35;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel13.Location = new System.Drawing.Point(3, 240);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.Size = new System.Drawing.Size(123, 30);
            this.myLabel13.TabIndex = 45;
            this.myLabel13.Text = "Montant à payer TVAC";
            this.myLabel13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBMontantTVACAPayer
            // 
            this.TBMontantTVACAPayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBMontantTVACAPayer.Location = new System.Drawing.Point(132, 243);
            this.TBMontantTVACAPayer.Name = "TBMontantTVACAPayer";
            this.TBMontantTVACAPayer.ReadOnly = true;
            this.TBMontantTVACAPayer.Size = new System.Drawing.Size(123, 20);
            this.TBMontantTVACAPayer.TabIndex = 46;
            // 
            // SplitContInfoDevis
            // 
            this.SplitContInfoDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContInfoDevis.Location = new System.Drawing.Point(0, 38);
            this.SplitContInfoDevis.Name = "SplitContInfoDevis";
            // 
            // SplitContInfoDevis.Panel1
            // 
            this.SplitContInfoDevis.Panel1.Controls.Add(this.TLPDataDevis);
            this.SplitContInfoDevis.Panel1.Controls.Add(this.TLPData);
            // 
            // SplitContInfoDevis.Panel2
            // 
            this.SplitContInfoDevis.Panel2.Controls.Add(this.SCRight);
            this.SplitContInfoDevis.Size = new System.Drawing.Size(1221, 846);
            this.SplitContInfoDevis.SplitterDistance = 300;
            this.SplitContInfoDevis.TabIndex = 1;
            // 
            // FrmFicheFactureWithoutDevis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1221, 884);
            this.Controls.Add(this.SplitContInfoDevis);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFicheFactureWithoutDevis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Facture Sans Devis";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmFicheFactureWithoutDevis_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.SCRight.Panel1.ResumeLayout(false);
            this.SCRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRight)).EndInit();
            this.SCRight.ResumeLayout(false);
            this.TLPDataClient.ResumeLayout(false);
            this.TLPDataClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObjHistoricFactures)).EndInit();
            this.TLPDevisPostesOptions.ResumeLayout(false);
            this.TLPDevisPostesOptions.PerformLayout();
            this.TLPDataDevis.ResumeLayout(false);
            this.TLPDataDevis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReducGlobale)).EndInit();
            this.SplitContInfoDevis.Panel1.ResumeLayout(false);
            this.SplitContInfoDevis.Panel1.PerformLayout();
            this.SplitContInfoDevis.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContInfoDevis)).EndInit();
            this.SplitContInfoDevis.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.ToolStripButton TSBSave;
        private System.Windows.Forms.ToolStripButton TSBDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton TSBCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton TSBPrintFacture;
        private System.Windows.Forms.ToolStripButton TSBCreateFacture;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton TSBRappel;
        private System.Windows.Forms.ToolStripButton TSBMail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.SplitContainer SCRight;
        private System.Windows.Forms.TableLayoutPanel TLPDataClient;
        private myTextBox myTextBox1;
        private myLabel LBLInfoClient;
        private System.Windows.Forms.DataGridView DGVListObjHistoricFactures;
        private System.Windows.Forms.TableLayoutPanel TLPDevisPostesOptions;
        private myTextBox TBDevisNRDetails;
        private myButton BTAddPost;
        private myButton BTAddOpt;
        private myTextBox TBTotalDevisHTVA;
        private System.Windows.Forms.TableLayoutPanel TLPData;
        private System.Windows.Forms.TableLayoutPanel TLPDataDevis;
        private myCheckBox CKBReduc;
        private myCheckBox CKBEnlevCli;
        private myCheckBox CKBDateInterv;

        private myNumUpDown NumPCReducGlobale;
        private myCheckBox CKBAttest6pc;
        private myLabel myLabel1;
        private System.Windows.Forms.DateTimePicker DTPDateIntervention;
        private myLabel myLabel4;
        private myTextBox TBFactureNr;
        private myComboBox CBRegimeTVAGlobal;
        private myLabel LBLChoixClient;
        private myComboBox CBClient;
        private myLabel myLabel7;
        private myComboBox CBChantier;
        private myButton BTAddChant;
        private myLabel myLabel8;
        private myTextBox TBRefClient;
        private myCheckBox CKBPrintAdrChantier;
        private myCheckBox CKBPrintCoord;
        private System.Windows.Forms.RichTextBox RTBTextLibre;
        private myLabel myLabel9;
        private myLabel myLabel12;
        private System.Windows.Forms.DateTimePicker DTPEnvoi;

        private myButton BTAddCli;
        private System.Windows.Forms.SplitContainer SplitContInfoDevis;
        private myLabel myLabel10;
        private System.Windows.Forms.DateTimePicker DTPDatePaiement;
        private myLabel myLabel3;
        private System.Windows.Forms.DateTimePicker DTPDateFactureStart;
        private myLabel myLabel2;
        private System.Windows.Forms.DateTimePicker DTPDateEcheance;
        private myLabel myLabel5;
        private myComboBox CBFactPayee;
        private System.Windows.Forms.ToolStripButton TSBUnlock;
        private myLabel myLabel13;
        private myTextBox TBMontantTVACAPayer;

        private System.Windows.Forms.ToolStripButton TSBPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton TSBReOrder;


    }
}
