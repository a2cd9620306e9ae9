/*
 * Lets the user attach materials as components of one parent material, whose id the constructor
 * receives, each with a percentage. refreshView builds a query from the search box and runs it
 * through SQLQuery.FnExecSelectQueryXML. It loads the returned XML into a DataSet, binds the first
 * table to the grid and appends a "Sélectionner" button column. It stores that column's index in
 * indexColSelect, which the cell-click handler compares against. A click in that column checks
 * that the percentage is non-zero, asks for confirmation, inserts a MATERIAUX_COMPOSANT row and
 * reloads the grid. The toolbar can also render the grid as padded text for printing or an Excel
 * export.
 */
namespace ValvoTo
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmFicheAddComponent : Form
    {
        /// <summary>
        /// Sets the length of the TBData and LBLData arrays, 99 slots each.
        /// </summary>
        private static int MaxTxtBox = 99;

        private static int indexID = 0;
        private static int indexReference = 1;
        private static int indexLibelle = 2;
        private static int indexIDTypeUnite = 3;
        private static int indexPrixAchat = 4;
        private static int indexPCMarge = 5;
        private static int indexIDTypeMateriaux = 6;

        /// <summary>
        /// Set by refreshView to the index of the appended button column and read by the click
        /// handler; it stays 0 until a refresh finds the button column.
        /// </summary>
        int indexColSelect;
        /// <summary>
        /// Parent material id given to the constructor; it is written as IDMatParent in every
        /// inserted component row.
        /// </summary>
        string DBIDMateriauxParent = "";
        readonly myTextBox[] TBData = new myTextBox[FrmFicheAddComponent.MaxTxtBox];
        readonly myLabel[] LBLData = new myLabel[FrmFicheAddComponent.MaxTxtBox];

        /// <summary>
        /// Lists active materials of type 1 or 2 ordered by Reference. The first column, aliased
        /// IdCompo, is hidden in the grid and read back as the child id.
        /// </summary>
        string myDefaultQuery = "SELECT MATERIAUX.ID as IdCompo, MATERIAUX.Reference, MATERIAUX.Libelle FROM `MATERIAUX` WHERE ( MATERIAUX.IDTypeMateriaux='1' OR MATERIAUX.IDTypeMateriaux='2' ) AND MATERIAUX.ACTIVE='1' ORDER BY MATERIAUX.Reference ;";
        /// <summary>
        /// Both placeholders, ### for Reference and §§§ for Libelle, are replaced with the same
        /// escaped search text.
        /// </summary>
        string mySearchQuery = "SELECT MATERIAUX.ID as IdCompo, MATERIAUX.Reference, MATERIAUX.Libelle FROM `MATERIAUX` WHERE ( MATERIAUX.IDTypeMateriaux='1' OR MATERIAUX.IDTypeMateriaux='2' ) AND  (   MATERIAUX.Reference LIKE '%###%'       OR      MATERIAUX.Libelle LIKE '%§§§%'         )       AND MATERIAUX.ACTIVE='1'            ORDER BY MATERIAUX.Reference ;";

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton TSBPrintListing;
        private ToolStripButton TSBExcel;
        private ToolStripButton TSBPrintExcel;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton TSBPrint;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton TSBClose;
        private ToolStripButton TSBSave;
        private ToolStripButton TSBDelete;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton TSBCancel;
        private DataGridView DGVListObjComponents;
        private TableLayoutPanel TLPMain;
        private TextBox TBSearch;
        private Label label1;
        private Label LBLRech;
        private Label label2;
        private myNumUpDown NumPercentage;

        /// <summary>
        ///     Initializes a new instance of the <see cref="FrmFicheAddComponent" /> class.
        /// </summary>
        public FrmFicheAddComponent(string DBIDMateriauxParent)
        {
            // Runs before the event subscriptions below, because the grid they attach to only
            // exists after this call.
            this.InitializeComponent();
            this.DBIDMateriauxParent = DBIDMateriauxParent;

            // Reloads the list whenever the form regains focus, so the first showing queries once
            // on Load and again on activation.
            this.Activated += this.FrmFicheAddComponent_Activated;
            this.DGVListObjComponents.CellClick += this.DGVListObjMateriaux_CellClick;
        }

        /// <summary>
        /// Doubles backslashes and single quotes; for example a'b\c becomes a''b\\c, and null
        /// becomes an empty string.
        /// </summary>
        private static string FnEscapeSql(string value)
        {
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void TBData_Leave(object sender, EventArgs e)
        {
        }

        private void FrmFicheAddComponent_Activated(object sender, EventArgs e)
        {
            this.refreshView();
        }

       
        void refreshView()
        {
            // Clearing both the binding and the columns keeps the button column added below from
            // piling up on each refresh.
            this.DGVListObjComponents.DataSource = null;
            this.DGVListObjComponents.Columns.Clear();
           
            
            string curQuery = "";
            if (TBSearch.Text == "")
            {
                curQuery = myDefaultQuery;
            }
            else
            {
                string searchText = FnEscapeSql(TBSearch.Text);
                // Typing abc yields LIKE '%abc%' on both Reference and Libelle.
                curQuery = mySearchQuery.Replace("###", searchText).Replace("§§§", searchText);
            }
            
            string strResult = SQLQuery.FnExecSelectQueryXML(curQuery);
            // These replacements act on the whole XML text, so every occurrence is removed,
            // including inside field values.
            strResult = strResult.Replace("null", "");
            strResult = strResult.Replace("0000-00-00", "");

            System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new System.IO.StringReader(strResult));
            System.Data.DataSet dataSetClients = new System.Data.DataSet();

            dataSetClients.ReadXml(xmlReader);

            // With no tables in the DataSet the grid stays empty and indexColSelect keeps its
            // previous value.
            if ( dataSetClients.Tables.Count > 0 )
            {
                this.DGVListObjComponents.DataSource = dataSetClients.Tables[0];

                // Column 0 is hidden but keeps its values, so the click handler can still read the
                // id from Cells[0].
                this.DGVListObjComponents.Columns[0].Visible = false;
                
                DataGridViewButtonColumn col = new DataGridViewButtonColumn();
                this.DGVListObjComponents.Columns.Add(col);
                col.HeaderText = "Sélectionner";
                col.Text = "Sélectionner";
                col.Name = "btn";
                col.UseColumnTextForButtonValue = true;

                // Starts at 1 to skip the id column. The button column is detected before its
                // header is translated, because translation may change the text being matched;
                // with IdCompo, Reference and Libelle it ends up at index 3.
                for (int i = 1; i < this.DGVListObjComponents.ColumnCount; i++)
                {
                    if (DGVListObjComponents.Columns[i].HeaderText.ToLower().Contains("sélectionner"))
                    {
                        indexColSelect = i;
                    }
                    this.DGVListObjComponents.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVListObjComponents.Columns[i].HeaderText);
                }
            }
        }

        private void DGVListObjMateriaux_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for header clicks, so only data rows in the button column reach the
            // insert.
            if (e.RowIndex >= 0 && e.ColumnIndex == indexColSelect)
            {

                    if (NumPercentage.Value == 0)
                    {
                        MessageBox.Show("Veuillez vérifier le pourcentage (0%) ", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    DialogResult dr = MessageBox.Show("Confirmer la sélection ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {

                        // Reads the child material id from the hidden IdCompo column.
                        string curIdMatFils = DGVListObjComponents.Rows[e.RowIndex].Cells[0].Value.ToString();

                        // Passes NULL for ID and quotes the parent id, the child id and the
                        // percentage formatted by FromNumUpDownToSQLFormat.
                        bool Successfull = SQLQuery.FnExecInsertQuery("INSERT INTO `MATERIAUX_COMPOSANT` (`ID`, `IDMatParent`, `IDMatFils`, `Pourcentage`) VALUES (NULL, '" + FnEscapeSql(DBIDMateriauxParent) + "', '" + FnEscapeSql(curIdMatFils) + "', '" + NumPercentage.FromNumUpDownToSQLFormat() + "'); ");
                        if (Successfull)
                        {
                            MessageBox.Show("Composant ajouté");
                        }
                        else
                        {
                            MessageBox.Show("Le Composant n'a pas pu être ajouté", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }



                        // Reloads after either outcome, once the user has confirmed.
                        this.refreshView();
                    }
            }
        }


        private void FrmFicheAddComponent_Load(object sender, EventArgs e)
        {
            this.refreshView();
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool FnSave()
        {
            return true;
        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
        }

        private void TSBDelete_Click(object sender, EventArgs e)
        {

        }


        private void TSBExcel_Click(object sender, EventArgs e)
        {
            string workingDirectory = Application.StartupPath;
            // The hh format is the 12-hour clock, so a file made at 14:05 gets "_02-05_" in its
            // name.
            string FileName = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Fiche_Client";
            string TxtToConvert = this.FnGenerateListingListMatComponents();
            bool topTablo = false;
            bool HideGridLines = true;
            bool WithFormat = true;
            TransformToExcel T2E = new TransformToExcel(workingDirectory, FileName, TxtToConvert, topTablo, HideGridLines, 2, WithFormat);
        }


        /// <summary>
        /// Builds a text listing: an underlined title, then a header line taken from visible
        /// columns during the first row only, then one line per row. Each visible cell from column
        /// 1 onward is padded to 27 characters plus " : ", so every field spans 30 characters.
        /// Colons inside values are replaced by spaces, so they cannot be mistaken for the
        /// separator. With no rows, neither the header nor any data lines are written.
        /// </summary>
        private string FnGenerateListingListMatComponents()
        {
            string retour = string.Empty;
            string strLibelle = string.Empty;
            string head = string.Empty;
            Label myLbl = new Label();

            myLbl.Text = "\r\n\r\nListe des Devis";
            retour += myLbl.Text;
            // The title's Length counts its four line-break characters, giving 19, so the
            // underline has 8 + 19 = 27 dashes.
            retour += "\r\n--------" + "".PadRight(myLbl.Text.Length, '-');

            for (int i = 0; i < this.DGVListObjComponents.Rows.Count; i++)
            {
                retour += "\r\n";
                for (int j = 1; i == 0 && j < this.DGVListObjComponents.Columns.Count; j++)
                {
                    if (this.DGVListObjComponents.Columns[j].Visible)
                    {
                        head += this.DGVListObjComponents.Columns[j].HeaderText.Replace(":", " ").PadRight(27) + " : ";
                    }
                }

                if (i == 0)
                {
                    retour += "\r\n";
                    retour += head + "\r\n";

                    // Produces a dash line as long as the header line.
                    retour += "-".PadRight(head.Length, '-') + "\r\n";
                }

                for (int j = 1; j < this.DGVListObjComponents.Columns.Count; j++)
                {

                    if (this.DGVListObjComponents.Columns[j].Visible)
                    {
                        retour += Convert.ToString(this.DGVListObjComponents.Rows[i].Cells[j].Value).Replace(":", " ").PadRight(27) + " : ";
                    }

                }
            }
            return retour;
        }

        private void TSBPrint_Click(object sender, EventArgs e)
        {
            // The generated text is shown modally in FrmListing.
            string resultat = this.FnGenerateListingFiche();
            FrmListing FrmLst = new FrmListing(resultat, false);
            FrmLst.ShowDialog();
        }

        private string FnGenerateListingFiche()
        {
            string retour = string.Empty;
            string strLibelle = string.Empty;

            retour += "Fiche Client ";
            // The underline is 8 plus the 13 characters of the title, so 21 dashes, and the
            // component listing follows it.
            retour += "\r\n--------" + "".PadRight("Fiche Client ".Length, '-');

            
           

            retour += this.FnGenerateListingListMatComponents();


            return retour;
        }

        private void BTAddDevis_Click(object sender, EventArgs e)
        {
        }

        private void BTAddFacture_Click(object sender, EventArgs e)
        {

        }

        private void TSBCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        
        private void TBSearch_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke runs a new query and rebuilds the grid.
            this.refreshView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a toolbar above a two-column table. The table's 100-pixel label column sits
        /// beside rows for the search box, a percentage field with one decimal place, and the
        /// filling, read-only, single-select grid. Of the toolbar buttons, only Imprimer Fiche,
        /// Fermer and Annuler start out visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmFicheAddComponent));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.TSBPrintListing = new ToolStripButton();
            this.TSBExcel = new ToolStripButton();
            this.TSBPrintExcel = new ToolStripButton();
            this.TSBPrint = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.TSBSave = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.TSBDelete = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.TSBClose = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.TSBCancel = new ToolStripButton();
            this.DGVListObjComponents = new DataGridView();
            this.TLPMain = new TableLayoutPanel();
            this.label1 = new Label();
            this.TBSearch = new TextBox();
            this.LBLRech = new Label();
            this.label2 = new Label();
            this.NumPercentage = new myNumUpDown();
            this.toolStrip1.SuspendLayout();
            ((ISupportInitialize)this.DGVListObjComponents).BeginInit();
            this.TLPMain.SuspendLayout();
            ((ISupportInitialize)this.NumPercentage).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = Color.White;
            this.toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                this.TSBPrintListing,
                this.TSBExcel,
                this.TSBPrintExcel,
                this.TSBPrint,
                this.toolStripSeparator3,
                this.TSBSave,
                this.toolStripSeparator1,
                this.TSBDelete,
                this.toolStripSeparator2,
                this.TSBClose,
                this.toolStripSeparator4,
                this.TSBCancel
            });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(696, 38);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBPrintListing
            // 
            this.TSBPrintListing.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TSBPrintListing.Image = ((Image)(resources.GetObject("TSBPrintListing.Image")));
            this.TSBPrintListing.ImageTransparentColor = Color.Magenta;
            this.TSBPrintListing.Name = "TSBPrintListing";
            this.TSBPrintListing.Size = new Size(103, 35);
            this.TSBPrintListing.Text = "Imprimer Listing";
            this.TSBPrintListing.TextAlign = ContentAlignment.TopCenter;
            this.TSBPrintListing.TextImageRelation = TextImageRelation.TextAboveImage;
            this.TSBPrintListing.Visible = false;
            // 
            // TSBExcel
            // 
            this.TSBExcel.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TSBExcel.Image = ((Image)(resources.GetObject("TSBExcel.Image")));
            this.TSBExcel.ImageTransparentColor = Color.Magenta;
            this.TSBExcel.Name = "TSBExcel";
            this.TSBExcel.Size = new Size(40, 35);
            this.TSBExcel.Text = "Excel";
            this.TSBExcel.TextAlign = ContentAlignment.TopCenter;
            this.TSBExcel.TextImageRelation = TextImageRelation.TextAboveImage;
            this.TSBExcel.Visible = false;
            this.TSBExcel.Click += new EventHandler(this.TSBExcel_Click);
            // 
            // TSBPrintExcel
            // 
            this.TSBPrintExcel.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TSBPrintExcel.Image = ((Image)(resources.GetObject("TSBPrintExcel.Image")));
            this.TSBPrintExcel.ImageTransparentColor = Color.Magenta;
            this.TSBPrintExcel.Name = "TSBPrintExcel";
            this.TSBPrintExcel.Size = new Size(104, 35);
            this.TSBPrintExcel.Text = "Imprimer (Excel)";
            this.TSBPrintExcel.TextAlign = ContentAlignment.TopCenter;
            this.TSBPrintExcel.TextImageRelation = TextImageRelation.TextAboveImage;
            this.TSBPrintExcel.Visible = false;
            // 
            // TSBPrint
            // 
            this.TSBPrint.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TSBPrint.Image = ((Image)(resources.GetObject("TSBPrint.Image")));
            this.TSBPrint.ImageTransparentColor = Color.Magenta;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Size = new Size(96, 35);
            this.TSBPrint.Text = "Imprimer Fiche";
            this.TSBPrint.TextAlign = ContentAlignment.TopCenter;
            this.TSBPrint.TextImageRelation = TextImageRelation.TextAboveImage;
            this.TSBPrint.Click += new EventHandler(this.TSBPrint_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 38);
            // 
            // TSBSave
            // 
            this.TSBSave.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TSBSave.Image = ((Image)(resources.GetObject("TSBSave.Image")));
            this.TSBSave.ImageTransparentColor = Color.Magenta;
            this.TSBSave.Name = "TSBSave";
            this.TSBSave.Size = new Size(53, 35);
            this.TSBSave.Text = "Ajouter";
            this.TSBSave.TextAlign = ContentAlignment.TopCenter;
            this.TSBSave.TextImageRelation = TextImageRelation.TextAboveImage;
            this.TSBSave.Visible = false;
            this.TSBSave.Click += new EventHandler(this.TSBSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 38);
            // 
            // TSBDelete
            // 
            this.TSBDelete.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TSBDelete.Image = ((Image)(resources.GetObject("TSBDelete.Image")));
            this.TSBDelete.ImageTransparentColor = Color.Magenta;
            this.TSBDelete.Name = "TSBDelete";
            this.TSBDelete.Size = new Size(70, 35);
            this.TSBDelete.Text = "Supprimer";
            this.TSBDelete.TextAlign = ContentAlignment.TopCenter;
            this.TSBDelete.TextImageRelation = TextImageRelation.TextAboveImage;
            this.TSBDelete.ToolTipText = "Supprimer Client";
            this.TSBDelete.Visible = false;
            this.TSBDelete.Click += new EventHandler(this.TSBDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 38);
            // 
            // TSBClose
            // 
            this.TSBClose.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TSBClose.Image = ((Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new Size(52, 35);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.TextAlign = ContentAlignment.TopCenter;
            this.TSBClose.TextImageRelation = TextImageRelation.TextAboveImage;
            this.TSBClose.Click += new EventHandler(this.TSBClose_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 38);
            // 
            // TSBCancel
            // 
            this.TSBCancel.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.TSBCancel.Image = ((Image)(resources.GetObject("TSBCancel.Image")));
            this.TSBCancel.ImageTransparentColor = Color.Magenta;
            this.TSBCancel.Name = "TSBCancel";
            this.TSBCancel.Size = new Size(55, 35);
            this.TSBCancel.Text = "Annuler";
            this.TSBCancel.TextAlign = ContentAlignment.TopCenter;
            this.TSBCancel.TextImageRelation = TextImageRelation.TextAboveImage;
            this.TSBCancel.Click += new EventHandler(this.TSBCancel_Click);
            // 
            // DGVListObjComponents
            // 
            this.DGVListObjComponents.AllowUserToAddRows = false;
            this.DGVListObjComponents.AllowUserToDeleteRows = false;
            this.DGVListObjComponents.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObjComponents.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVListObjComponents.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVListObjComponents.BackgroundColor = SystemColors.ControlDark;
            this.DGVListObjComponents.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVListObjComponents.Dock = DockStyle.Fill;
            this.DGVListObjComponents.Location = new Point(103, 43);
            this.DGVListObjComponents.MultiSelect = false;
            this.DGVListObjComponents.Name = "DGVListObjComponents";
            this.DGVListObjComponents.ReadOnly = true;
            this.DGVListObjComponents.RowHeadersVisible = false;
            this.DGVListObjComponents.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObjComponents.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObjComponents.ScrollBars = ScrollBars.Vertical;
            this.DGVListObjComponents.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObjComponents.Size = new Size(590, 440);
            this.DGVListObjComponents.TabIndex = 5;
            // 
            // TLPMain
            // 
            this.TLPMain.ColumnCount = 2;
            this.TLPMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.TLPMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.TLPMain.Controls.Add(this.label1, 0, 1);
            this.TLPMain.Controls.Add(this.DGVListObjComponents, 1, 2);
            this.TLPMain.Controls.Add(this.TBSearch, 1, 0);
            this.TLPMain.Controls.Add(this.LBLRech, 0, 0);
            this.TLPMain.Controls.Add(this.label2, 0, 2);
            this.TLPMain.Controls.Add(this.NumPercentage, 1, 1);
            this.TLPMain.Dock = DockStyle.Fill;
            this.TLPMain.Location = new Point(0, 38);
            this.TLPMain.Name = "TLPMain";
            this.TLPMain.RowCount = 3;
            this.TLPMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.TLPMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.TLPMain.RowStyles.Add(new RowStyle());
            this.TLPMain.Size = new Size(696, 453);
            this.TLPMain.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(68, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Pourcentage";
            // 
            // TBSearch
            // 
            this.TBSearch.Location = new Point(103, 3);
            this.TBSearch.Name = "TBSearch";
            this.TBSearch.Size = new Size(216, 20);
            this.TBSearch.TabIndex = 6;
            this.TBSearch.TextChanged += new EventHandler(this.TBSearch_TextChanged);
            // 
            // LBLRech
            // 
            this.LBLRech.AutoSize = true;
            this.LBLRech.Location = new Point(3, 0);
            this.LBLRech.Name = "LBLRech";
            this.LBLRech.Size = new Size(63, 13);
            this.LBLRech.TabIndex = 7;
            this.LBLRech.Text = "Rechercher";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(37, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "Listing";
            // 
            // NumPercentage
            // 
            this.NumPercentage.DecimalPlaces = 1;
            this.NumPercentage.Location = new Point(103, 23);
            this.NumPercentage.Name = "NumPercentage";
            this.NumPercentage.Size = new Size(216, 20);
            this.NumPercentage.TabIndex = 10;
            // 
            // FrmFicheAddComponent
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(696, 491);
            this.Controls.Add(this.TLPMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFicheAddComponent";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Ajout composants";
            this.Load += new EventHandler(this.FrmFicheAddComponent_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((ISupportInitialize)this.DGVListObjComponents).EndInit();
            this.TLPMain.ResumeLayout(false);
            this.TLPMain.PerformLayout();
            ((ISupportInitialize)this.NumPercentage).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
