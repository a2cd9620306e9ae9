/*
 * Shows invoice reminders in a grid and lets the user tick rows to send them by mail or by letter.
 * refreshView asks RappelsMgr for one of four XML listings, binds the first table to the grid and
 * adds two checkbox columns at the end. It also records the column positions that the send
 * handlers and the text export read later, so it must run before those handlers do.
 * current_Type_listing is the shared state: the menu items set it through refreshView, and Load
 * and Activated reload the grid with it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace ValvoTo
{
    public partial class FrmFicheRappelFacture : Form
    {

        /// <summary>
        /// Listing codes accepted by refreshView; any other value leaves the grid empty.
        /// </summary>
        private static int _TYPE_RAPPELS_ALL = 0;
        private static int _TYPE_RAPPELS_NOT_SENT = 1;
        private static int _TYPE_RAPPELS_SENT = 2;
        private static int _TYPE_RAPPELS_LATE15DAYS = 3;
        /// <summary>
        /// Starts at 0, so the first load shows all reminders; refreshView updates it on every
        /// call.
        /// </summary>
        private int current_Type_listing;

        private static int MaxTxtBox = 99;
        

        /// <summary>
        /// An empty string means no client was given; the client-specific handlers return at once
        /// in that case.
        /// </summary>
        private string DBIDClient = "";

        private myTextBox[] TBData = new myTextBox[MaxTxtBox];
        private myLabel[] LBLData = new myLabel[MaxTxtBox];

        /// <summary>
        /// Unbound checkbox columns, rebuilt on every refreshView.
        /// </summary>
        private DataGridViewCheckBoxColumn DGVCB_MAIL;
        private DataGridViewCheckBoxColumn DGVCB_COURRIER;
        /// <summary>
        /// Column positions found by name in refreshView. A value of 0 means the column is absent,
        /// since the search starts at column 1.
        /// </summary>
        private int indexAddressEMail;
        private int indexCheckBoxMail;
        private int indexCheckBoxCourrier;
        private int indexDateRappelMailSent01;
        private int indexDateRappelMailSent02;
        private int indexDateRappel15Days;
        private int indexDateRappelCourrier;

        /// <summary>
        /// Only this constructor subscribes to Activated, so the grid reloads each time the form
        /// regains focus. That also clears any ticked boxes.
        /// </summary>
        public FrmFicheRappelFacture()
        {
            InitializeComponent();
            Activated += FrmRappel_Activated;
        }

        /// <summary>
        /// Keeps the client id for the client-guarded handlers; the grid still loads on Load with
        /// the default listing.
        /// </summary>
        public FrmFicheRappelFacture(string DBIDClient)
        {
            InitializeComponent();

            this.DBIDClient = DBIDClient;
        }

         private void FrmRappel_Activated(object sender, EventArgs e)
        {
            refreshView(current_Type_listing);
        }

        /// <summary>
        /// fonction qui charge la liste du type demandé
        /// les checkbox sont ajoutées en dernière colonne.
        /// </summary>
        /// <param name="typeListing"></param>
        private void refreshView(int typeListing)
        {
            // Stored first so a later Load or Activated reload shows the same listing.
            current_Type_listing = typeListing;
            // Unbinding and clearing the columns stops checkbox columns and stale indexes from
            // piling up over repeated reloads.
            DGVListObj.DataSource = null;
            DGVListObj.Columns.Clear();
            // The designer makes the whole grid read-only. It must be editable at grid level so
            // the checkbox columns can be ticked; the data columns are locked one by one below.
            DGVListObj.ReadOnly = false;
            
            string response;
            if (typeListing == _TYPE_RAPPELS_NOT_SENT){
                 response = RappelsMgr.get_Active_RappelsFacturesNotSent();
            }else if (typeListing == _TYPE_RAPPELS_ALL){
                response = RappelsMgr.get_Active_RappelsFacture_All();
            }else if (typeListing == _TYPE_RAPPELS_SENT){
                response = RappelsMgr.get_Active_RappelsFacturesSent();
            }else if (typeListing == _TYPE_RAPPELS_LATE15DAYS) {
                response = RappelsMgr.get_RappelsFacture_Late15Days();
            }else { return; }

            // Removes every "null" text and zero date in the whole XML string, so those values
            // show as empty cells.
            response = response.Replace("null", "");
            response = response.Replace("0000-00-00", "");

            // Resets the indexes so a column missing from this listing is not read at a position
            // left over from an earlier one.
            indexCheckBoxMail = indexCheckBoxCourrier = indexDateRappelCourrier  = indexDateRappelMailSent01 = indexDateRappel15Days = 0;
            int indexDateFact = 0;
            int indexDateEcheance = 0;
            int indexMontant = 0;


            XmlReader xmlreader = XmlReader.Create(new StringReader(response));
            DataSet ds = new DataSet();
            // ReadXml infers the tables and makes every column a string, so formatted text can be
            // written back into the cells.
            ds.ReadXml(xmlreader);

            if (ds.Tables.Count > 0)
            {
                DGVListObj.DataSource = ds.Tables[0];

                // Added after binding, so the two checkbox columns are always the last two.
                // FnGenerateListingList relies on this when it stops at Count-2.
                DGVCB_MAIL = new DataGridViewCheckBoxColumn();
                DGVCB_MAIL.HeaderText = "Rappel MAIL";
                DGVCB_MAIL.TrueValue = true;
                DGVCB_MAIL.FalseValue = false;
                DGVCB_MAIL.Name = "DGVCB_MAIL";
                DGVListObj.Columns.Add(DGVCB_MAIL);

                DGVCB_COURRIER = new DataGridViewCheckBoxColumn();
                DGVCB_COURRIER.HeaderText = "Rappel COURRIER";
                DGVCB_COURRIER.TrueValue = true;
                DGVCB_COURRIER.FalseValue = false;
                DGVCB_COURRIER.Name = "DGVCB_COURRIER";
                DGVListObj.Columns.Add(DGVCB_COURRIER);

                // Starts at 1, so column 0 is never matched. Matching uses Name, which keeps the
                // database column name even after the header text is translated at the end of the
                // loop.
                for (int i = 1; i < DGVListObj.ColumnCount ; i++)
                {
                    DGVListObj.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    if ( DGVListObj.Columns[i].HeaderText.ToLower().Contains("date"))
                    {
                        DGVListObj.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    if (DGVListObj.Columns[i].Name == "MontantHTVA") 
                    {
                        indexMontant = i;
                    }

                    if (DGVListObj.Columns[i].Name == "DGVCB_MAIL") 
                    {
                        indexCheckBoxMail = i;
                    }

                    if (DGVListObj.Columns[i].Name == "DGVCB_COURRIER")
                    {
                        indexCheckBoxCourrier = i;
                    }

                    if (DGVListObj.Columns[i].Name == "Email")
                    {
                        indexAddressEMail = i;
                    }

                    if (DGVListObj.Columns[i].Name == "DateRappelCourrier")
                    {
                        indexDateRappelCourrier = i;
                    }

                    if (DGVListObj.Columns[i].Name == "DateRappelMail")
                    {
                        indexDateRappelMailSent01 = i;
                    }
 
                    if (DGVListObj.Columns[i].Name == "DateFacturation")
                    {
                        indexDateFact = i;
                    }

                    if (DGVListObj.Columns[i].Name == "DateEcheance")
                    {
                        indexDateEcheance = i;
                    }

                    if (DGVListObj.Columns[i].Name == "DateRappelNotifLate")
                    {
                        indexDateRappel15Days = i;
                    }

                    DGVListObj.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVListObj.Columns[i].HeaderText);
                    // Every column is locked here, then only the two checkbox columns are unlocked
                    // after the loop.
                    DGVListObj.Columns[i].ReadOnly = true;
                }

                DGVCB_MAIL.ReadOnly = false;
                DGVCB_COURRIER.ReadOnly = false;
                
                // Column 0 holds the client id and column 1 the reminder id; both are read by the
                // send handlers but hidden from the user.
                DGVListObj.Columns[0].Visible = DGVListObj.Columns[1].Visible = false;
            }
            // When no table was returned, the grid has no rows (adding rows is disabled), so this
            // loop does nothing.
            for (int i = 0; i < DGVListObj.Rows.Count; i++)
            {
                // Unbound cells start as null; setting false makes every box start unticked after
                // each reload.
                DGVListObj.Rows[i].Cells[indexCheckBoxMail].Value = false;
                DGVListObj.Rows[i].Cells[indexCheckBoxCourrier].Value = false;

                // Turns year-month-day date text into day-month-year text, only for date columns
                // found in this listing.
                if (indexDateRappelCourrier != 0) DGVListObj.Rows[i].Cells[indexDateRappelCourrier].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[indexDateRappelCourrier].Value.ToString());
                if (indexDateRappelMailSent01 != 0) DGVListObj.Rows[i].Cells[indexDateRappelMailSent01].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[indexDateRappelMailSent01].Value.ToString());
                if (indexDateEcheance != 0) DGVListObj.Rows[i].Cells[indexDateEcheance].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[indexDateEcheance].Value.ToString());
                if (indexDateFact != 0) DGVListObj.Rows[i].Cells[indexDateFact].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[indexDateFact].Value.ToString());
                if (indexDateRappel15Days != 0) DGVListObj.Rows[i].Cells[indexDateRappel15Days].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[indexDateRappel15Days].Value.ToString());
                // Empty amounts stay empty; for example "120.50" becomes "120.50€".
                if (indexMontant != 0 && DGVListObj.Rows[i].Cells[indexMontant].Value.ToString() != "")
                {
                    DGVListObj.Rows[i].Cells[indexMontant].Value = DGVListObj.Rows[i].Cells[indexMontant].Value.ToString() + "€";
                }

            }
        }
        
        private void DGVListObj_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                string id = DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString();
            }
        }

        private void FrmFicheRappel_Load(object sender, EventArgs e)
        {
            refreshView(current_Type_listing);
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void BTAddChaud_Click(object sender, EventArgs e)
        {
            if (DBIDClient == "") return;

        }

        private void FnSave()
        {
            if (DBIDClient == "") return;

        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
            FnSave();
        }

        private void TSBDelete_Click(object sender, EventArgs e)
        {
            if (DBIDClient == "") return;

        }



        private void TSBRappelMail_Click(object sender, EventArgs e)
        {
            string EMailTO = "";
            string idRappelsToSend = "";
            // Commits the checkbox still being edited, so the last click is counted in Value.
            DGVListObj.EndEdit();
            for (int i = 0; i < DGVListObj.Rows.Count; i++)
            {
                // Skips cells that were never given a value before the bool cast.
                if (DGVListObj.Rows[i].Cells[indexCheckBoxMail].Value != null)
                {
                    bool ischecked = (bool)DGVListObj.Rows[i].Cells[indexCheckBoxMail].Value;
                    if (ischecked)
                    {
                        // Builds ";"-terminated lists, e.g. reminders 12 and 15 give "12;15;". The
                        // address list only decides whether the dialog opens; the dialog receives
                        // the reminder ids from column 1.
                        EMailTO += DGVListObj.Rows[i].Cells[indexAddressEMail].Value.ToString() + ";";
                        idRappelsToSend += DGVListObj.Rows[i].Cells[1].Value.ToString() + ";";
                    }
                }
            }

            if (EMailTO != "")
            {
                // Modal, so the loop below it waits until the dialog closes.
                FrmMailingFacture frmMail = new FrmMailingFacture(idRappelsToSend, true, myTextLibrary.getMailRappelFactureTitleDefaultMessage(),myTextLibrary.getMailRappelFactureDefaultMessage(), 1);
                frmMail.ShowDialog();
            }
        }

        private void TSBRappelCourrier_Click(object sender, EventArgs e)
        {
            string ClientID = "";
            string RappelID = "";
            // Same collection as the mail handler, but it uses the COURRIER checkbox column.
            DGVListObj.EndEdit();
            for (int i = 0; i < DGVListObj.Rows.Count; i++)
            {
                if (DGVListObj.Rows[i].Cells[indexCheckBoxCourrier].Value != null)
                {
                    bool ischecked = (bool)DGVListObj.Rows[i].Cells[indexCheckBoxCourrier].Value;
                    if (ischecked)
                    {
                        // The client ids only test whether any row is ticked; only the reminder
                        // ids from column 1 reach FrmCourrierFacture.
                        ClientID += DGVListObj.Rows[i].Cells[0].Value.ToString() + ";";
                        RappelID += DGVListObj.Rows[i].Cells[1].Value.ToString() + ";";
                    }
                }
            }

            if (ClientID != "")
            {
                FrmCourrierFacture frmCourrierRappel = new FrmCourrierFacture(RappelID, 1, true,myTextLibrary.getMailRappelFactureTitleDefaultMessage(), myTextLibrary.getMailRappelFactureDefaultMessage());
                frmCourrierRappel.ShowDialog();
            }
        }

        private void TSBPrintListing_Click(object sender, EventArgs e)
        {
            // Sends the visible grid as fixed-width text to FrmListing.
            string strContent = FnGenerateListingList();

            FrmListing frm = new FrmListing(strContent, false);
            frm.ShowDialog();
        }

        /// <summary>
        /// Builds a text table from the grid: one header row, a dashed underline and one line per
        /// row. It covers columns 1 to Count-3, which leaves out column 0 and the two checkbox
        /// columns, and skips hidden columns such as column 1. An empty grid gives an empty string
        /// with no header.
        /// </summary>
        private string FnGenerateListingList()
        {
            string strContent = string.Empty;
            string strHeader = string.Empty;

            for (int j = 0; j < DGVListObj.Rows.Count; j++)
            {
                strContent += "\r\n";
                // The j==0 test in the condition means the header is built only while the first
                // row is handled.
                for (int i = 1; (j==0 && i < DGVListObj.Columns.Count-2); i++)
                {
                    if (DGVListObj.Columns[i].Visible)
                    {
                        // Colons become spaces so they cannot be confused with the " : "
                        // separator. Each cell takes 27 characters plus 3, so every column is 30
                        // characters wide.
                        strHeader += DGVListObj.Columns[i].HeaderText.Replace(":", " ").PadRight(27) + " : ";
                    }
                }
                if(j == 0)
                {
                    strContent += "\r\n";
                    strContent += strHeader + "\r\n";
                    // The dash line is as long as the header line.
                    strContent += "-".PadRight(strHeader.Length, '-') + "\r\n";
                }
                for (int i = 1; i < DGVListObj.Columns.Count-2; i++)
                {
                    if (DGVListObj.Columns[i].Visible)
                    {
                        strContent += DGVListObj.Rows[j].Cells[i].Value.ToString().Replace(":", " ").PadRight(27) + " : ";
                    }
                }

            }
            return strContent;
        }


        private void TSBExcel_Click(object sender, EventArgs e)
        {
            string filepath = Application.StartupPath;
            // Timestamp in year-month-day_hour-minute form using the 12-hour clock, followed by a
            // fixed suffix; the file goes in the application folder.
            string filename = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Listing_Rappel";
            string strContent = FnGenerateListingList();
            bool hasTitle = false;
            bool isArial = true;
            bool isLandscapeMode = true;
            // The export happens when TransformToExcel is constructed; the instance is not used
            // afterwards.
            TransformToExcel toExcel = new TransformToExcel(filepath, filename, strContent, hasTitle, isArial, (2), isLandscapeMode);
        }
 
        private void rappelsActifsToolStripMenuItem_Click(object sender, EventArgs e)
         {
             // Each menu item reloads the grid and, through refreshView, makes its listing the one
             // used by later Load and Activated reloads.
             refreshView(_TYPE_RAPPELS_ALL);
         }

         private void rappelActifsNonEnvoyésToolStripMenuItem_Click(object sender, EventArgs e)
         {
             refreshView(_TYPE_RAPPELS_NOT_SENT);
         }

         private void rappelsEnvoyésToolStripMenuItem_Click(object sender, EventArgs e)
         {
             refreshView(_TYPE_RAPPELS_SENT);
         }

        private void rappelsFactures15JoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refreshView(_TYPE_RAPPELS_LATE15DAYS);
        }
    }
   
}
