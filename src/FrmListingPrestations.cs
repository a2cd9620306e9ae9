/*
 * Lists prestations of three kinds (materials, labour, rentals) in a read-only grid and opens
 * their detail forms. refreshView asks PrestationMgr for XML matching the current kind and search
 * text, loads it into a DataSet and binds its first table, with translated headers and a hidden ID
 * column. current_Type_listing and the static _SEARCH_STRING hold what is shown: the kind menu
 * items, the search box, Load and every activation reload the grid from them. Clicking a row opens
 * the detail form for that kind with the row's ID, and the add items open the same forms with an
 * empty ID. The grid can also be rendered as fixed-width text for a print preview or an Excel
 * export.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;

namespace ValvoTo
{
    public partial class FrmListingPrestations : Form
    {
        /// <summary>
        /// Kind codes compared in refreshView and DGVListObj_CellClick; any other value makes
        /// refreshView return with an emptied grid.
        /// </summary>
        private static int _TYPE_MATERIAUX = 0;
        private static int _TYPE_MAINDOEUVRE = 1;
        private static int _TYPE_LOCATION = 2;

        /// <summary>
        /// Set by refreshView before the kind is checked, so row clicks and later refreshes use the
        /// last requested kind.
        /// </summary>
        private int current_Type_listing = 0;
        /// <summary>
        /// Static, so the last search is shared by every instance of this form and a new one starts
        /// with that filter.
        /// </summary>
        private static string _SEARCH_STRING = "";
        /// <summary>
        /// Set when a refresh fails and shows its message box; the next Activated event only clears
        /// it, so that event does not reload and possibly show the same error again.
        /// </summary>
        private bool refreshErrorShown = false;

        int indexIDMat = 0;
        private string DBIDClient = "";  //id of the client in the database (empty if new)

        private static int MaxTxtBox = 99;
        myTextBox[] TBData = new myTextBox[MaxTxtBox];
        myLabel[] LBLData = new myLabel[MaxTxtBox];

        /// <summary>
        /// Column positions in the materials table, counted with the hidden ID at 0; refreshView
        /// appends the % and € suffixes at indexPCMarge and indexPrixAchat.
        /// </summary>
        int indexReft = 1;
        int indexTypeMat = 2;
        int indexLibelle = 3;
        int indexPrixAchat = 4;
        int indexPCMarge = 5;
        int indexTypeUnite = 6;

        /// <summary>
        /// Price column of the labour table, which has the same position as indexPrixAchat in the
        /// materials table.
        /// </summary>
        int indexPrixUnitaire = 4;

        public FrmListingPrestations()
        {
            InitializeComponent();
            // Set before the TextChanged handler is attached below, so this placeholder text does
            // not start a search.
            this.TSBSearch.Text = "Rechercher";
            this.Activated += FrmListPrest_Activated;
            DGVListObj.CellClick += DGVListObj_CellClick;
            TSBSearch.TextChanged += TSBSearch_TextChanged;
            //Initial view
            this.refreshView(current_Type_listing, _SEARCH_STRING);
        }


        private void FrmListPrest_Activated(object sender, EventArgs e)
        {
            if (refreshErrorShown)
            {
                refreshErrorShown = false;
                return;
            }
            this.refreshView(current_Type_listing, _SEARCH_STRING);
        }
        /// <summary>
        /// Rebuilds the grid from scratch on every call, so the suffixes added below are never
        /// doubled.
        /// </summary>
        private void refreshView(int typeListing, string searchString)
        {
            this.current_Type_listing = typeListing;
            try
            {
                this.DGVListObj.DataSource = null;
                // Without this, columns from a previously shown kind could remain when the new
                // table has other columns.
                this.DGVListObj.Columns.Clear();//erase every column for a unembarrassed refresh
                this.DGVListObj.ReadOnly = false;

                string strXMLAnswer = "";
                if (typeListing == _TYPE_MATERIAUX)
                {
                    strXMLAnswer = PrestationMgr.getPrestMat(searchString);

                }
                else if (typeListing == _TYPE_MAINDOEUVRE)
                {
                    strXMLAnswer = PrestationMgr.getPrestMO(searchString);

                }
                else if (typeListing == _TYPE_LOCATION)
                {
                    strXMLAnswer = PrestationMgr.getPrestLOC(searchString);
                }
                else
                    return;//not identified

                // Every occurrence of the text null is removed, wherever it appears in the XML, so
                // null values show as empty cells.
                strXMLAnswer = strXMLAnswer.Replace("null", "");
                strXMLAnswer = strXMLAnswer.Replace("0000-00-00", "");
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(strXMLAnswer));
                System.Data.DataSet ds = new DataSet();
                ds.ReadXml(reader);
                // If the XML yields no table, the grid stays empty and the loops below have no
                // rows to change.
                if (ds.Tables.Count > 0)
                {
                    this.DGVListObj.DataSource = ds.Tables[0];
                    // Column 0 holds the ID that DGVListObj_CellClick passes to the detail forms.
                    this.DGVListObj.Columns[0].Visible = false;//hide ID
                    for (int i = 1; i < this.DGVListObj.ColumnCount; i++)
                    {
                        this.DGVListObj.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(this.DGVListObj.Columns[i].HeaderText);
                        this.DGVListObj.Columns[i].ReadOnly = true;
                    }
                }
                //Transform the data using the information from the line
                if(typeListing == _TYPE_MATERIAUX){
                    // Turns the raw values into display text, for example a margin of 25 becomes
                    // "25%" and a purchase price of 12.5 becomes "12.5€"; an empty cell becomes
                    // just "%" or "€".
                    for (int row = 0; row < DGVListObj.Rows.Count; row++) //go through all rows
                    {
                        DGVListObj.Rows[row].Cells[indexPCMarge].Value = DGVListObj.Rows[row].Cells[indexPCMarge].Value + "%";
                        DGVListObj.Rows[row].Cells[indexPrixAchat].Value = DGVListObj.Rows[row].Cells[indexPrixAchat].Value  + "€";
                       
                    }
                }
                //Transform the data using the information from the line
                if(typeListing == _TYPE_MAINDOEUVRE){
                    for (int row = 0; row < DGVListObj.Rows.Count; row++) //go through all rows
                    {
                        DGVListObj.Rows[row].Cells[indexPrixUnitaire].Value = DGVListObj.Rows[row].Cells[indexPrixUnitaire].Value + "€";

                    }
                }

            }
            catch (Exception ex)
            {
                // The whole exception text is shown, and the flag stops the following activation
                // from refreshing again.
                refreshErrorShown = true;
                MessageBox.Show(ex.ToString());
            }
        }
    
        private void DGVListObj_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1 and are ignored.
            if (e.RowIndex >= 0 && !this.DGVListObj.Rows[e.RowIndex].IsNewRow)
            {
                // The dialog is modal; once it closes and the form is activated again,
                // FrmListPrest_Activated reloads the grid so edits appear.
                string idPresta = this.DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString();
                if (this.current_Type_listing == _TYPE_MATERIAUX)
                {
                    FrmFicheMateriaux FMat = new FrmFicheMateriaux(idPresta);
                    FMat.ShowDialog();
                    return;

                }
                else if (this.current_Type_listing == _TYPE_MAINDOEUVRE)
                {
                    FrmFicheMO FMO = new FrmFicheMO(idPresta);
                    FMO.ShowDialog();
                    return;
                }
                else if (this.current_Type_listing == _TYPE_LOCATION)
                {
                    FrmFicheLocation FLoc = new FrmFicheLocation(idPresta);
                    FLoc.ShowDialog();
                }

            }

        }
        
        /// <summary>
        /// Reloads with the current kind and search text when the form is loaded.
        /// </summary>
        private void FrmFicheRappel_Load(object sender, EventArgs e)
        {
            this.refreshView(this.current_Type_listing, _SEARCH_STRING);
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTAddChaud_Click(object sender, EventArgs e)
        {
        }

        private void FnSave()
        {
        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
            this.FnSave();
        }

        private void TSBDelete_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the grid as fixed-width text in a FrmListing dialog.
        /// </summary>
        private void TSBPrintListing_Click(object sender, EventArgs e)
        {
            string text = this.FnGenerateListingList();
            FrmListing FNoSolution = new FrmListing(text, false);

            FNoSolution.ShowDialog();
        }
        /// <summary>
        /// Function to generate the text for the listview in the text report
        /// </summary>
        /// <returns></returns>
        private string FnGenerateListingList()
        {
            // Each visible column except the ID becomes a 27-character cell (padded or cut) plus "
            // : ", so a header "Libellé" takes 30 characters. Colons inside values are replaced by
            // spaces, which keeps " : " as the only colon in a line. The title and a dash line of
            // equal length are built during row 0 only; an empty grid returns an empty string.
            string strText = string.Empty;
            string strTextLine = string.Empty;
            string strTitle = string.Empty;
            Label lbl = new Label();
            //row
            for (int rowInd = 0; rowInd < DGVListObj.Rows.Count; rowInd++) //go through all rows
            {
                strText = strText + "\r\n";
                for (int i = 1; rowInd == 0 && i < DGVListObj.Columns.Count; i++)//column
                {
                    if (DGVListObj.Columns[i].Visible) //only on visible column
                    {
                        strTitle = strTitle +  DGVListObj.Columns[i].HeaderText.Replace(":", " ").PadRight(27).Substring(0,27) + " : ";
                    }
                }
                if (rowInd == 0)//title
                {
                    strText = strText + "\r\n";
                    strText = strText + strTitle + "\r\n";
                    strText = strText + "-".PadRight(strTitle.Length, '-') + "\r\n";
                }
                for (int col = 1; col < DGVListObj.Columns.Count; col++) //go through the columns                    
                {
                    if (DGVListObj.Columns[col].Visible)
                    {
                        strText = strText +  Convert.ToString(DGVListObj.Rows[rowInd].Cells[col].Value).Replace(":", " ").PadRight(27).Substring(0, 27) + " : ";
                    }
                }
            }
            return strText;
        }


        private void TSBExcel_Click(object sender, EventArgs e)
        {
            // The file is named from the current time and placed under the application's start
            // folder.
            string path = Application.StartupPath;
            //Filename
            string strFileName = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Listing_Rappel";

            string text = this.FnGenerateListingList();
            bool showLog = false;
            bool selectArea = true;
            bool showExcel = true;
            // Hands the same text used by the print preview to TransformToExcel, with the log
            // hidden and Excel shown.
            TransformToExcel TToExcel = new TransformToExcel(path, strFileName, text, showLog, selectArea, 2, showExcel);

        }

        /// <summary>
        /// Switches the listing kind while keeping the current search.
        /// </summary>
        private void BTMat_Click(object sender, EventArgs e)
        {
            this.refreshView(_TYPE_MATERIAUX,_SEARCH_STRING);
        }

        /// <summary>
        /// Wired to the labour menu item.
        /// </summary>
        private void rappelsEnvoyésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.refreshView(_TYPE_MAINDOEUVRE,_SEARCH_STRING);
        }

        /// <summary>
        /// An empty ID asks the detail form for a new entry, as in the other add handlers below.
        /// </summary>
        private void BTAddMat_Click(object sender, EventArgs e)
        {
            FrmFicheMateriaux FMat = new FrmFicheMateriaux("");
            FMat.ShowDialog();
        }

        private void BTAddMO_Click(object sender, EventArgs e)
        {
            FrmFicheMO FMO = new FrmFicheMO("");
            FMO.ShowDialog();
        }

        private void locationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.refreshView(_TYPE_LOCATION,_SEARCH_STRING);
        }

        private void TSBAddLoc_Click(object sender, EventArgs e)
        {
            FrmFicheLocation FLoc = new FrmFicheLocation("");
            FLoc.ShowDialog();
        }

        private void ajouterMatériauxToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmFicheMateriaux FMat = new FrmFicheMateriaux("");
            FMat.ShowDialog();
        }

        private void ajouterMainDoeuvreToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmFicheMO FMO = new FrmFicheMO("");
            FMO.ShowDialog();
        }

        private void ajouterLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmFicheLocation FLoc = new FrmFicheLocation("");
            FLoc.ShowDialog();
        }

        /// <summary>
        /// Clears the placeholder on the first click so the user types into an empty box.
        /// </summary>
        private void TSBSearch_Click(object sender, EventArgs e)
        {
            if (TSBSearch.Text == "Rechercher")
            {
                TSBSearch.Text = "";
            }
        }

        private void TSBSearch_TextChanged(object sender, EventArgs e)
        {

            // A single character does nothing, so the previous filter stays: typing "ab" searches
            // "ab", and deleting back to "a" keeps "ab".
            if (TSBSearch.TextLength >= 2)
            {
                // The text passed through RemoveWrongChar is kept for later refreshes and used by
                // this query.
                _SEARCH_STRING = TransformToSQLCompatible.RemoveWrongChar(TSBSearch.Text);
                this.refreshView(current_Type_listing, _SEARCH_STRING);

            }
            else if (TSBSearch.TextLength == 0)//reset
            {
                // Clearing the box only reloads when a filter was active, so removing the
                // placeholder does not trigger a query.
                if (_SEARCH_STRING != "")
                {
                    _SEARCH_STRING = "";
                    this.refreshView(current_Type_listing, "");
                    return;
                }
            }

        }
    }
}
