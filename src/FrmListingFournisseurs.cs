/*
 * Shows active suppliers in a grid filled from an XML string returned by FournisseurMgr, with
 * three search fields built at construction into TLPData. Each text box's ID indexes LBLData to
 * find the database column that the search filters on. Pressing Enter in a field or clicking the
 * search button runs the search. Each time the form is activated, refreshView re-runs the search
 * if any field has text, or else reloads the full list.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ValvoTo.Managers;

namespace ValvoTo
{
    /// <summary>
    /// Listing des fournisseurs actifs (FournisseurMgr) : recherche par nom, société ou localité,
    /// un clic sur une ligne ouvre la fiche du fournisseur (FrmFicheFournisseur).
    /// </summary>
    public partial class FrmListingFournisseurs : Form
    {
        /// <summary>
        /// Only slots 0 to 2 are filled and the rest stay null; a text box's ID equals its slot,
        /// which links it to the label holding its column name.
        /// </summary>
        myTextBox[] TBData = new myTextBox[MaxTxtBox];
        myLabel[] LBLData = new myLabel[MaxTxtBox];

        /// <summary>
        /// Being static, this is already 99 when the instance arrays above are sized.
        /// </summary>
        static int MaxTxtBox = 99;

        public FrmListingFournisseurs()
        {
            InitializeComponent();
            // The fields must exist before the first activation, because refreshView scans them.
            FnInitializeSearchPanel();

            DGVListObj.CellClick += new DataGridViewCellEventHandler(DGVListObj_CellClick);
            Activated += FrmListingFournisseurs_Activated;
        }

        private void FnInitializeSearchPanel()
        {
            FnAddSearchField(0, "Nom Fournisseur", "FOURNISSEUR.Nom");
            FnAddSearchField(1, "Nom Société", "FOURNISSEUR.NomSociete");
            FnAddSearchField(2, "Localité", "FOURNISSEUR.AdrFactLoc");
        }

        /// <summary>
        /// Adding the label and then the box to the two-column TLPData fills one row per call,
        /// label on the left. compt must stay below MaxTxtBox.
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
        /// Cleaning the text on leave makes the field show what the search will use.
        /// </summary>
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }

        private void FrmListing_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                FnSearchQuery();
            }
        }

        /// <summary>
        /// When the modal supplier card closes, this form is activated again, so edits made there
        /// appear in the grid.
        /// </summary>
        void FrmListingFournisseurs_Activated(object sender, EventArgs e)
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
                if (c.GetType().Name == "myTextBox" && c.Text != "")
                {
                    FnSearchQuery();
                    return;
                }
            }
            FnFillDataGridView(FournisseurMgr.GetActiveFournisseurs());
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

            // Replace acts on the whole string, so every occurrence of these texts is blanked
            // before parsing.
            strListingXML = strListingXML.Replace("null", "");
            strListingXML = strListingXML.Replace("0000-00-00", "");

            XmlReader xmlr = XmlReader.Create(new StringReader(strListingXML));
            DataSet ds = new DataSet();
            ds.ReadXml(xmlr);

            // XML with no rows gives no table, which leaves the grid empty and without columns.
            if (ds.Tables.Count > 0)
            {
                DGVListObj.DataSource = ds.Tables[0];
                // Colonne 0 : ID du fournisseur, lu par position au clic.
                DGVListObj.Columns[0].Visible = false;

                // Starts at 1 because column 0 stays hidden.
                for (int i = 1; i < DGVListObj.ColumnCount; i++)
                {
                    DGVListObj.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVListObj.Columns[i].HeaderText);
                }
            }
        }

        private void FrmListingFournisseurs_Load(object sender, EventArgs e)
        {
            FnFillDataGridView(FournisseurMgr.GetActiveFournisseurs());
        }

        void DGVListObj_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row has index -1.
            if (e.RowIndex >= 0)
            {
                string strIdFournisseur = DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString();
                FrmFicheFournisseur frmFicheFournisseur = new FrmFicheFournisseur(strIdFournisseur);
                frmFicheFournisseur.ShowDialog();
            }
        }

        /// <summary>
        /// FournisseurMgr place les arguments entre FROM et la condition Active : ils commencent
        /// par WHERE et chaque critère finit par AND.
        /// </summary>
        private void FnSearchQuery()
        {
            string strSearch = " WHERE ";

            foreach (Control c in TLPData.Controls)
            {
                if (c.GetType().Name == "myTextBox" && c.Text != "")
                {
                    // Nom "Dup" alone gives " WHERE  FOURNISSEUR.Nom LIKE '%__Dup%__' AND ". If
                    // every field is empty, the clause stays " WHERE ".
                    strSearch += " " + LBLData[((myTextBox)c).ID].DBColumnName + " LIKE '%__" + SqlText.Escape(TransformToSQLCompatible.RemoveWrongChar(c.Text)) + "%__' AND ";
                }
            }

            FnFillDataGridView(FournisseurMgr.GetActiveFournisseursForSearchArguments(strSearch));
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            FnSearchQuery();
        }
    }
}
