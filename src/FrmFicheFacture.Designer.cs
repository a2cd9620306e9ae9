namespace ValvoTo
{
    partial class FrmFicheFacture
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFicheFacture));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrintFacture = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBEMailFacture = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBPreview = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBShowDevis = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBUnlock = new System.Windows.Forms.ToolStripButton();
            this.TSBRappel = new System.Windows.Forms.ToolStripButton();
            this.SplitContInfoDevis = new System.Windows.Forms.SplitContainer();
            this.TLPDataFacture = new System.Windows.Forms.TableLayoutPanel();
            this.myLabel1 = new ValvoTo.myLabel();
            this.TBFactureNr = new ValvoTo.myTextBox();
            this.LBLChoixClient = new ValvoTo.myLabel();
            this.CBClient = new ValvoTo.myComboBox();
            this.lblDevis = new ValvoTo.myLabel();
            this.CBDevis = new ValvoTo.myComboBox();
            this.BTShowDevis = new System.Windows.Forms.Button();
            this.myLabel7 = new ValvoTo.myLabel();
            this.TBRefClient = new ValvoTo.myTextBox();
            this.myLabel9 = new ValvoTo.myLabel();
            this.TBReductionGlobale = new ValvoTo.myTextBox();
            this.CKBPrintAdrChantier = new ValvoTo.myCheckBox();
            this.CKBPrintCoord = new ValvoTo.myCheckBox();
            this.CBFactPayee = new ValvoTo.myComboBox();
            this.myLabel5 = new ValvoTo.myLabel();
            this.myLabel3 = new ValvoTo.myLabel();
            this.DTPDateFactureStart = new System.Windows.Forms.DateTimePicker();
            this.myLabel2 = new ValvoTo.myLabel();
            this.DTPDateEcheance = new System.Windows.Forms.DateTimePicker();
            this.myLabel4 = new ValvoTo.myLabel();
            this.CBTypeFacture = new ValvoTo.myComboBox();
            this.myLabel8 = new ValvoTo.myLabel();
            this.NumPCMontantDevis = new ValvoTo.myNumUpDown();
            this.DTPDatePaiement = new System.Windows.Forms.DateTimePicker();
            this.lblp = new ValvoTo.myLabel();
            this.myLabel11 = new ValvoTo.myLabel();
            this.myLabel12 = new ValvoTo.myLabel();
            this.RTBTextLibre = new System.Windows.Forms.RichTextBox();
            this.DTPEnvoi = new System.Windows.Forms.DateTimePicker();
            this.CKBPrintNoDevis = new ValvoTo.myCheckBox();
            this.myLabel13 = new ValvoTo.myLabel();
            this.TBMontantTVACAPayer = new ValvoTo.myTextBox();
            this.BTChangePCTotal = new ValvoTo.myButton();
            this.TLPData = new System.Windows.Forms.TableLayoutPanel();
            this.SplitCRight = new System.Windows.Forms.SplitContainer();
            this.TLPDataClient = new System.Windows.Forms.TableLayoutPanel();
            this.LBLInfoClient = new ValvoTo.myLabel();
            this.BHistFactures = new ValvoTo.myTextBox();
            this.DGVListObjHistoricFactures = new System.Windows.Forms.DataGridView();
            this.TLPFacturePostesOptions = new System.Windows.Forms.TableLayoutPanel();
            this.TBFactureNRDetails = new ValvoTo.myTextBox();
            this.TBMontantFactureHTVA = new ValvoTo.myTextBox();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SplitContInfoDevis)).BeginInit();
            this.SplitContInfoDevis.Panel1.SuspendLayout();
            this.SplitContInfoDevis.Panel2.SuspendLayout();
            this.SplitContInfoDevis.SuspendLayout();
            this.TLPDataFacture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCMontantDevis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitCRight)).BeginInit();
            this.SplitCRight.Panel1.SuspendLayout();
            this.SplitCRight.Panel2.SuspendLayout();
            this.SplitCRight.SuspendLayout();
            this.TLPDataClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObjHistoricFactures)).BeginInit();
            this.TLPFacturePostesOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBPrintFacture,
            this.toolStripSeparator7,
            this.TSBEMailFacture,
            this.toolStripSeparator6,
            this.TSBPreview,
            this.toolStripSeparator8,
            this.TSBShowDevis,
            this.toolStripSeparator3,
            this.TSBSave,
            this.toolStripSeparator1,
            this.TSBClose,
            this.toolStripSeparator4,
            this.TSBCancel,
            this.toolStripSeparator2,
            this.TSBDelete,
            this.toolStripSeparator5,
            this.TSBUnlock,
            this.TSBRappel});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1179, 38);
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
            this.TSBPrintFacture.Visible = false;
            this.TSBPrintFacture.Click += new System.EventHandler(this.TSBPrintFacture_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBEMailFacture
            // 
            this.TSBEMailFacture.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBEMailFacture.Image = ((System.Drawing.Image)(resources.GetObject("TSBEMailFacture.Image")));
            this.TSBEMailFacture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBEMailFacture.Name = "TSBEMailFacture";
            this.TSBEMailFacture.Size = new System.Drawing.Size(103, 35);
            this.TSBEMailFacture.Text = "Envoyer par mail";
            this.TSBEMailFacture.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBEMailFacture.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBEMailFacture.Visible = false;
            this.TSBEMailFacture.Click += new System.EventHandler(this.TSBEMailFacture_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 38);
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
            this.TSBPreview.Visible = false;
            this.TSBPreview.Click += new System.EventHandler(this.TSBPreview_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 38);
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
            this.TSBShowDevis.Visible = false;
            this.TSBShowDevis.Click += new System.EventHandler(this.TSBShowDevis_Click);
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
            this.TSBClose.Visible = false;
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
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
            this.TSBDelete.Visible = false;
            this.TSBDelete.Click += new System.EventHandler(this.TSBDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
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
            // TSBRappel
            // 
            this.TSBRappel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBRappel.Image = ((System.Drawing.Image)(resources.GetObject("TSBRappel.Image")));
            this.TSBRappel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBRappel.Name = "TSBRappel";
            this.TSBRappel.Size = new System.Drawing.Size(111, 35);
            this.TSBRappel.Text = "Envoyer un rappel";
            this.TSBRappel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBRappel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBRappel.Visible = false;
            // 
            // SplitContInfoDevis
            // 
            this.SplitContInfoDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContInfoDevis.Location = new System.Drawing.Point(0, 38);
            this.SplitContInfoDevis.Name = "SplitContInfoDevis";
            // 
            // SplitContInfoDevis.Panel1
            // 
            this.SplitContInfoDevis.Panel1.AutoScroll = true;
            this.SplitContInfoDevis.Panel1.Controls.Add(this.TLPDataFacture);
            this.SplitContInfoDevis.Panel1.Controls.Add(this.TLPData);
            // 
            // SplitContInfoDevis.Panel2
            // 
            this.SplitContInfoDevis.Panel2.Controls.Add(this.SplitCRight);
            this.SplitContInfoDevis.Size = new System.Drawing.Size(1179, 745);
            this.SplitContInfoDevis.SplitterDistance = 300;
            this.SplitContInfoDevis.TabIndex = 1;
            // 
            // TLPDataFacture
            // 
            this.TLPDataFacture.AutoScroll = true;
            this.TLPDataFacture.ColumnCount = 3;
            this.TLPDataFacture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPDataFacture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPDataFacture.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.TLPDataFacture.Controls.Add(this.myLabel1, 0, 2);
            this.TLPDataFacture.Controls.Add(this.TBFactureNr, 1, 2);
            this.TLPDataFacture.Controls.Add(this.LBLChoixClient, 0, 0);
            this.TLPDataFacture.Controls.Add(this.CBClient, 1, 0);
            this.TLPDataFacture.Controls.Add(this.lblDevis, 0, 1);
            this.TLPDataFacture.Controls.Add(this.CBDevis, 1, 1);
            this.TLPDataFacture.Controls.Add(this.BTShowDevis, 2, 1);
            this.TLPDataFacture.Controls.Add(this.myLabel7, 0, 10);
            this.TLPDataFacture.Controls.Add(this.TBRefClient, 1, 10);
            this.TLPDataFacture.Controls.Add(this.myLabel9, 0, 8);
            this.TLPDataFacture.Controls.Add(this.TBReductionGlobale, 1, 8);
            this.TLPDataFacture.Controls.Add(this.CKBPrintAdrChantier, 0, 11);
            this.TLPDataFacture.Controls.Add(this.CKBPrintCoord, 0, 12);
            this.TLPDataFacture.Controls.Add(this.CBFactPayee, 1, 5);
            this.TLPDataFacture.Controls.Add(this.myLabel5, 0, 5);
            this.TLPDataFacture.Controls.Add(this.myLabel3, 0, 6);
            this.TLPDataFacture.Controls.Add(this.DTPDateFactureStart, 1, 6);
            this.TLPDataFacture.Controls.Add(this.myLabel2, 0, 7);
            this.TLPDataFacture.Controls.Add(this.DTPDateEcheance, 1, 7);
            this.TLPDataFacture.Controls.Add(this.myLabel4, 0, 3);
            this.TLPDataFacture.Controls.Add(this.CBTypeFacture, 1, 3);
            this.TLPDataFacture.Controls.Add(this.myLabel8, 0, 4);
            this.TLPDataFacture.Controls.Add(this.NumPCMontantDevis, 1, 4);
            this.TLPDataFacture.Controls.Add(this.DTPDatePaiement, 1, 14);
            this.TLPDataFacture.Controls.Add(this.lblp, 0, 14);
            this.TLPDataFacture.Controls.Add(this.myLabel11, 0, 16);
            this.TLPDataFacture.Controls.Add(this.myLabel12, 0, 13);
            this.TLPDataFacture.Controls.Add(this.RTBTextLibre, 1, 16);
            this.TLPDataFacture.Controls.Add(this.DTPEnvoi, 1, 13);
            this.TLPDataFacture.Controls.Add(this.CKBPrintNoDevis, 0, 15);
            this.TLPDataFacture.Controls.Add(this.myLabel13, 0, 9);
            this.TLPDataFacture.Controls.Add(this.TBMontantTVACAPayer, 1, 9);
            this.TLPDataFacture.Controls.Add(this.BTChangePCTotal, 2, 4);
            this.TLPDataFacture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPDataFacture.Location = new System.Drawing.Point(0, 0);
            this.TLPDataFacture.Name = "TLPDataFacture";
            this.TLPDataFacture.RowCount = 18;
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPDataFacture.Size = new System.Drawing.Size(300, 745);
            this.TLPDataFacture.TabIndex = 1;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel1.Location = new System.Drawing.Point(3, 60);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(122, 30);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "Numéro Facture";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBFactureNr
            // 
            this.TBFactureNr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBFactureNr.Location = new System.Drawing.Point(131, 63);
            this.TBFactureNr.Name = "TBFactureNr";
            this.TBFactureNr.ReadOnly = true;
            this.TBFactureNr.Size = new System.Drawing.Size(122, 20);
            this.TBFactureNr.TabIndex = 4;
            // 
            // LBLChoixClient
            // 
            this.LBLChoixClient.AutoSize = true;
            this.LBLChoixClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLChoixClient.Location = new System.Drawing.Point(3, 0);
            this.LBLChoixClient.Name = "LBLChoixClient";
            this.LBLChoixClient.Size = new System.Drawing.Size(122, 30);
            this.LBLChoixClient.TabIndex = 0;
            this.LBLChoixClient.Text = "Choix Client";
            this.LBLChoixClient.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CBClient
            // 
            this.CBClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBClient.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBClient.FormattingEnabled = true;
            this.CBClient.Location = new System.Drawing.Point(131, 3);
            this.CBClient.Name = "CBClient";
            this.CBClient.Size = new System.Drawing.Size(122, 22);
            this.CBClient.TabIndex = 0;
            this.CBClient.SelectedIndexChanged += new System.EventHandler(this.CBClient_SelectedIndexChanged);
            // 
            // lblDevis
            // 
            this.lblDevis.AutoSize = true;
            this.lblDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDevis.Location = new System.Drawing.Point(3, 30);
            this.lblDevis.Name = "lblDevis";
            this.lblDevis.Size = new System.Drawing.Size(122, 30);
            this.lblDevis.TabIndex = 16;
            this.lblDevis.Text = "Choix Devis";
            this.lblDevis.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CBDevis
            // 
            this.CBDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBDevis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBDevis.FormattingEnabled = true;
            this.CBDevis.Location = new System.Drawing.Point(131, 33);
            this.CBDevis.Name = "CBDevis";
            this.CBDevis.Size = new System.Drawing.Size(122, 21);
            this.CBDevis.TabIndex = 17;
            // 
            // BTShowDevis
            // 
            this.BTShowDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTShowDevis.Enabled = false;
            this.BTShowDevis.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTShowDevis.Location = new System.Drawing.Point(259, 33);
            this.BTShowDevis.Name = "BTShowDevis";
            this.BTShowDevis.Size = new System.Drawing.Size(38, 24);
            this.BTShowDevis.TabIndex = 18;
            this.BTShowDevis.Text = "ouvrir\r\ndevis";
            this.BTShowDevis.UseVisualStyleBackColor = true;
            this.BTShowDevis.Click += new System.EventHandler(this.BTShowDevis_Click);
            // 
            // myLabel7
            // 
            this.myLabel7.AutoSize = true;
            this.myLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel7.Location = new System.Drawing.Point(3, 300);
            this.myLabel7.Name = "myLabel7";
            this.myLabel7.Size = new System.Drawing.Size(122, 30);
            this.myLabel7.TabIndex = 19;
            this.myLabel7.Text = "Référence Client";
            this.myLabel7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBRefClient
            // 
            this.TBRefClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBRefClient.Location = new System.Drawing.Point(131, 303);
            this.TBRefClient.Name = "TBRefClient";
            this.TBRefClient.ReadOnly = true;
            this.TBRefClient.Size = new System.Drawing.Size(122, 20);
            this.TBRefClient.TabIndex = 20;
            // 
            // myLabel9
            // 
            this.myLabel9.AutoSize = true;
            this.myLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel9.Location = new System.Drawing.Point(3, 240);
            this.myLabel9.Name = "myLabel9";
            this.myLabel9.Size = new System.Drawing.Size(122, 30);
            this.myLabel9.TabIndex = 21;
            this.myLabel9.Text = "% Réduction";
            this.myLabel9.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBReductionGlobale
            // 
            this.TBReductionGlobale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBReductionGlobale.Location = new System.Drawing.Point(131, 243);
            this.TBReductionGlobale.Name = "TBReductionGlobale";
            this.TBReductionGlobale.ReadOnly = true;
            this.TBReductionGlobale.Size = new System.Drawing.Size(122, 20);
            this.TBReductionGlobale.TabIndex = 22;
            // 
            // CKBPrintAdrChantier
            // 
            this.CKBPrintAdrChantier.AutoSize = true;
            this.CKBPrintAdrChantier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBPrintAdrChantier.Location = new System.Drawing.Point(3, 333);
            this.CKBPrintAdrChantier.Name = "CKBPrintAdrChantier";
            this.CKBPrintAdrChantier.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBPrintAdrChantier.Size = new System.Drawing.Size(122, 24);
            this.CKBPrintAdrChantier.TabIndex = 23;
            this.CKBPrintAdrChantier.Text = "Afficher l'adresse du chantier";
            this.CKBPrintAdrChantier.UseVisualStyleBackColor = true;
            // 
            // CKBPrintCoord
            // 
            this.CKBPrintCoord.AutoSize = true;
            this.CKBPrintCoord.Checked = true;
            this.CKBPrintCoord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CKBPrintCoord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBPrintCoord.Location = new System.Drawing.Point(3, 363);
            this.CKBPrintCoord.Name = "CKBPrintCoord";
            this.CKBPrintCoord.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBPrintCoord.Size = new System.Drawing.Size(122, 24);
            this.CKBPrintCoord.TabIndex = 27;
            this.CKBPrintCoord.Text = "Afficher mes coordonnées";
            this.CKBPrintCoord.UseVisualStyleBackColor = true;
            // 
            // CBFactPayee
            // 
            this.CBFactPayee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBFactPayee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBFactPayee.FormattingEnabled = true;
            this.CBFactPayee.Location = new System.Drawing.Point(131, 153);
            this.CBFactPayee.Name = "CBFactPayee";
            this.CBFactPayee.Size = new System.Drawing.Size(122, 21);
            this.CBFactPayee.TabIndex = 8;
            this.CBFactPayee.SelectedIndexChanged += new System.EventHandler(this.CBFactPayee_SelectedIndexChanged);
            // 
            // myLabel5
            // 
            this.myLabel5.AutoSize = true;
            this.myLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel5.Location = new System.Drawing.Point(3, 150);
            this.myLabel5.Name = "myLabel5";
            this.myLabel5.Size = new System.Drawing.Size(122, 30);
            this.myLabel5.TabIndex = 9;
            this.myLabel5.Text = "Facture Payée";
            this.myLabel5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel3.Location = new System.Drawing.Point(3, 180);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(122, 30);
            this.myLabel3.TabIndex = 2;
            this.myLabel3.Text = "Date Facturation";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DTPDateFactureStart
            // 
            this.DTPDateFactureStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateFactureStart.Location = new System.Drawing.Point(131, 183);
            this.DTPDateFactureStart.Name = "DTPDateFactureStart";
            this.DTPDateFactureStart.Size = new System.Drawing.Size(122, 20);
            this.DTPDateFactureStart.TabIndex = 5;
            this.DTPDateFactureStart.ValueChanged += new System.EventHandler(this.DTPDateFactureStart_ValueChanged);
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel2.Location = new System.Drawing.Point(3, 210);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(122, 30);
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "Date Echéance";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DTPDateEcheance
            // 
            this.DTPDateEcheance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDateEcheance.Location = new System.Drawing.Point(131, 213);
            this.DTPDateEcheance.Name = "DTPDateEcheance";
            this.DTPDateEcheance.Size = new System.Drawing.Size(122, 20);
            this.DTPDateEcheance.TabIndex = 6;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel4.Location = new System.Drawing.Point(3, 90);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(122, 30);
            this.myLabel4.TabIndex = 0;
            this.myLabel4.Text = "Type Facture";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CBTypeFacture
            // 
            this.CBTypeFacture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBTypeFacture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBTypeFacture.FormattingEnabled = true;
            this.CBTypeFacture.Location = new System.Drawing.Point(131, 93);
            this.CBTypeFacture.Name = "CBTypeFacture";
            this.CBTypeFacture.Size = new System.Drawing.Size(122, 21);
            this.CBTypeFacture.TabIndex = 13;
            this.CBTypeFacture.SelectedIndexChanged += new System.EventHandler(this.CBTypeFacture_SelectedIndexChanged);
            // 
            // myLabel8
            // 
            this.myLabel8.AutoSize = true;
            this.myLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel8.Location = new System.Drawing.Point(3, 120);
            this.myLabel8.Name = "myLabel8";
            this.myLabel8.Size = new System.Drawing.Size(122, 30);
            this.myLabel8.TabIndex = 15;
            this.myLabel8.Text = "% montant total devis";
            this.myLabel8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // NumPCMontantDevis
            // 
            this.NumPCMontantDevis.DecimalPlaces = 2;
            this.NumPCMontantDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPCMontantDevis.Location = new System.Drawing.Point(131, 123);
            this.NumPCMontantDevis.Name = "NumPCMontantDevis";
            this.NumPCMontantDevis.Size = new System.Drawing.Size(122, 20);
            this.NumPCMontantDevis.TabIndex = 14;
            this.NumPCMontantDevis.ValueChanged += new System.EventHandler(this.NumPCMontantDevis_ValueChanged);
            // 
            // DTPDatePaiement
            // 
            this.DTPDatePaiement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPDatePaiement.Location = new System.Drawing.Point(131, 423);
            this.DTPDatePaiement.Name = "DTPDatePaiement";
            this.DTPDatePaiement.Size = new System.Drawing.Size(122, 20);
            this.DTPDatePaiement.TabIndex = 29;
            // 
            // lblp
            // 
            this.lblp.AutoSize = true;
            this.lblp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblp.Location = new System.Drawing.Point(3, 420);
            this.lblp.Name = "lblp";
            this.lblp.Size = new System.Drawing.Size(122, 30);
            this.lblp.TabIndex = 30;
            this.lblp.Text = "Date de paiement";
            this.lblp.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel11
            // 
            this.myLabel11.AutoSize = true;
            this.myLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel11.Location = new System.Drawing.Point(3, 480);
            this.myLabel11.Name = "myLabel11";
            this.myLabel11.Size = new System.Drawing.Size(122, 30);
            this.myLabel11.TabIndex = 26;
            this.myLabel11.Text = "Texte libre";
            this.myLabel11.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel12
            // 
            this.myLabel12.AutoSize = true;
            this.myLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel12.Location = new System.Drawing.Point(3, 390);
            this.myLabel12.Name = "myLabel12";
            this.myLabel12.Size = new System.Drawing.Size(122, 30);
            this.myLabel12.TabIndex = 30;
            this.myLabel12.Text = "Date d'envoi ";
            this.myLabel12.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // RTBTextLibre
            // 
            this.TLPDataFacture.SetColumnSpan(this.RTBTextLibre, 2);
            this.RTBTextLibre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTBTextLibre.Location = new System.Drawing.Point(131, 483);
            this.RTBTextLibre.Name = "RTBTextLibre";
            this.TLPDataFacture.SetRowSpan(this.RTBTextLibre, 2);
            this.RTBTextLibre.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.RTBTextLibre.Size = new System.Drawing.Size(166, 259);
            this.RTBTextLibre.TabIndex = 7;
            this.RTBTextLibre.Text = "";
            // 
            // DTPEnvoi
            // 
            this.DTPEnvoi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPEnvoi.Enabled = false;
            this.DTPEnvoi.Location = new System.Drawing.Point(131, 393);
            this.DTPEnvoi.Name = "DTPEnvoi";
            this.DTPEnvoi.Size = new System.Drawing.Size(122, 20);
            this.DTPEnvoi.TabIndex = 29;
            // 
            // CKBPrintNoDevis
            // 
            this.CKBPrintNoDevis.AutoSize = true;
            this.CKBPrintNoDevis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBPrintNoDevis.Location = new System.Drawing.Point(3, 453);
            this.CKBPrintNoDevis.Name = "CKBPrintNoDevis";
            this.CKBPrintNoDevis.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.CKBPrintNoDevis.Size = new System.Drawing.Size(122, 24);
            this.CKBPrintNoDevis.TabIndex = 31;
            this.CKBPrintNoDevis.Text = "Afficher le numéro de devis";
            this.CKBPrintNoDevis.UseVisualStyleBackColor = true;
            // 
            // myLabel13
            // 
            this.myLabel13.AutoSize = true;
            this.myLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel13.Location = new System.Drawing.Point(3, 270);
            this.myLabel13.Name = "myLabel13";
            this.myLabel13.Size = new System.Drawing.Size(122, 30);
            this.myLabel13.TabIndex = 32;
            this.myLabel13.Text = "Montant à payer TVAC";
            this.myLabel13.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // TBMontantTVACAPayer
            // 
            this.TBMontantTVACAPayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBMontantTVACAPayer.Location = new System.Drawing.Point(131, 273);
            this.TBMontantTVACAPayer.Name = "TBMontantTVACAPayer";
            this.TBMontantTVACAPayer.ReadOnly = true;
            this.TBMontantTVACAPayer.Size = new System.Drawing.Size(122, 20);
            this.TBMontantTVACAPayer.TabIndex = 33;
            // 
            // BTChangePCTotal
            // 
            this.BTChangePCTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BTChangePCTotal.Location = new System.Drawing.Point(259, 123);
            this.BTChangePCTotal.Name = "BTChangePCTotal";
            this.BTChangePCTotal.Size = new System.Drawing.Size(38, 23);
            this.BTChangePCTotal.TabIndex = 34;
            this.BTChangePCTotal.Text = "V";
            this.BTChangePCTotal.UseVisualStyleBackColor = true;
            this.BTChangePCTotal.Click += new System.EventHandler(this.BTChangePCTotal_Click);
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
            // SplitCRight
            // 
            this.SplitCRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitCRight.Location = new System.Drawing.Point(0, 0);
            this.SplitCRight.Name = "SplitCRight";
            this.SplitCRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitCRight.Panel1
            // 
            this.SplitCRight.Panel1.Controls.Add(this.TLPDataClient);
            // 
            // SplitCRight.Panel2
            // 
            this.SplitCRight.Panel2.BackColor = System.Drawing.Color.White;
            this.SplitCRight.Panel2.Controls.Add(this.TLPFacturePostesOptions);
            this.SplitCRight.Size = new System.Drawing.Size(875, 745);
            this.SplitCRight.SplitterDistance = 84;
            this.SplitCRight.SplitterWidth = 10;
            this.SplitCRight.TabIndex = 7;
            // 
            // TLPDataClient
            // 
            this.TLPDataClient.ColumnCount = 1;
            this.TLPDataClient.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TLPDataClient.Controls.Add(this.LBLInfoClient, 0, 0);
            this.TLPDataClient.Controls.Add(this.BHistFactures, 0, 1);
            this.TLPDataClient.Controls.Add(this.DGVListObjHistoricFactures, 0, 2);
            this.TLPDataClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPDataClient.Location = new System.Drawing.Point(0, 0);
            this.TLPDataClient.Name = "TLPDataClient";
            this.TLPDataClient.RowCount = 3;
            this.TLPDataClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TLPDataClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPDataClient.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPDataClient.Size = new System.Drawing.Size(875, 84);
            this.TLPDataClient.TabIndex = 6;
            // 
            // LBLInfoClient
            // 
            this.LBLInfoClient.AutoSize = true;
            this.LBLInfoClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LBLInfoClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LBLInfoClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBLInfoClient.Location = new System.Drawing.Point(3, 0);
            this.LBLInfoClient.Name = "LBLInfoClient";
            this.LBLInfoClient.Size = new System.Drawing.Size(869, 80);
            this.LBLInfoClient.TabIndex = 1;
            this.LBLInfoClient.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.LBLInfoClient.Click += new System.EventHandler(this.LBLInfoClient_Click);
            // 
            // BHistFactures
            // 
            this.BHistFactures.BackColor = System.Drawing.Color.PowderBlue;
            this.BHistFactures.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BHistFactures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BHistFactures.Location = new System.Drawing.Point(3, 97);
            this.BHistFactures.Name = "BHistFactures";
            this.BHistFactures.ReadOnly = true;
            this.BHistFactures.Size = new System.Drawing.Size(869, 20);
            this.BHistFactures.TabIndex = 3;
            this.BHistFactures.Text = "Historique des factures";
            this.BHistFactures.Visible = false;
            // 
            // DGVListObjHistoricFactures
            // 
            this.DGVListObjHistoricFactures.AllowUserToAddRows = false;
            this.DGVListObjHistoricFactures.AllowUserToDeleteRows = false;
            this.DGVListObjHistoricFactures.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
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
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            this.DGVListObjHistoricFactures.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObjHistoricFactures.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DGVListObjHistoricFactures.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObjHistoricFactures.Size = new System.Drawing.Size(869, 44);
            this.DGVListObjHistoricFactures.TabIndex = 5;
            this.DGVListObjHistoricFactures.Visible = false;
            // 
            // TLPFacturePostesOptions
            // 
            this.TLPFacturePostesOptions.AutoScroll = true;
            this.TLPFacturePostesOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPFacturePostesOptions.BackColor = System.Drawing.Color.White;
            this.TLPFacturePostesOptions.ColumnCount = 4;
            this.TLPFacturePostesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.TLPFacturePostesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TLPFacturePostesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TLPFacturePostesOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TLPFacturePostesOptions.Controls.Add(this.TBFactureNRDetails, 0, 0);
            this.TLPFacturePostesOptions.Controls.Add(this.TBMontantFactureHTVA, 1, 0);
            this.TLPFacturePostesOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPFacturePostesOptions.Location = new System.Drawing.Point(0, 0);
            this.TLPFacturePostesOptions.Name = "TLPFacturePostesOptions";
            this.TLPFacturePostesOptions.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.TLPFacturePostesOptions.RowCount = 2;
            this.TLPFacturePostesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPFacturePostesOptions.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPFacturePostesOptions.Size = new System.Drawing.Size(875, 651);
            this.TLPFacturePostesOptions.TabIndex = 0;
            // 
            // TBFactureNRDetails
            // 
            this.TBFactureNRDetails.BackColor = System.Drawing.Color.SkyBlue;
            this.TBFactureNRDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBFactureNRDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBFactureNRDetails.Location = new System.Drawing.Point(3, 3);
            this.TBFactureNRDetails.Name = "TBFactureNRDetails";
            this.TBFactureNRDetails.ReadOnly = true;
            this.TBFactureNRDetails.Size = new System.Drawing.Size(342, 22);
            this.TBFactureNRDetails.TabIndex = 3;
            this.TBFactureNRDetails.Text = "FACTURE";
            // 
            // TBMontantFactureHTVA
            // 
            this.TBMontantFactureHTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBMontantFactureHTVA.Location = new System.Drawing.Point(351, 3);
            this.TBMontantFactureHTVA.Name = "TBMontantFactureHTVA";
            this.TBMontantFactureHTVA.ReadOnly = true;
            this.TBMontantFactureHTVA.Size = new System.Drawing.Size(168, 20);
            this.TBMontantFactureHTVA.TabIndex = 2;
            this.TBMontantFactureHTVA.Text = "TOTAL HTVA:";
            // 
            // FrmFicheFacture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1179, 783);
            this.Controls.Add(this.SplitContInfoDevis);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFicheFacture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Facture";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmFicheFacture_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.SplitContInfoDevis.Panel1.ResumeLayout(false);
            this.SplitContInfoDevis.Panel1.PerformLayout();
            this.SplitContInfoDevis.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitContInfoDevis)).EndInit();
            this.SplitContInfoDevis.ResumeLayout(false);
            this.TLPDataFacture.ResumeLayout(false);
            this.TLPDataFacture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumPCMontantDevis)).EndInit();
            this.SplitCRight.Panel1.ResumeLayout(false);
            this.SplitCRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SplitCRight)).EndInit();
            this.SplitCRight.ResumeLayout(false);
            this.TLPDataClient.ResumeLayout(false);
            this.TLPDataClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObjHistoricFactures)).EndInit();
            this.TLPFacturePostesOptions.ResumeLayout(false);
            this.TLPFacturePostesOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.TableLayoutPanel TLPData;
        private System.Windows.Forms.ToolStripButton TSBSave;
        private System.Windows.Forms.ToolStripButton TSBDelete;
        private System.Windows.Forms.DataGridView DGVListObjHistoricFactures;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton TSBCancel;
        private System.Windows.Forms.SplitContainer SplitContInfoDevis;
        private System.Windows.Forms.TableLayoutPanel TLPDataClient;
        private System.Windows.Forms.TableLayoutPanel TLPDataFacture;
        private System.Windows.Forms.DateTimePicker DTPDateEcheance;
        private myLabel myLabel1;
        private myLabel myLabel2;
        private myLabel myLabel3;
        private myTextBox TBFactureNr;
        private System.Windows.Forms.DateTimePicker DTPDateFactureStart;
        private myLabel LBLInfoClient;
        private System.Windows.Forms.TableLayoutPanel TLPFacturePostesOptions;
        private myLabel myLabel5;
        private myComboBox CBFactPayee;
        private System.Windows.Forms.RichTextBox RTBTextLibre;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private myTextBox TBMontantFactureHTVA;
        private myTextBox TBFactureNRDetails;
        private myLabel LBLChoixClient;
        private myComboBox CBClient;
        private System.Windows.Forms.ToolStripButton TSBPrintFacture;
        private myTextBox BHistFactures;
        private myComboBox CBTypeFacture;
        private myLabel myLabel4;
        private myLabel myLabel8;
        private myNumUpDown NumPCMontantDevis;
        private myLabel lblDevis;
        private myComboBox CBDevis;
        private System.Windows.Forms.Button BTShowDevis;
        private System.Windows.Forms.ToolStripButton TSBEMailFacture;
        private myLabel myLabel7;
        private myTextBox TBRefClient;
        private System.Windows.Forms.ToolStripButton TSBShowDevis;
        private System.Windows.Forms.ToolStripButton TSBUnlock;
        private myLabel myLabel9;
        private myTextBox TBReductionGlobale;
        private myCheckBox CKBPrintAdrChantier;
        private myLabel myLabel11;
        private System.Windows.Forms.SplitContainer SplitCRight;
        private myCheckBox CKBPrintCoord;
        private myLabel lblp;
        private System.Windows.Forms.DateTimePicker DTPDatePaiement;
        private System.Windows.Forms.DateTimePicker DTPEnvoi;
        private myLabel myLabel12;
        private System.Windows.Forms.ToolStripButton TSBRappel;
        private myCheckBox CKBPrintNoDevis;
        private myLabel myLabel13;
        private myTextBox TBMontantTVACAPayer;
        private System.Windows.Forms.ToolStripButton TSBPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private myButton BTChangePCTotal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}
