
namespace ValvoTo
{
    partial class FrmFicheDevis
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFicheDevis));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrintDevis = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBMail = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBShowDevis = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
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
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBReOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.SCRight = new System.Windows.Forms.SplitContainer();
            this.TLPDataClient = new System.Windows.Forms.TableLayoutPanel();
            this.myTextBox1 = new myTextBox();
            this.LBLInfoClient = new myLabel();
            this.DGVListObjHistoricDevis = new System.Windows.Forms.DataGridView();
            this.TLPDevisPostesOptions = new System.Windows.Forms.TableLayoutPanel();
            this.TBDevisNRDetails = new myTextBox();
            this.BTAddPost = new myButton();
            this.BTAddOpt = new myButton();
            this.TBTotalDevisHTVA = new myTextBox();
            this.TLPData = new System.Windows.Forms.TableLayoutPanel();
            this.TLPDataDevis = new System.Windows.Forms.TableLayoutPanel();
            this.CKBFactInter = new myCheckBox();
            this.TBMontantAcompteHTVA = new myTextBox();
            this.CKBAcompte = new myCheckBox();
            this.CKBReduc = new myCheckBox();
            this.CKBEnlevCli = new myCheckBox();
            this.CKBDateInterv = new myCheckBox();
            this.NumPCReducGlobale = new myNumUpDown();
            this.CKBAttest6pc = new myCheckBox();
            this.myLabel5 = new myLabel();
            this.DTPDateDevisEnd = new System.Windows.Forms.DateTimePicker();
            this.myLabel1 = new myLabel();
            this.DTPDateIntervention = new System.Windows.Forms.DateTimePicker();
            this.myLabel2 = new myLabel();
            this.myLabel3 = new myLabel();
            this.myLabel4 = new myLabel();
            this.TBDevisNr = new myTextBox();
            this.DTPDateDevisStart = new System.Windows.Forms.DateTimePicker();
            this.CBRegimeTVAGlobal = new myComboBox();
            this.CBDevisAccepte = new myComboBox();
            this.LBLChoixClient = new myLabel();
            this.CBClient = new myComboBox();
            this.myLabel6 = new myLabel();
            this.TBMontantHTVA = new myTextBox();
            this.myLabel7 = new myLabel();
            this.CBChantier = new myComboBox();
            this.BTAddChant = new myButton();
            this.myLabel8 = new myLabel();
            this.TBRefClient = new myTextBox();
            this.CKBPrintAdrChantier = new myCheckBox();
            this.CKBPrintCoord = new myCheckBox();
            this.lblp = new myLabel();
            this.myLabel12 = new myLabel();
            this.DTPDateAccept = new System.Windows.Forms.DateTimePicker();
            this.DTPEnvoi = new System.Windows.Forms.DateTimePicker();
            this.BTAddCli = new myButton();
            this.myLabel13 = new myLabel();
            this.TBMontantTVACAPayer = new myTextBox();
            this.NumPCAcompte = new myNumUpDown();
            this.myLabel10 = new myLabel();
            this.CKBCanHaveReducFastAccepted = new myCheckBox();
            this.NumPCReducFastAccepted = new myNumUpDown();
            this.myLabel11 = new myLabel();
            this.myLabel14 = new myLabel();
            this.DTPDateForReducFast = new System.Windows.Forms.DateTimePicker();
            this.CKBisReducFastAcceptedValid = new myCheckBox();
            this.myLabel9 = new myLabel();
            this.RTBTextLibre = new System.Windows.Forms.RichTextBox();
            this.SplitContInfoDevis = new System.Windows.Forms.SplitContainer();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRight)).BeginInit();
            this.SCRight.Panel1.SuspendLayout();
            this.SCRight.Panel2.SuspendLayout();
            this.SCRight.SuspendLayout();
            this.TLPDataClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObjHistoricDevis)).BeginInit();
            this.TLPDevisPostesOptions.SuspendLayout();
            this.TLPDataDevis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReducGlobale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCAcompte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReducFastAccepted)).BeginInit();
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
            this.TSBPrintDevis,
            this.toolStripSeparator8,
            this.TSBMail,
            this.toolStripSeparator3,
            this.TSBShowDevis,
            this.toolStripSeparator7,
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
            this.toolStripSeparator9,
            this.TSBReOrder,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1221, 38);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBPrintDevis
            // 
            this.TSBPrintDevis.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBPrintDevis.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintDevis.Image")));
            this.TSBPrintDevis.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.TSBPrintDevis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrintDevis.Name = "TSBPrintDevis";
            this.TSBPrintDevis.Size = new System.Drawing.Size(98, 35);
            this.TSBPrintDevis.Text = "Imprimer Devis";
            this.TSBPrintDevis.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBPrintDevis.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBPrintDevis.Click += new System.EventHandler(this.TSBPrintDevis_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 38);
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
            // TSBShowDevis
            // 
            this.TSBShowDevis.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBShowDevis.Image = ((System.Drawing.Image)(resources.GetObject("TSBShowDevis.Image")));
            this.TSBShowDevis.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBShowDevis.Name = "TSBShowDevis";
            this.TSBShowDevis.Size = new System.Drawing.Size(85, 35);
            this.TSBShowDevis.Text = "Aperçu Devis";
            this.TSBShowDevis.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBShowDevis.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBShowDevis.Click += new System.EventHandler(this.TSBShowDevis_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 38);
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
            this.TSBClose.Size = new System.Drawing.Size(135, 35);
            this.TSBClose.Text = "Enregistrer et Fermer ";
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
            this.TSBRappel.Click += new System.EventHandler(this.TSBRappel_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 38);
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
            this.SCRight.SplitterDistance = 94;
            this.SCRight.TabIndex = 7;
            // 
            // TLPDataClient
            // 
            this.TLPDataClient.ColumnCount = 1;
            this.TLPDataClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPDataClient.Controls.Add(this.myTextBox1, 0, 1);
            this.TLPDataClient.Controls.Add(this.LBLInfoClient, 0, 0);
            this.TLPDataClient.Controls.Add(this.DGVListObjHistoricDevis, 0, 2);
            this.TLPDataClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPDataClient.Location = new System.Drawing.Point(0, 0);
            this.TLPDataClient.Name = "TLPDataClient";
            this.TLPDataClient.RowCount = 3;
            this.TLPDataClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TLPDataClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPDataClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPDataClient.Size = new System.Drawing.Size(917, 94);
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
            this.myTextBox1.Text = "Historique des devis";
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
            // DGVListObjHistoricDevis
            // 
            this.DGVListObjHistoricDevis.AllowUserToAddRows = false;
            this.DGVListObjHistoricDevis.AllowUserToDeleteRows = false;
            this.DGVListObjHistoricDevis.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObjHistoricDevis.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVListObjHistoricDevis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVListObjHistoricDevis.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.DGVListObjHistoricDevis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVListObjHistoricDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVListObjHistoricDevis.Location = new System.Drawing.Point(3, 123);
            this.DGVListObjHistoricDevis.MultiSelect = false;
            this.DGVListObjHistoricDevis.Name = "DGVListObjHistoricDevis";
            this.DGVListObjHistoricDevis.ReadOnly = true;
            this.DGVListObjHistoricDevis.RowHeadersVisible = false;
            this.DGVListObjHistoricDevis.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObjHistoricDevis.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObjHistoricDevis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGVListObjHistoricDevis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObjHistoricDevis.Size = new System.Drawing.Size(911, 44);
            this.DGVListObjHistoricDevis.TabIndex = 5;
            this.DGVListObjHistoricDevis.Visible = false;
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
            this.TLPDevisPostesOptions.Size = new System.Drawing.Size(917, 748);
            this.TLPDevisPostesOptions.TabIndex = 0;
            // 
            // TBDevisNRDetails
            // 
            this.TBDevisNRDetails.BackColor = System.Drawing.Color.SkyBlue;
            this.TBDevisNRDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBDevisNRDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBDevisNRDetails.Location = new System.Drawing.Point(3, 3);
            this.TBDevisNRDetails.Name = "TBDevisNRDetails";
            this.TBDevisNRDetails.ReadOnly = true;
            this.TBDevisNRDetails.Size = new System.Drawing.Size(358, 22);
            this.TBDevisNRDetails.TabIndex = 3;
            this.TBDevisNRDetails.Text = "DEVIS";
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
            this.BTAddOpt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTAddOpt.Location = new System.Drawing.Point(731, 3);
            this.BTAddOpt.Name = "BTAddOpt";
            this.BTAddOpt.Size = new System.Drawing.Size(178, 24);
            this.BTAddOpt.TabIndex = 1;
            this.BTAddOpt.Text = "AJOUT OPTION";
            this.BTAddOpt.UseVisualStyleBackColor = true;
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
            this.TLPDataDevis.Controls.Add(this.CKBFactInter, 0, 17);
            this.TLPDataDevis.Controls.Add(this.TBMontantAcompteHTVA, 1, 15);
            this.TLPDataDevis.Controls.Add(this.CKBAcompte, 0, 15);
            this.TLPDataDevis.Controls.Add(this.CKBReduc, 0, 13);
            this.TLPDataDevis.Controls.Add(this.CKBEnlevCli, 0, 12);
            this.TLPDataDevis.Controls.Add(this.CKBDateInterv, 0, 11);
            this.TLPDataDevis.Controls.Add(this.NumPCReducGlobale, 1, 13);
            this.TLPDataDevis.Controls.Add(this.CKBAttest6pc, 0, 10);
            this.TLPDataDevis.Controls.Add(this.myLabel5, 0, 6);
            this.TLPDataDevis.Controls.Add(this.DTPDateDevisEnd, 1, 4);
            this.TLPDataDevis.Controls.Add(this.myLabel1, 0, 2);
            this.TLPDataDevis.Controls.Add(this.DTPDateIntervention, 1, 11);
            this.TLPDataDevis.Controls.Add(this.myLabel2, 0, 4);
            this.TLPDataDevis.Controls.Add(this.myLabel3, 0, 3);
            this.TLPDataDevis.Controls.Add(this.myLabel4, 0, 5);
            this.TLPDataDevis.Controls.Add(this.TBDevisNr, 1, 2);
            this.TLPDataDevis.Controls.Add(this.DTPDateDevisStart, 1, 3);
            this.TLPDataDevis.Controls.Add(this.CBRegimeTVAGlobal, 1, 5);
            this.TLPDataDevis.Controls.Add(this.CBDevisAccepte, 1, 6);
            this.TLPDataDevis.Controls.Add(this.LBLChoixClient, 0, 0);
            this.TLPDataDevis.Controls.Add(this.CBClient, 1, 0);
            this.TLPDataDevis.Controls.Add(this.myLabel6, 0, 7);
            this.TLPDataDevis.Controls.Add(this.TBMontantHTVA, 1, 7);
            this.TLPDataDevis.Controls.Add(this.myLabel7, 0, 1);
            this.TLPDataDevis.Controls.Add(this.CBChantier, 1, 1);
            this.TLPDataDevis.Controls.Add(this.BTAddChant, 2, 1);
            this.TLPDataDevis.Controls.Add(this.myLabel8, 0, 8);
            this.TLPDataDevis.Controls.Add(this.TBRefClient, 1, 8);
            this.TLPDataDevis.Controls.Add(this.CKBPrintAdrChantier, 0, 9);
            this.TLPDataDevis.Controls.Add(this.CKBPrintCoord, 0, 18);
            this.TLPDataDevis.Controls.Add(this.lblp, 0, 19);
            this.TLPDataDevis.Controls.Add(this.myLabel12, 0, 20);
            this.TLPDataDevis.Controls.Add(this.DTPDateAccept, 1, 19);
            this.TLPDataDevis.Controls.Add(this.DTPEnvoi, 1, 20);
            this.TLPDataDevis.Controls.Add(this.BTAddCli, 2, 0);
            this.TLPDataDevis.Controls.Add(this.myLabel13, 0, 14);
            this.TLPDataDevis.Controls.Add(this.TBMontantTVACAPayer, 1, 14);
            this.TLPDataDevis.Controls.Add(this.NumPCAcompte, 1, 16);
            this.TLPDataDevis.Controls.Add(this.myLabel10, 0, 16);
            this.TLPDataDevis.Controls.Add(this.CKBCanHaveReducFastAccepted, 0, 21);
            this.TLPDataDevis.Controls.Add(this.NumPCReducFastAccepted, 1, 22);
            this.TLPDataDevis.Controls.Add(this.myLabel11, 0, 22);
            this.TLPDataDevis.Controls.Add(this.myLabel14, 0, 23);
            this.TLPDataDevis.Controls.Add(this.DTPDateForReducFast, 1, 23);
            this.TLPDataDevis.Controls.Add(this.CKBisReducFastAcceptedValid, 0, 24);
            this.TLPDataDevis.Controls.Add(this.myLabel9, 0, 25);
            this.TLPDataDevis.Controls.Add(this.RTBTextLibre, 1, 25);
            this.TLPDataDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPDataDevis.Location = new System.Drawing.Point(0, 0);
            this.TLPDataDevis.Name = "TLPDataDevis";
            this.TLPDataDevis.RowCount = 26;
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
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataDevis.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPDataDevis.Size = new System.Drawing.Size(300, 846);
            this.TLPDataDevis.TabIndex = 1;
            // 
            // CKBFactInter
            // 
            this.CKBFactInter.AutoSize = true;
            this.TLPDataDevis.SetColumnSpan(this.CKBFactInter, 2);
            this.CKBFactInter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBFactInter.Location = new System.Drawing.Point(3, 503);
            this.CKBFactInter.Name = "CKBFactInter";
            this.CKBFactInter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBFactInter.Size = new System.Drawing.Size(252, 24);
            this.CKBFactInter.TabIndex = 6;
            this.CKBFactInter.Text = "Factures intermédiaires";
            this.CKBFactInter.UseVisualStyleBackColor = true;
            // 
            // TBMontantAcompteHTVA
            // 
            this.TBMontantAcompteHTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBMontantAcompteHTVA.Location = new System.Drawing.Point(132, 453);
            this.TBMontantAcompteHTVA.Name = "TBMontantAcompteHTVA";
            this.TBMontantAcompteHTVA.ReadOnly = true;
            this.TBMontantAcompteHTVA.Size = new System.Drawing.Size(123, 20);
            this.TBMontantAcompteHTVA.TabIndex = 10;
            this.TBMontantAcompteHTVA.Visible = false;
            // 
            // CKBAcompte
            // 
            this.CKBAcompte.AutoSize = true;
            this.CKBAcompte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBAcompte.Location = new System.Drawing.Point(3, 453);
            this.CKBAcompte.Name = "CKBAcompte";
            this.CKBAcompte.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBAcompte.Size = new System.Drawing.Size(123, 24);
            this.CKBAcompte.TabIndex = 5;
            this.CKBAcompte.Text = "Facture d'acompte HTVA";
            this.CKBAcompte.UseVisualStyleBackColor = true;
            this.CKBAcompte.CheckedChanged += new System.EventHandler(this.CKBAcompte_CheckedChanged);
            // 
            // CKBReduc
            // 
            this.CKBReduc.AutoSize = true;
            this.CKBReduc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBReduc.Location = new System.Drawing.Point(3, 393);
            this.CKBReduc.Name = "CKBReduc";
            this.CKBReduc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBReduc.Size = new System.Drawing.Size(123, 24);
            this.CKBReduc.TabIndex = 4;
            this.CKBReduc.Text = "Réduction";
            this.CKBReduc.UseVisualStyleBackColor = true;
            this.CKBReduc.CheckedChanged += new System.EventHandler(this.CKBReduc_CheckedChanged);
            // 
            // CKBEnlevCli
            // 
            this.CKBEnlevCli.AutoSize = true;
            this.CKBEnlevCli.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBEnlevCli.Location = new System.Drawing.Point(3, 363);
            this.CKBEnlevCli.Name = "CKBEnlevCli";
            this.CKBEnlevCli.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBEnlevCli.Size = new System.Drawing.Size(123, 24);
            this.CKBEnlevCli.TabIndex = 3;
            this.CKBEnlevCli.Text = "Enlèvement par le client";
            this.CKBEnlevCli.UseVisualStyleBackColor = true;
            // 
            // CKBDateInterv
            // 
            this.CKBDateInterv.AutoSize = true;
            this.CKBDateInterv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBDateInterv.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CKBDateInterv.Location = new System.Drawing.Point(3, 333);
            this.CKBDateInterv.Name = "CKBDateInterv";
            this.CKBDateInterv.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBDateInterv.Size = new System.Drawing.Size(123, 24);
            this.CKBDateInterv.TabIndex = 2;
            this.CKBDateInterv.Text = "Date intervention prévue";
            this.CKBDateInterv.UseVisualStyleBackColor = true;
            // 
            // NumPCReducGlobale
            // 
            this.NumPCReducGlobale.DecimalPlaces = 2;
            this.NumPCReducGlobale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPCReducGlobale.Location = new System.Drawing.Point(132, 393);
            this.NumPCReducGlobale.Name = "NumPCReducGlobale";
            this.NumPCReducGlobale.Size = new System.Drawing.Size(123, 20);
            this.NumPCReducGlobale.TabIndex = 9;
            this.NumPCReducGlobale.ValueChanged += new System.EventHandler(this.NumPCReducGlobale_ValueChanged);
            // 
            // CKBAttest6pc
            // 
            this.CKBAttest6pc.AutoSize = true;
            this.TLPDataDevis.SetColumnSpan(this.CKBAttest6pc, 2);
            this.CKBAttest6pc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBAttest6pc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CKBAttest6pc.Location = new System.Drawing.Point(3, 303);
            this.CKBAttest6pc.Name = "CKBAttest6pc";
            this.CKBAttest6pc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBAttest6pc.Size = new System.Drawing.Size(252, 24);
            this.CKBAttest6pc.TabIndex = 1;
            this.CKBAttest6pc.Text = "Attestation à signer par le propriétaire - taux de 6%";
            this.CKBAttest6pc.UseVisualStyleBackColor = true;
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel5.Location = new System.Drawing.Point(3, 180);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(123, 30);
            this.myLabel5.TabIndex = 9;
            this.myLabel5.Text = "Etat";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DTPDateDevisEnd
            // 
            this.DTPDateDevisEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateDevisEnd.Location = new System.Drawing.Point(132, 123);
            this.DTPDateDevisEnd.Name = "DTPDateDevisEnd";
            this.DTPDateDevisEnd.Size = new System.Drawing.Size(123, 20);
            this.DTPDateDevisEnd.TabIndex = 6;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel1.Location = new System.Drawing.Point(3, 60);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(123, 30);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "Numéro Devis";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DTPDateIntervention
            // 
            this.DTPDateIntervention.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateIntervention.Location = new System.Drawing.Point(132, 333);
            this.DTPDateIntervention.Name = "DTPDateIntervention";
            this.DTPDateIntervention.Size = new System.Drawing.Size(123, 20);
            this.DTPDateIntervention.TabIndex = 8;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel2.Location = new System.Drawing.Point(3, 120);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(123, 30);
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "Date Fin Validité";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel3.Location = new System.Drawing.Point(3, 90);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(123, 30);
            this.myLabel3.TabIndex = 2;
            this.myLabel3.Text = "Date Début Validité";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel4.Location = new System.Drawing.Point(3, 150);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(123, 30);
            this.myLabel4.TabIndex = 3;
            this.myLabel4.Text = "Régime TVA (%)";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBDevisNr
            // 
            this.TBDevisNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBDevisNr.Location = new System.Drawing.Point(132, 63);
            this.TBDevisNr.Name = "TBDevisNr";
            this.TBDevisNr.ReadOnly = true;
            this.TBDevisNr.Size = new System.Drawing.Size(123, 20);
            this.TBDevisNr.TabIndex = 4;
            // 
            // DTPDateDevisStart
            // 
            this.DTPDateDevisStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateDevisStart.Location = new System.Drawing.Point(132, 93);
            this.DTPDateDevisStart.Name = "DTPDateDevisStart";
            this.DTPDateDevisStart.Size = new System.Drawing.Size(123, 20);
            this.DTPDateDevisStart.TabIndex = 5;
            this.DTPDateDevisStart.ValueChanged += new System.EventHandler(this.DTPDateDevisStart_ValueChanged);
            // 
            // CBRegimeTVAGlobal
            // 
            this.CBRegimeTVAGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBRegimeTVAGlobal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBRegimeTVAGlobal.FormattingEnabled = true;
            this.CBRegimeTVAGlobal.Location = new System.Drawing.Point(132, 153);
            this.CBRegimeTVAGlobal.Name = "CBRegimeTVAGlobal";
            this.CBRegimeTVAGlobal.Size = new System.Drawing.Size(123, 21);
            this.CBRegimeTVAGlobal.TabIndex = 7;
            // 
            // CBDevisAccepte
            // 
            this.CBDevisAccepte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBDevisAccepte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBDevisAccepte.FormattingEnabled = true;
            this.CBDevisAccepte.Location = new System.Drawing.Point(132, 183);
            this.CBDevisAccepte.Name = "CBDevisAccepte";
            this.CBDevisAccepte.Size = new System.Drawing.Size(123, 21);
            this.CBDevisAccepte.TabIndex = 8;
            this.CBDevisAccepte.SelectedIndexChanged += new System.EventHandler(this.CBDevisAccepte_SelectedIndexChanged);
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
            // myLabel6
            // 
            this.myLabel6.AutoSize = true;
            this.myLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel6.Location = new System.Drawing.Point(3, 210);
            this.myLabel6.Name = "myLabel6";
            this.myLabel6.Size = new System.Drawing.Size(123, 30);
            this.myLabel6.TabIndex = 9;
            this.myLabel6.Text = "Montant HTVA avec réduc";
            this.myLabel6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBMontantHTVA
            // 
            this.TBMontantHTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBMontantHTVA.Location = new System.Drawing.Point(132, 213);
            this.TBMontantHTVA.Name = "TBMontantHTVA";
            this.TBMontantHTVA.ReadOnly = true;
            this.TBMontantHTVA.Size = new System.Drawing.Size(123, 20);
            this.TBMontantHTVA.TabIndex = 10;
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
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel8.Location = new System.Drawing.Point(3, 240);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.Size = new System.Drawing.Size(123, 30);
            this.myLabel8.TabIndex = 14;
            this.myLabel8.Text = "Référence Client";
            this.myLabel8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBRefClient
            // 
            this.TBRefClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBRefClient.Location = new System.Drawing.Point(132, 243);
            this.TBRefClient.Name = "TBRefClient";
            this.TBRefClient.Size = new System.Drawing.Size(123, 20);
            this.TBRefClient.TabIndex = 15;
            // 
            // CKBPrintAdrChantier
            // 
            this.CKBPrintAdrChantier.AutoSize = true;
            this.TLPDataDevis.SetColumnSpan(this.CKBPrintAdrChantier, 2);
            this.CKBPrintAdrChantier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBPrintAdrChantier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CKBPrintAdrChantier.Location = new System.Drawing.Point(3, 273);
            this.CKBPrintAdrChantier.Name = "CKBPrintAdrChantier";
            this.CKBPrintAdrChantier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBPrintAdrChantier.Size = new System.Drawing.Size(252, 24);
            this.CKBPrintAdrChantier.TabIndex = 24;
            this.CKBPrintAdrChantier.Text = "Afficher l'adresse du chantier sur le devis";
            this.CKBPrintAdrChantier.UseVisualStyleBackColor = true;
            // 
            // CKBPrintCoord
            // 
            this.CKBPrintCoord.AutoSize = true;
            this.CKBPrintCoord.Checked = true;
            this.CKBPrintCoord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TLPDataDevis.SetColumnSpan(this.CKBPrintCoord, 2);
            this.CKBPrintCoord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBPrintCoord.Location = new System.Drawing.Point(3, 533);
            this.CKBPrintCoord.Name = "CKBPrintCoord";
            this.CKBPrintCoord.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBPrintCoord.Size = new System.Drawing.Size(252, 24);
            this.CKBPrintCoord.TabIndex = 28;
            this.CKBPrintCoord.Text = "Afficher mes coordonnées sur le devis";
            this.CKBPrintCoord.UseVisualStyleBackColor = true;
            // 
            // lblp
            // 
            this.lblp.AutoSize = true;
            this.lblp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblp.Location = new System.Drawing.Point(3, 560);
            this.lblp.Name = "lblp";
            this.lblp.Size = new System.Drawing.Size(123, 30);
            this.lblp.TabIndex = 31;
            this.lblp.Text = "Date d'acceptation";
            this.lblp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel12.Location = new System.Drawing.Point(3, 590);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Size = new System.Drawing.Size(123, 30);
            this.myLabel12.TabIndex = 32;
            this.myLabel12.Text = "Date d'envoi ";
            this.myLabel12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DTPDateAccept
            // 
            this.DTPDateAccept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateAccept.Location = new System.Drawing.Point(132, 563);
            this.DTPDateAccept.Name = "DTPDateAccept";
            this.DTPDateAccept.Size = new System.Drawing.Size(123, 20);
            this.DTPDateAccept.TabIndex = 33;
            // 
            // DTPEnvoi
            // 
            this.DTPEnvoi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPEnvoi.Enabled = false;
            this.DTPEnvoi.Location = new System.Drawing.Point(132, 593);
            this.DTPEnvoi.Name = "DTPEnvoi";
            this.DTPEnvoi.Size = new System.Drawing.Size(123, 20);
            this.DTPEnvoi.TabIndex = 34;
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
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel13.Location = new System.Drawing.Point(3, 420);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.Size = new System.Drawing.Size(123, 30);
            this.myLabel13.TabIndex = 46;
            this.myLabel13.Text = "Montant à payer TVAC";
            this.myLabel13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBMontantTVACAPayer
            // 
            this.TBMontantTVACAPayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBMontantTVACAPayer.Location = new System.Drawing.Point(132, 423);
            this.TBMontantTVACAPayer.Name = "TBMontantTVACAPayer";
            this.TBMontantTVACAPayer.ReadOnly = true;
            this.TBMontantTVACAPayer.Size = new System.Drawing.Size(123, 20);
            this.TBMontantTVACAPayer.TabIndex = 47;
            // 
            // NumPCAcompte
            // 
            this.NumPCAcompte.DecimalPlaces = 2;
            this.NumPCAcompte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPCAcompte.Enabled = false;
            this.NumPCAcompte.Location = new System.Drawing.Point(132, 483);
            this.NumPCAcompte.Name = "NumPCAcompte";
            this.NumPCAcompte.Size = new System.Drawing.Size(123, 20);
            this.NumPCAcompte.TabIndex = 48;
            this.NumPCAcompte.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.NumPCAcompte.ValueChanged += new System.EventHandler(this.NumPCAcompte_ValueChanged);
            // 
            // myLabel10
            // 
            this.myLabel10.AutoSize = true;
            this.myLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel10.Location = new System.Drawing.Point(3, 480);
            this.myLabel10.Name = "myLabel10";
            this.myLabel10.Size = new System.Drawing.Size(123, 20);
            this.myLabel10.TabIndex = 49;
            this.myLabel10.Text = "Pourcentage Acompte";
            this.myLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CKBCanHaveReducFastAccepted
            // 
            this.CKBCanHaveReducFastAccepted.AutoSize = true;
            this.TLPDataDevis.SetColumnSpan(this.CKBCanHaveReducFastAccepted, 2);
            this.CKBCanHaveReducFastAccepted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBCanHaveReducFastAccepted.Location = new System.Drawing.Point(3, 623);
            this.CKBCanHaveReducFastAccepted.Name = "CKBCanHaveReducFastAccepted";
            this.CKBCanHaveReducFastAccepted.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBCanHaveReducFastAccepted.Size = new System.Drawing.Size(252, 24);
            this.CKBCanHaveReducFastAccepted.TabIndex = 50;
            this.CKBCanHaveReducFastAccepted.Text = "Réduction Si Acceptation Rapide";
            this.CKBCanHaveReducFastAccepted.UseVisualStyleBackColor = true;
            this.CKBCanHaveReducFastAccepted.CheckedChanged += new System.EventHandler(this.CKBCanHaveReducFastAccepted_CheckedChanged);
            // 
            // NumPCReducFastAccepted
            // 
            this.NumPCReducFastAccepted.DecimalPlaces = 2;
            this.NumPCReducFastAccepted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPCReducFastAccepted.Location = new System.Drawing.Point(132, 653);
            this.NumPCReducFastAccepted.Name = "NumPCReducFastAccepted";
            this.NumPCReducFastAccepted.Size = new System.Drawing.Size(123, 20);
            this.NumPCReducFastAccepted.TabIndex = 51;
            this.NumPCReducFastAccepted.ValueChanged += new System.EventHandler(this.NumPCReducFastAccepted_ValueChanged);
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel11.Location = new System.Drawing.Point(3, 650);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Size = new System.Drawing.Size(123, 30);
            this.myLabel11.TabIndex = 52;
            this.myLabel11.Text = "Réduction Accept. Rapide";
            this.myLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // myLabel14
            // 
            this.myLabel14.AutoSize = true;
            this.myLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel14.Location = new System.Drawing.Point(3, 680);
            this.myLabel14.Name = "myLabel14";
            this.myLabel14.Size = new System.Drawing.Size(123, 30);
            this.myLabel14.TabIndex = 53;
            this.myLabel14.Text = "Réduction Accept. Rapide";
            this.myLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DTPDateForReducFast
            // 
            this.DTPDateForReducFast.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateForReducFast.Location = new System.Drawing.Point(132, 683);
            this.DTPDateForReducFast.Name = "DTPDateForReducFast";
            this.DTPDateForReducFast.Size = new System.Drawing.Size(123, 20);
            this.DTPDateForReducFast.TabIndex = 54;
            // 
            // CKBisReducFastAcceptedValid
            // 
            this.CKBisReducFastAcceptedValid.AutoSize = true;
            this.TLPDataDevis.SetColumnSpan(this.CKBisReducFastAcceptedValid, 2);
            this.CKBisReducFastAcceptedValid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBisReducFastAcceptedValid.Location = new System.Drawing.Point(3, 713);
            this.CKBisReducFastAcceptedValid.Name = "CKBisReducFastAcceptedValid";
            this.CKBisReducFastAcceptedValid.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBisReducFastAcceptedValid.Size = new System.Drawing.Size(252, 24);
            this.CKBisReducFastAcceptedValid.TabIndex = 55;
            this.CKBisReducFastAcceptedValid.Text = "Réduction Acceptation Rapide OK";
            this.CKBisReducFastAcceptedValid.UseVisualStyleBackColor = true;
            this.CKBisReducFastAcceptedValid.CheckedChanged += new System.EventHandler(this.CKBisReducFastAcceptedValid_CheckedChanged);
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel9.Location = new System.Drawing.Point(3, 740);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Size = new System.Drawing.Size(123, 306);
            this.myLabel9.TabIndex = 25;
            this.myLabel9.Text = "Texte Libre";
            this.myLabel9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // RTBTextLibre
            // 
            this.TLPDataDevis.SetColumnSpan(this.RTBTextLibre, 2);
            this.RTBTextLibre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTBTextLibre.Location = new System.Drawing.Point(132, 743);
            this.RTBTextLibre.Name = "RTBTextLibre";
            this.RTBTextLibre.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.RTBTextLibre.Size = new System.Drawing.Size(165, 300);
            this.RTBTextLibre.TabIndex = 7;
            this.RTBTextLibre.Text = "Texte Libre";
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
            // FrmFicheDevis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1221, 884);
            this.Controls.Add(this.SplitContInfoDevis);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFicheDevis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Devis";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmFicheDevis_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.SCRight.Panel1.ResumeLayout(false);
            this.SCRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRight)).EndInit();
            this.SCRight.ResumeLayout(false);
            this.TLPDataClient.ResumeLayout(false);
            this.TLPDataClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObjHistoricDevis)).EndInit();
            this.TLPDevisPostesOptions.ResumeLayout(false);
            this.TLPDevisPostesOptions.PerformLayout();
            this.TLPDataDevis.ResumeLayout(false);
            this.TLPDataDevis.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReducGlobale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCAcompte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCReducFastAccepted)).EndInit();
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
        private System.Windows.Forms.ToolStripButton TSBPrintDevis;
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
        private System.Windows.Forms.DataGridView DGVListObjHistoricDevis;
        private System.Windows.Forms.TableLayoutPanel TLPDevisPostesOptions;
        private myTextBox TBDevisNRDetails;
        private myButton BTAddPost;
        private myButton BTAddOpt;
        private myTextBox TBTotalDevisHTVA;
        private System.Windows.Forms.TableLayoutPanel TLPData;
        private System.Windows.Forms.TableLayoutPanel TLPDataDevis;
        private myCheckBox CKBFactInter;
        private myTextBox TBMontantAcompteHTVA;
        private myCheckBox CKBAcompte;
        private myCheckBox CKBReduc;
        private myCheckBox CKBEnlevCli;
        private myCheckBox CKBDateInterv;
        private myNumUpDown NumPCReducGlobale;
        private myCheckBox CKBAttest6pc;
        private myLabel myLabel5;
        private System.Windows.Forms.DateTimePicker DTPDateDevisEnd;
        private myLabel myLabel1;
        private System.Windows.Forms.DateTimePicker DTPDateIntervention;
        private myLabel myLabel2;
        private myLabel myLabel3;
        private myLabel myLabel4;
        private myTextBox TBDevisNr;
        private System.Windows.Forms.DateTimePicker DTPDateDevisStart;
        private myComboBox CBRegimeTVAGlobal;
        private myComboBox CBDevisAccepte;
        private myLabel LBLChoixClient;
        private myComboBox CBClient;
        private myLabel myLabel6;
        private myTextBox TBMontantHTVA;
        private myLabel myLabel7;
        private myComboBox CBChantier;
        private myButton BTAddChant;
        private myLabel myLabel8;
        private myTextBox TBRefClient;
        private myCheckBox CKBPrintAdrChantier;
        private myCheckBox CKBPrintCoord;
        private System.Windows.Forms.RichTextBox RTBTextLibre;
        private myLabel myLabel9;
        private myLabel lblp;
        private myLabel myLabel12;
        private System.Windows.Forms.DateTimePicker DTPDateAccept;
        private System.Windows.Forms.DateTimePicker DTPEnvoi;
        private myButton BTAddCli;
        private System.Windows.Forms.SplitContainer SplitContInfoDevis;
        private System.Windows.Forms.ToolStripButton TSBShowDevis;
        private myLabel myLabel13;
        private myTextBox TBMontantTVACAPayer;
        private myNumUpDown NumPCAcompte;
        private myLabel myLabel10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private myCheckBox CKBCanHaveReducFastAccepted;
        private myNumUpDown NumPCReducFastAccepted;
        private myLabel myLabel11;
        private myLabel myLabel14;
        private System.Windows.Forms.DateTimePicker DTPDateForReducFast;
        private myCheckBox CKBisReducFastAcceptedValid;
        private System.Windows.Forms.ToolStripButton TSBReOrder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    }
}
