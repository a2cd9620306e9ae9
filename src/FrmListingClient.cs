/*
 * Lists active clients in a grid and opens a client's record when a row is clicked. The
 * constructor builds three search fields in TLPData, each a label that carries a database column
 * name and a text box whose ID points back to that label. Load, and every later activation of the
 * window, fills the grid: if any field has text, FnSearchQuery builds a LIKE query; otherwise the
 * default query lists active clients sorted by name. Query results come back as XML, which is
 * cleaned, read into a DataSet and bound to the grid. The export button turns the visible columns
 * into aligned text for TransformToExcel.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ValvoTo
{
    /// <summary>
    /// Listing des clients actifs : recherche par nom, prénom ou localité, un clic sur une ligne
    /// ouvre la fiche du client (FrmFicheClient), comme FrmListingDevis et FrmListingFacture.
    /// </summary>
    public partial class FrmListingClient : Form
    {
        /// <summary>
        /// Both arrays are indexed by the compt passed to FnAddSearchField, so a text box's ID is
        /// also the index of its label; FnSearchQuery relies on this to find the column to filter
        /// on.
        /// </summary>
        myTextBox[] TBData = new myTextBox[MaxTxtBox];
        myLabel[] LBLData = new myLabel[MaxTxtBox];

        /// <summary>
        /// The field is static, so it is already 99 when the instance arrays above are sized; only
        /// slots 0 to 2 are filled.
        /// </summary>
        static int MaxTxtBox = 99;

        public FrmListingClient()
        {
            InitializeComponent();
            FnInitializeSearchPanel();

            DGVListObj.CellClick += new DataGridViewCellEventHandler(DGVListObj_CellClick);
            // After the modal client record closes, the form is activated again, so the grid is
            // reloaded with the current search and shows any edits.
            Activated += FrmListingClients_Activated;
        }

        private void FnInitializeSearchPanel()
        {
            FnAddSearchField(0, "Nom Client", "CLIENT.Nom");
            FnAddSearchField(1, "Prénom Client", "CLIENT.Prenom");
            FnAddSearchField(2, "Localité", "CLIENT.AdrFactLoc");
        }

        /// <summary>
        /// The label and the text box are added one after the other, so in the two-column TLPData
        /// each pair fills one row: label in column 0, text box in column 1.
        /// </summary>
        private void FnAddSearchField(int compt, string texte, string DBColumnName)
        {
            LBLData[compt] = new myLabel();
            LBLData[compt].Text = texte;
            LBLData[compt].DBColumnName = DBColumnName;
            TLPData.Controls.Add(LBLData[compt]);

            TBData[compt] = new myTextBox(compt);
            TBData[compt].KeyPress += new KeyPressEventHandler(FrmListing_KeyPress);
            TBData[compt].Leave += new EventHandler(TBData_Leave);
            TLPData.Controls.Add(TBData[compt]);

            TBData[compt].Dock = DockStyle.Fill;
            LBLData[compt].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Clears the same characters that the query strips, so the field shows exactly the text
        /// that is searched.
        /// </summary>
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }

        private void FrmListing_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in any search field runs the search without using the button.
            if (e.KeyChar == (char)Keys.Return)
            {
                FnSearchQuery();
            }
        }

        void FrmListingClients_Activated(object sender, EventArgs e)
        {
            refreshView();
        }

        /// <summary>
        /// Relance la recherche en cours si un champ est rempli, sinon le listing complet.
        /// </summary>
        private void refreshView()
        {
            foreach (Control c in TLPData.Controls)
            {
                // Matching on the type name skips the labels; a single non-empty field is enough
                // to run the filtered search.
                if (c.GetType().Name == "myTextBox" && c.Text != "")
                {
                    FnSearchQuery();
                    return;
                }
            }
            FnQueryDefaultListingClients();
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FnFillDataGridView(string strListingXML)
        {
            DGVListObj.DataSource = null;
            DGVListObj.Columns.Clear();
            DGVListObj.Refresh();

            // Literal "null" values and zero dates are emptied so they show as blank cells.
            strListingXML = strListingXML.Replace("null", "");
            strListingXML = strListingXML.Replace("0000-00-00", "");

            XmlReader xmlr = XmlReader.Create(new StringReader(strListingXML));
            DataSet ds = new DataSet();
            ds.ReadXml(xmlr);

            // If the XML yields no table, the grid stays cleared with no columns.
            if (ds.Tables.Count > 0)
            {
                DGVListObj.DataSource = ds.Tables[0];
                // Colonne 0 : ID du client, lu par position au clic.
                DGVListObj.Columns[0].Visible = false;

                // Starts at 1 because column 0 is hidden and keeps its name.
                for (int i = 1; i < DGVListObj.ColumnCount; i++)
                {
                    DGVListObj.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVListObj.Columns[i].HeaderText);
                }
            }
        }

        /// <summary>
        /// IdClient must stay the first column, because the click handler reads cell 0 and both the
        /// header loop and the export start at column 1.
        /// </summary>
        private static string _SQL_SELECT_CLIENTS = "SELECT CLIENT.ID as IdClient, CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.NomSociete, CLIENT.AdrFactRue, CLIENT.AdrFactNo, CLIENT.AdrFactCP, CLIENT.AdrFactLoc, CLIENT.Telephone, CLIENT.GSM, CLIENT.Email FROM CLIENT ";

        private void FnQueryDefaultListingClients()
        {
            string strQuery = _SQL_SELECT_CLIENTS + " WHERE CLIENT.Active='1' ORDER BY CLIENT.Nom, CLIENT.Prenom ; ";
            String xmlResult = SQLQuery.FnExecSelectQueryXML(strQuery);
            xmlResult = xmlResult.Replace("null", "");
            xmlResult = xmlResult.Replace("0000-00-00", "");
            FnFillDataGridView(xmlResult);
        }

        private void FrmListingClients_Load(object sender, EventArgs e)
        {
            FnQueryDefaultListingClients();
        }

        void DGVListObj_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 when the header row is clicked, so no record is opened.
            if (e.RowIndex >= 0)
            {
                string strIdClient = DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString();
                FrmFicheClient frmFicheClient = new FrmFicheClient(strIdClient);
                frmFicheClient.ShowDialog();
            }
        }

        private void FnSearchQuery()
        {
            string strQueryConstruct = _SQL_SELECT_CLIENTS;

            foreach (Control c in TLPData.Controls)
            {
                if (c.GetType().Name == "myTextBox" && c.Text != "")
                {
                    // WHERE is added once, and AND only after a first LIKE condition exists. For
                    // example, Nom "du" and Localité "Liège" give WHERE CLIENT.Nom LIKE '%du%' AND
                    // CLIENT.AdrFactLoc LIKE '%Liège%'.
                    if (!strQueryConstruct.Contains("WHERE"))
                    {
                        strQueryConstruct += " WHERE ";
                    }

                    if (strQueryConstruct.Contains("LIKE"))
                    {
                        strQueryConstruct += " AND ";
                    }

                    strQueryConstruct += " " + LBLData[((myTextBox)c).ID].DBColumnName + " LIKE '%" + SqlText.Escape(TransformToSQLCompatible.RemoveWrongChar(c.Text)) + "%' ";
                }
            }
            // The Active filter is either the only condition or is joined after the LIKE
            // conditions.
            if (!strQueryConstruct.Contains("WHERE"))
            {
                strQueryConstruct += " WHERE ";
            }
            else
            {
                strQueryConstruct += " AND ";
            }

            strQueryConstruct += " CLIENT.Active='1' ORDER BY CLIENT.Nom, CLIENT.Prenom ; ";
            String xmlResult = SQLQuery.FnExecSelectQueryXML(strQueryConstruct);
            xmlResult = xmlResult.Replace("null", "");
            xmlResult = xmlResult.Replace("0000-00-00", "");
            FnFillDataGridView(xmlResult);
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            FnSearchQuery();
        }

        private void toolStripButton2_Click(object sender, EventArgs e) // EXPORT TO EXCEl
        {
            string strLabelPath1 = Application.StartupPath;
            string strLabelPath2 = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Listing_Client";
            string strLabelPath3 = FnGenerateListingList();
            bool Email = false;
            bool Print = true;
            // The instance is not kept. The constructor gets the startup folder, a name built from
            // the current time plus "Listing_Client", and the text, with Email false and Print
            // true.
            TransformToExcel exc = new TransformToExcel(strLabelPath1, strLabelPath2, strLabelPath3, Email, Print, 2, true);
        }

        private string FnGenerateListingList()
        {
            String strResult = string.Empty;
            String strfinlinesHDR = string.Empty;

            for (int i = 0; i < DGVListObj.Rows.Count; i++)
            { // pour toutes les lignes du tableau de données

                strResult += "\r\n";

                // The header is built only while the first row is processed, so an empty grid
                // exports an empty string with no header.
                for (int j = 1; i == 0 && j < DGVListObj.Columns.Count; j++)
                { // pour toutes les colonnes du tableau de données
                    if (DGVListObj.Columns[j].Visible)
                    {
                        strfinlinesHDR += DGVListObj.Columns[j].HeaderText.Replace(":", " ").PadRight(15) + " : ";
                    }
                }
                if (i == 0)
                {
                    strResult += "\r\n";

                    strResult += strfinlinesHDR + "\r\n";
                    // The dash line is as long as the header line, because PadRight on "-" gives
                    // exactly that many dashes.
                    strResult += "-".PadRight(strfinlinesHDR.Length, '-') + "\r\n";
                }

                for (int j = 1; j < DGVListObj.Columns.Count; j++)
                { // pour toutes les colonnes du tableau de données
                    if (DGVListObj.Columns[j].Visible)
                    {
                        // Each value has its colons replaced so they cannot be mistaken for the "
                        // : " separator, and is padded to 15 characters; for example, "Dupont"
                        // becomes "Dupont" followed by nine spaces, then " : ".
                        strResult += DGVListObj.Rows[i].Cells[j].Value.ToString().Replace(":", " ").PadRight(15) + " : ";
                    }
                }
            }

            return strResult;
        }
    }
}
