/*
 * Shows, in a read-only grid and newest first, the reminder notifications whose text starts with
 * EXTRA, and opens a detail dialog for a clicked row or for a new reminder. Both Load and every
 * Activated event run the query, clean the XML result and rebind the grid, so the list reloads
 * once a modal dialog closes. Filling the grid finds columns by header name, then rewrites
 * headers, dates, the active flag and client ids as display text.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ValvoTo
{
    public partial class FrmListingRappelsExtra : Form
    {
        private int indexColID;
        /// <summary>
        /// Grid column positions found by header name on each fill; a name that is not found keeps
        /// its previous value, initially 0.
        /// </summary>
        private int indexColDateNotif, indexColTexte, indexColTypeNotif, indexColIDClientToRappel, indexColActive;

        private string currentXML = "";

        public FrmListingRappelsExtra()
        {
            InitializeComponent();
            DGVListObj.CellClick += DGVListObj_CellClick;
            Activated += FrmListingRappelsExtra_Activated;
        }

        private void FrmListingRappelsExtra_Activated(object sender, System.EventArgs e)
        {
            FnQueryDefaultRappelsExtra();
        }

        private void FnQueryDefaultRappelsExtra()
        {
            // In LIKE, 'EXTRA%__' matches text that starts with EXTRA and has at least two more
            // characters after it.
            string sqlSelect = "SELECT ID as idNotif, DateNotif, Texte, TypeNotif,  IDDevisToRappel as IDClientToRappel, Active FROM `NOTIF` WHERE NOTIF.Texte LIKE \'EXTRA%__\' ORDER BY DateNotif DESC ;";

            string xmlResult = SQLQuery.FnExecSelectQueryXML(sqlSelect);
            // Every "null" and zero-date substring is removed from the XML, so those fields arrive
            // as empty strings.
            xmlResult = xmlResult.Replace("null", "");
            xmlResult = xmlResult.Replace("0000-00-00", "");

            FnFillDataGridView(xmlResult);
        }

        private void FnFillDataGridView(string strListingXML)
        {
            currentXML = strListingXML;
            // Unbinds the grid before rebinding so that columns from the previous result are
            // dropped.
            DGVListObj.DataSource = null;
            DGVListObj.Refresh();

            strListingXML = strListingXML.Replace("null", "");
            strListingXML = strListingXML.Replace("0000-00-00", "");
            // Convert the string query result in XML
            XmlReader xmlResult = XmlReader.Create(new StringReader(strListingXML));

            DataSet dataSet = new DataSet();
            dataSet.ReadXml(xmlResult);
            // With no table in the result, the grid stays empty and the column indices keep their
            // earlier values.
            if (dataSet.Tables.Count > 0)
            {
                DGVListObj.DataSource = dataSet.Tables[0];

                // Column 0 holds the notification id that the cell click reads, so it is hidden,
                // and the loop starts at 1.
                DGVListObj.Columns[0].Visible = false;
                for (int i = 1; i < DGVListObj.ColumnCount; i++)
                {
                    if (DGVListObj.Columns[i].HeaderText.Contains("idNotif"))
                    {
                        indexColID = i;
                    }
                    else if (DGVListObj.Columns[i].HeaderText.Contains("DateNotif"))
                    {
                        indexColDateNotif = i;
                    }
                    else if (DGVListObj.Columns[i].HeaderText.Contains("Texte"))
                    {
                        indexColTexte = i;
                    }
                    else if (DGVListObj.Columns[i].HeaderText.Contains("TypeNotif"))
                    {
                        indexColTypeNotif = i;
                    }
                    else if (DGVListObj.Columns[i].HeaderText.Contains("IDClientToRappel"))
                    {
                        indexColIDClientToRappel = i;
                    }
                    else if (DGVListObj.Columns[i].HeaderText.Contains("Active"))
                    {
                        indexColActive = i;
                    }

                    // The header is translated only after matching, because the matches rely on
                    // the raw database column names.
                    DGVListObj.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVListObj.Columns[i].HeaderText);
                }
                    DGVListObj.Columns[(indexColTypeNotif)].Visible = false;
                DGVListObj.Columns[(indexColActive)].Width = 50;
                DGVListObj.Columns[(indexColDateNotif)].Width = 100;

                for (int i = 0; i < DGVListObj.Rows.Count; i++)
                {
                    // Dates are converted only when not empty; for example "2020-05-17" would
                    // become "17-05-2020".
                    if (DGVListObj.Rows[i].Cells[(indexColDateNotif)].Value.ToString() != "")
                    {
                        DGVListObj.Rows[i].Cells[(indexColDateNotif)].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[(indexColDateNotif)].Value.ToString()); 
                    }

                    // Any value other than "1", including an empty one, shows as NON.
                    if (DGVListObj.Rows[i].Cells[(indexColActive)].Value.ToString() == "1")
                    {
                        DGVListObj.Rows[i].Cells[(indexColActive)].Value = "OUI";
                    }
                    else
                    {
                        DGVListObj.Rows[i].Cells[(indexColActive)].Value = "NON";
                    }
                    // A non-empty client id is replaced by the formatted client summary returned
                    // by clientMgr.
                    if (DGVListObj.Rows[i].Cells[indexColIDClientToRappel].Value.ToString() != "")
                    {
                        DGVListObj.Rows[i].Cells[indexColIDClientToRappel].Value = clientMgr.getClientInfoLightFormatted(DGVListObj.Rows[i].Cells[indexColIDClientToRappel].Value.ToString());
                    }
                }
            }
        }

        private void DGVListObj_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which must not open a dialog.
            if (e.RowIndex >= 0)
            {
                if (e.RowIndex >= 0)
                {
                    string idNotifPerso = DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString();

                    FrmFicheNotifPerso ficheNotifPerso = new FrmFicheNotifPerso(idNotifPerso);
                    // The dialog is modal; when it closes, the form is activated again and the
                    // list reloads.
                    ficheNotifPerso.ShowDialog();
                }
            }
        }

        private void FrmListingRappelsExtra_Load(object sender, System.EventArgs e)
        {
            FnQueryDefaultRappelsExtra();
        }

        private void TSBClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
            return;
        }

        private void TSBNew_Click(object sender, System.EventArgs e)
        {
            // Without an id, the notification dialog opens empty so that a new reminder can be
            // entered.
            FrmFicheNotifPerso ficheNotifPerso = new FrmFicheNotifPerso();
            ficheNotifPerso.ShowDialog();
        }
    }
}
