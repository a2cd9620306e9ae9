/*
 * Builds the main window, a dashboard of buttons that each open a modal form or a web page, above
 * a grid of notifications. The constructor gates start-up: it loops until a HEAD request to the
 * vendor site succeeds, may show a login dialog, applies demo and QA variants, prepares
 * directories and clears temp files. MainWindow_Load calls refreshView once and only then attaches
 * DGVNotifications_CellClick. refreshView turns semicolon-separated reminder lists into
 * notification rows, then rebuilds the grid from the notification XML and records column positions
 * in the indexCol fields. The click handler uses those positions to hide, mail, mark or open each
 * entry and then calls refreshView again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net;
using System.IO;
using System.Xml;

namespace ValvoTo
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Build number shown in the information box and passed to
        /// settingMgr.checkIfUpdateAvailable; changing it changes the update check.
        /// </summary>
        private int version = 20190604;
        /// <summary>
        /// Set after the first pass that builds the daily reminder notifications, so later calls to
        /// refreshView in this window skip that block and only redo the bonus list and the grid.
        /// </summary>
        private bool NotifCreated = false;

        /// <summary>
        /// Column positions found by header text in refreshView and read by
        /// DGVNotifications_CellClick. They keep their previous value, or 0, when no header
        /// matches, so a renamed header silently points the handlers at another column.
        /// </summary>
        private int indexColNotifHide;
        private int indexColNotifMail;
        private int indexColNotifDate;
        private int indexColNotifMarkPayeOrAccepte;
        private int indexColTypeNotif;
        private int indexColIDToRappel;
        private int indexColText;

        /// <summary>
        /// Values of the hidden type column in each notification row; the click handler compares
        /// them as strings. No code here handles a value of "4".
        /// </summary>
        private static string _NOTIF_TYPE_DEVIS = "1";
        private static string _NOTIF_TYPE_FACTURE = "2";
        private static string _NOTIF_TYPE_FACTURE_LATE = "3";
        private static string _NOTIF_TYPE_EXTRA = "5";
        private static string _NOTIF_TYPE_BONUS = "6";



        /// <summary>
        /// Blocking start-up sequence; any step that shows a dialog runs before the window is
        /// displayed.
        /// </summary>
        public MainWindow()
        {
            /*
             * 
             * GESTION PROBLEMES CONNEXION INTERNET
             * 
             */

            InitializeComponent();

            // Retry loop: the form is not built further until the connectivity test passes,
            // however many times the user retries.
            while(!FnTestURL())
            {                
                DialogResult result1 = MessageBox.Show("Veuillez Vérifier votre connexion internet.\r\n", "Erreur", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                // Cancel ends the whole process with exit code 0; Close alone would not stop the
                // constructor from continuing.
                if (result1 == DialogResult.Cancel)
                {
                    Close();
                    Environment.Exit(0);
                }
            }
            

            // After the login dialog, a missing HTTP path is treated as a failed or aborted login
            // and the process exits.
            if (settingMgr.ShowLogin())
            {
                this.Visible = false;
                FrmLogin frmLogin = new FrmLogin();
                frmLogin.ShowDialog();

                if (!settingMgr.isSetHttpPath())
                {
                    Close();
                    Environment.Exit(0);
                }                
            }

            // Demo builds reveal the two buttons that the designer leaves hidden, the order button
            // and the contact button, and show a welcome dialog first.
            if(settingMgr.isDemo())
            {
                BTOrder.Visible = true;
                FrmWelcomeDemo frmWelcomeDemo = new FrmWelcomeDemo();
                frmWelcomeDemo.ShowDialog();

                BTMailContact.Visible = true;
            }


            /*
             * CHECK DIRECTORIES ON C:
             */
            checkdir.NewDirOk();

            /*
             * 
             * DELETE OLD TEMP FILES
             * 
             */
           
            CleanUpTemp.Clean(Path.GetTempPath() + "ValvoTo\\data\\temp");
            



            // Only the colour changes; the update itself starts from BTUpdate_Click.
            if (settingMgr.checkIfUpdateAvailable(version))
            {
                BTUpdate.BackColor = Color.Red;
            }

            PicBoxLogo.Image = logoMgr.getLogoSmall();

            this.Text = settingMgr.getMainWindowTitle();

            

            // The QA variant paints the button table and both lower panels black so that build can
            // be told apart at a glance.
            if(settingMgr.isQA())
            {
                tableLayoutPanel1.BackColor = Color.Black;
                splitContainer2.Panel2.BackColor = Color.Black;
                
                splitContainer1.Panel2.BackColor = Color.Black;
                
            }
        }



        /// <summary>
        /// Connectivity test: sends a HEAD request to the vendor site and returns true when a
        /// response arrives. GetResponse throws WebException for network failures and for error
        /// HTTP statuses alike, so both give false. Other exception types are not caught here and
        /// reach the caller.
        /// </summary>
        private bool FnTestURL()
        {
            string http = "http://www.vendor.example";

            HttpWebRequest httpwebrequest = (HttpWebRequest)WebRequest.Create(http);
            httpwebrequest.Method = "HEAD";

            HttpWebResponse httpwebresponse = null;
            try
            {
                httpwebresponse = (HttpWebResponse)httpwebrequest.GetResponse();
            }
            catch (WebException webex)
            {
                // The exception is printed only in debug mode; otherwise the failure is silent and
                // the constructor's retry dialog is all the user sees.
                if (settingMgr.getDebugMode())
                {
                    Console.WriteLine(webex.ToString());
                }
                return false; // this url doesn't exist
            }
            finally
            {
                // Runs on both the success and the failure path, so the response is released
                // before the method returns.
                if (httpwebresponse != null) { httpwebresponse.Close(); }
            }

            // this url exists
            return true;
        }



        /// <summary>
        /// Regenerates notifications and reloads the grid. It is called from Load and again after
        /// most grid actions and reminder dialogs, so everything outside the NotifCreated block
        /// must tolerate repeated runs.
        /// </summary>
        private void refreshView()
        {
            if(!NotifCreated)
            {
                int CountRappel = 0;

                // The reminder notifications are built at most once per day (as NotifMgr reports
                // it) and at most once per window instance (NotifCreated).
                if (!NotifMgr.isDailyNotifCreated())
                {
                    /*
                    * 
                    * HIDE PAST DEVIS
                    * is done for each login, in order to avoid tons of notifs if user don'T connect for a long time.
                    * 
                    */

                    NotifMgr.setNotifHiddenPastDevis();

                    /*
                    * 
                    * NOTIFICATIONS (  RAPPELS )
                    * 
                    */

                    CountRappel = RappelsMgr.getCountNewRappelDevisToNotification() + RappelsMgr.getCountNewRappelFactureToNotification();

                    // The quote and invoice lists below are read only when their count is above
                    // zero. The late-15-days list is read every time.
                    if (CountRappel > 0)
                    {

                        /*
                         * 
                         * NOUVEAUX RAPPELS DEVIS
                         * 
                         */

                        string ListNewRappelDevis = RappelsMgr.getListNewRappelDevisToNotification();
                        // compter le nombre de ";"
                        string semicolonNew = ";";
                        // Counts separators as the length lost when ";" is removed, divided by the
                        // separator length of 1. For "12|a;15|b;" the count is 2, so the loop
                        // reads entries 0 and 1 and never the empty piece after the final ";".
                        int CountOccurNew = (ListNewRappelDevis.Length - ListNewRappelDevis.Replace(semicolonNew, "").Length) / semicolonNew.Length;

                        //afficher chaque notif
                        for (int i = 0; i < CountOccurNew; i++)
                        {
                            string Text = "DEVIS:";

                            // Each entry has the form id|text: field 0 is the quote id used for
                            // lookup and for the notification, field 1 is appended after the colon
                            // at the end of the text.
                            string tmpIdDevis = ListNewRappelDevis.Split(';')[i];
                            string IdDevis = tmpIdDevis.Split('|')[0];
                            string devisInfo = DevisMgr.getDevisDescriptionWithNumero(IdDevis);


                            //compter le nombre de "|"
                            string comma = "|";
                            // Number of "|" in the description. With "A|B|C|" the count is 3, so
                            // field 0 is added first and the inner loop adds fields 1 and 2; the
                            // empty piece after the last "|" is skipped.
                            int CountOcc = (devisInfo.Length - devisInfo.Replace(comma, "").Length) / comma.Length;

                            Text += " " + devisInfo.Split('|')[0];
                            //afficher client et objet unites
                            for (int j = 1; j < CountOcc; j++)
                            {
                                Text += " " + devisInfo.Split('|')[j] + " ";                                
                            }

                            Text += " : " + tmpIdDevis.Split('|')[1];

                            NotifMgr.addNewNotifDevis(Text, IdDevis);
                        }



                        /*
                         * 
                         * NOUVEAUX RAPPELS FACTURE
                         * 
                         */

                        string ListNewRappelFacture = RappelsMgr.getListNewRappelFactureToNotification();
                        semicolonNew = ";";
                        CountOccurNew = (ListNewRappelFacture.Length - ListNewRappelFacture.Replace(semicolonNew, "").Length) / semicolonNew.Length;


                        //afficher chaque notif
                        for (int i = 0; i < CountOccurNew; i++)
                        {
                            string Text = "FACTURE:";

                            // Invoice entries carry only the id, so removing "|" leaves the bare
                            // id.
                            string IdFacture = ListNewRappelFacture.Split(';')[i].Replace("|", "");

                            string factureInfo = FactureMgr.getFactureDescriptionForNotif(IdFacture);


                            //compter le nombre de "|"
                            string comma = "|";
                            int CountOcc = (factureInfo.Length - factureInfo.Replace(comma, "").Length) / comma.Length;


                            // Needs at least four "|"-separated fields: 0 and 1 are copied as they
                            // are, 2 is formatted as a date and 3 as a number, and the caller
                            // appends the euro sign.
                            Text += " " + factureInfo.Split('|')[0] + " " + factureInfo.Split('|')[1] + " " + FormatMgr.FnFormatDate(factureInfo.Split('|')[2]) + " " + FormatMgr.FnFormatNumber(factureInfo.Split('|')[3]); 
                                       

                            NotifMgr.addNewNotifFacture(Text + "€", IdFacture);
                        }
                    }


                        /*
                        * 
                        * NOUVEAUX RAPPELS FACTURE RETARD 15 jours
                        * 
                        */

                        string ListNewRappelFactureLate15Days = RappelsMgr.getListNewRappelFactureLate15DaysToNotification();
                        string semicolonLate = ";";
                        // Same separator count as above, applied to the list of invoices that are
                        // 15 days late.
                        int CountOccurLate = (ListNewRappelFactureLate15Days.Length - ListNewRappelFactureLate15Days.Replace(semicolonLate, "").Length) / semicolonLate.Length;


                        //afficher chaque notif
                        for (int i = 0; i < CountOccurLate; i++)
                        {
                            string Text = "FACTURE (retard 15 jours):";
                            
                            // As for ordinary invoices, the entry is reduced to its id by removing
                            // "|".
                            string IdFacture = ListNewRappelFactureLate15Days.Split(';')[i].Replace("|", "");

                            string factureInfo = FactureMgr.getFactureDescriptionForNotif(IdFacture);

                            //compter le nombre de "|"
                            string comma = "|";
                            int CountOcc = (factureInfo.Length - factureInfo.Replace(comma, "").Length) / comma.Length;


                            // Same four-field layout as the ordinary invoice text; the
                            // notification differs only by its prefix and by the NotifMgr method
                            // used.
                            Text += " " + factureInfo.Split('|')[0] + " " + factureInfo.Split('|')[1] + " " + FormatMgr.FnFormatDate(factureInfo.Split('|')[2]) + " " + FormatMgr.FnFormatNumber(factureInfo.Split('|')[3]);


                            NotifMgr.addNewNotifFactureLate15Days(Text + "€", IdFacture);
                        }

                    // Set only when NotifMgr reported that the daily notifications were not yet
                    // created; if they already were, this flag stays false and the check above is
                    // repeated on each refresh.
                    NotifCreated = true;
                }
            }

            // Runs on every refresh, outside the daily block. Each client listed gets a bonus
            // notification and is then passed to setClientBonusParrainage, in that order.
            string ListClientNewBonusParrainage = clientMgr.getListClientNewBonusParrainage();
            string semicolon = ";";
            int CountOccurBonus = (ListClientNewBonusParrainage.Length - ListClientNewBonusParrainage.Replace(semicolon, "").Length) / semicolon.Length;

            //afficher chaque notif
            for (int i = 0; i < CountOccurBonus; i++)
            {
                string Text = "BONUS PARRAINAGE:";

                // The entry is reduced to the client id by removing "|", as for invoices.
                string IdClient = ListClientNewBonusParrainage.Split(';')[i].Replace("|", "");

                Text += " " + clientMgr.getClientInfoLightFormatted(IdClient);

                NotifMgr.addNewNotifBonus(Text, IdClient);
                clientMgr.setClientBonusParrainage(IdClient);
            }


            // The old binding and rows are cleared before reloading, so an empty result leaves an
            // empty grid rather than stale rows.
            DGVNotifications.DataSource = null;
            DGVNotifications.Rows.Clear();
            string XMLNotif = NotifMgr.getNewNotif();
            // These replacements act on the raw XML string, so the substrings are removed wherever
            // they occur, not only in whole values.
            XMLNotif = XMLNotif.Replace("null", "");
            XMLNotif = XMLNotif.Replace("0000-00-00", "");
            XMLNotif = XMLNotif.Replace("00/00/0000", "");

            XmlReader xmlReader = XmlReader.Create(new StringReader(XMLNotif));
            DataSet dsNotif = new DataSet();
            // ReadXml infers the table layout from the XML; when no table is inferred,
            // Tables.Count is 0 and the grid stays empty.
            dsNotif.ReadXml(xmlReader);

            if (dsNotif.Tables.Count > 0)
            {
                // Removing all columns first prevents the three button columns from piling up on
                // each refresh.
                DGVNotifications.Columns.Clear();
                DGVNotifications.DataSource = dsNotif.Tables[0];
                // The button columns are added after binding, so they follow the data columns;
                // their names and headers feed the header matching below.
                DataGridViewButtonColumn buttonColumnSendMail = new DataGridViewButtonColumn();
                DGVNotifications.Columns.Add(buttonColumnSendMail);
                buttonColumnSendMail.HeaderText = "Rappeler";
                buttonColumnSendMail.Text = "Rappeler";
                buttonColumnSendMail.Name = "btnSendMailRappel";
                buttonColumnSendMail.UseColumnTextForButtonValue = true;

                DataGridViewButtonColumn buttonColumnHideNotif = new DataGridViewButtonColumn();
                DGVNotifications.Columns.Add(buttonColumnHideNotif);
                buttonColumnHideNotif.HeaderText = "Masquer";
                buttonColumnHideNotif.Text = "Masquer";
                buttonColumnHideNotif.Name = "btnHideNotif";
                buttonColumnHideNotif.UseColumnTextForButtonValue = true;


                DataGridViewButtonColumn buttonColumnMarkNotifOK = new DataGridViewButtonColumn();
                DGVNotifications.Columns.Add(buttonColumnMarkNotifOK);
                buttonColumnMarkNotifOK.HeaderText = "Marquer Payé / Accepté";
                buttonColumnMarkNotifOK.Text = "Marquer Payé / Accepté";
                buttonColumnMarkNotifOK.Name = "btnMarkNotifOK";
                buttonColumnMarkNotifOK.UseColumnTextForButtonValue = true;

                // set width column and TRANSLATE COLUMN HEADER TEXT
                for (int i = 1; i < DGVNotifications.ColumnCount; i++)
                {
                    // Headers are translated first and then matched by lower-case substring, in
                    // the order masquer, rappeler, date, marquer, type, iddevis, text; the first
                    // test that matches decides the column, so a header containing two keys is
                    // taken by the earlier one.
                    DGVNotifications.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVNotifications.Columns[i].HeaderText);

                    if (DGVNotifications.Columns[i].HeaderText.ToLower().Contains("masquer"))
                    {
                        indexColNotifHide = i;
                    }
                    else if (DGVNotifications.Columns[i].HeaderText.ToLower().Contains("rappeler"))
                    {
                        indexColNotifMail = i;
                    }
                    else if (DGVNotifications.Columns[i].HeaderText.ToLower().Contains("date"))
                    {
                        indexColNotifDate = i;
                    }
                    else if (DGVNotifications.Columns[i].HeaderText.ToLower().Contains("marquer"))
                    {
                        indexColNotifMarkPayeOrAccepte = i;
                    }
                    else if (DGVNotifications.Columns[i].HeaderText.ToLower().Contains("type"))
                    {
                        indexColTypeNotif = i;
                    }
                    else if (DGVNotifications.Columns[i].HeaderText.ToLower().Contains("iddevis"))
                    {
                        indexColIDToRappel = i;
                    }
                    else if (DGVNotifications.Columns[i].HeaderText.ToLower().Contains("text"))
                    {
                        indexColText = i;
                    }
                }

                for (int i = 0; i < DGVNotifications.Rows.Count; i++)
                {
                    // Both the date and the text columns are rewritten in place. The date goes
                    // from YYYYMMDD order to DDMMYYYY order through TranslateDate.
                    string StrDate = DGVNotifications.Rows[i].Cells[indexColNotifDate].Value.ToString();
                    DGVNotifications.Rows[i].Cells[indexColNotifDate].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(StrDate);
                    // Padding the text to 150 characters gives the cell a fixed minimum content
                    // length.
                    DGVNotifications.Rows[i].Cells[indexColText].Value = DGVNotifications.Rows[i].Cells[indexColText].Value.ToString().PadRight(150);
                }

                // With the grid in Fill mode, widths follow these weights: the text column gets
                // 200 against 50 for each of the four other listed columns, so four times the
                // width of each.
                DGVNotifications.Columns[indexColText].FillWeight = 200;
                DGVNotifications.Columns[indexColNotifDate].FillWeight = 50;
                DGVNotifications.Columns[indexColNotifMarkPayeOrAccepte].FillWeight = 50;
                DGVNotifications.Columns[indexColNotifHide].FillWeight = 50;
                DGVNotifications.Columns[indexColNotifMail].FillWeight = 50;

                // Column 0 holds the notification id read by the click handler; it and the type
                // and target-id columns stay bound but hidden.
                DGVNotifications.Columns[0].Visible = false;
                DGVNotifications.Columns[indexColTypeNotif].Visible = false;
                DGVNotifications.Columns[indexColIDToRappel].Visible = false;
            }
           
        }

        /// <summary>
        /// Dispatches a click by column: Masquer hides, Rappeler mails, Marquer marks as accepted
        /// or paid, and any other column opens the related record. Row index -1 is the header row
        /// and is ignored.
        /// </summary>
        private void DGVNotifications_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                //cells types: 1:devis 2:facture
                string typeNotif = DGVNotifications.Rows[e.RowIndex].Cells[indexColTypeNotif].Value.ToString();
                // Column 0 is the notification id; it is escaped for the single-quoted SQL literal
                // below, with backslashes doubled and quotes doubled.
                string idNotif = DGVNotifications.Rows[e.RowIndex].Cells[0].Value.ToString();
                string idNotifEscaped = idNotif.Replace("\\", "\\\\").Replace("'", "''");

                //MASQUER NOTIF
                if (e.RowIndex >= 0 && e.ColumnIndex == indexColNotifHide)
                {
                    // Nothing changes unless the user answers Yes.
                    DialogResult result1 = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                    {

                        /*
                        * 
                        * NOTIF FOR USER
                        */
                        bool reqSetHidden = SQLQuery.FnExecUpdateQuery("UPDATE `NOTIF` SET `Active` = '0' WHERE `NOTIF`.`ID` = '" + idNotifEscaped + "';");

                        // Cells[2] is used as the row's label by fixed position, not through a
                        // stored index. Type 3, late invoices, has no message here but is still
                        // refreshed.
                        if (reqSetHidden)
                        {
                            if (typeNotif == _NOTIF_TYPE_DEVIS)
                            {
                                MessageBox.Show("Notification masquée pour le devis:\r\n" + DGVNotifications.Rows[e.RowIndex].Cells[2].Value.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (typeNotif == _NOTIF_TYPE_FACTURE)
                            {
                                MessageBox.Show("Notification masquée pour la facture:\r\n" + DGVNotifications.Rows[e.RowIndex].Cells[2].Value.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (typeNotif == _NOTIF_TYPE_EXTRA)
                            {
                                MessageBox.Show("Notification masquée pour le rappel:\r\n" + DGVNotifications.Rows[e.RowIndex].Cells[2].Value.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else if (typeNotif == _NOTIF_TYPE_BONUS)
                            {
                                MessageBox.Show("Notification masquée pour le bonus parrainage:\r\n" + DGVNotifications.Rows[e.RowIndex].Cells[2].Value.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            refreshView();
                            
                        }
                        else
                        {
                            // On failure the grid is not refreshed.
                            MessageBox.Show("La notification n'a pas pu être masquée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            return;
                        }
                        
                    }
                }
                //ENVOYER MAIL de rappel
                else if (e.RowIndex >= 0 && e.ColumnIndex == indexColNotifMail)
                {
                    
                    if (typeNotif == _NOTIF_TYPE_DEVIS)
                    {
                        
                        string listID = "";
                        // The target id is followed by ";" to match the semicolon-terminated list
                        // format the mailing forms take.
                        listID = DGVNotifications.Rows[e.RowIndex].Cells[indexColIDToRappel].Value.ToString();
                        listID += ";";

                        // The mailing form is modal; afterwards the notification is deactivated
                        // without checking whether a mail was actually sent.
                        FrmMailingDevis mailingRappel = new FrmMailingDevis(listID, 2, false);
                        mailingRappel.ShowDialog();

                        bool rappelDevisDelete = SQLQuery.FnExecUpdateQuery("UPDATE `NOTIF` SET `Active` = '0' WHERE `NOTIF`.`ID` = '" + idNotifEscaped + "';");
                        if (rappelDevisDelete)
                        {
                            refreshView();
                        }
                        else
                        {
                            MessageBox.Show("Erreur durant l'opération.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else if (typeNotif == _NOTIF_TYPE_FACTURE)
                    {
                        
                        string listID = "";
                        listID = DGVNotifications.Rows[e.RowIndex].Cells[indexColIDToRappel].Value.ToString();
                        listID += ";";

                        // Ordinary overdue invoices use mailing mode 1; late invoices below use
                        // mode 2.
                        FrmMailingFacture mailingRappel = new FrmMailingFacture(listID, false, myTextLibrary.getMailRappelFactureTitleDefaultMessage(), myTextLibrary.getMailRappelFactureDefaultMessage(), 1);
                        mailingRappel.ShowDialog();

                        bool rappelDevisDelete = SQLQuery.FnExecUpdateQuery("UPDATE `NOTIF` SET `Active` = '0' WHERE `NOTIF`.`ID` = '" + idNotifEscaped + "';");
                        if (rappelDevisDelete)
                        {
                            refreshView();
                        }
                        else
                        {
                            MessageBox.Show("Erreur durant l'opération.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else if (typeNotif == _NOTIF_TYPE_FACTURE_LATE)
                    {

                        string listID = "";
                        listID = DGVNotifications.Rows[e.RowIndex].Cells[indexColIDToRappel].Value.ToString();
                        listID += ";";

                        // Before the mail, a reminder-fee line for configMgr.getMontantRappel()
                        // dated today is added to the invoice. The DateTime built from today's
                        // year, month and day equals DateTime.Today.
                        FactureMgr.addPrestationFraisRappel(listID, configMgr.getMontantRappel(), new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day));

                        FrmMailingFacture mailingRappel = new FrmMailingFacture(listID, false, myTextLibrary.getMailRappelFactureTitleDefaultMessage(), myTextLibrary.getMailRappelFactureDefaultMessage(), 2);
                        mailingRappel.ShowDialog();

                        bool rappelDevisDelete = SQLQuery.FnExecUpdateQuery("UPDATE `NOTIF` SET `Active` = '0' WHERE `NOTIF`.`ID` = '" + idNotifEscaped + "';");
                        if (rappelDevisDelete)
                        {
                            refreshView();
                        }
                        else
                        {
                            MessageBox.Show("Erreur durant l'opération.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                }
                //MARQUER NOTIF VALIDER DEVIS/FACTURE PAYEE
                else if (e.RowIndex >= 0 && e.ColumnIndex == indexColNotifMarkPayeOrAccepte)
                {
                    // The notification is hidden only when the accept or paid update succeeds.
                    if (typeNotif == _NOTIF_TYPE_DEVIS)
                    {
                        if (DevisMgr.setDevisAccepted(DGVNotifications.Rows[e.RowIndex].Cells[indexColIDToRappel].Value.ToString()))
                        {
                            NotifMgr.setNotifHidden(DGVNotifications.Rows[e.RowIndex].Cells[0].Value.ToString());
                            MessageBox.Show("Devis marqué comme accepté:\r\n" + DGVNotifications.Rows[e.RowIndex].Cells[2].Value.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (typeNotif == _NOTIF_TYPE_FACTURE || typeNotif == _NOTIF_TYPE_FACTURE_LATE)
                    {
                        if (FactureMgr.setFacturePaid(DGVNotifications.Rows[e.RowIndex].Cells[indexColIDToRappel].Value.ToString()))
                        {
                            NotifMgr.setNotifHidden(DGVNotifications.Rows[e.RowIndex].Cells[0].Value.ToString());
                            MessageBox.Show("Facture marquée comme payée:\r\n" + DGVNotifications.Rows[e.RowIndex].Cells[2].Value.ToString(), "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    // Refresh runs in every case, including types with no branch here (extra and
                    // bonus) and failed updates.
                    refreshView();
                }
                //AFFICHER DEVIS/FACTURE
                else if (e.RowIndex >= 0)
                {
                    if (typeNotif == _NOTIF_TYPE_DEVIS)
                    {
                        string idDevis = DGVNotifications.Rows[e.RowIndex].Cells[indexColIDToRappel].Value.ToString();
                        FrmFicheDevis devisfiche = new FrmFicheDevis("", idDevis);
                        devisfiche.ShowDialog();
                    }
                    else if (typeNotif == _NOTIF_TYPE_FACTURE || typeNotif == _NOTIF_TYPE_FACTURE_LATE)
                    {
                        string idFacture = DGVNotifications.Rows[e.RowIndex].Cells[indexColIDToRappel].Value.ToString();
                        string factureNumeroDevis = FactureMgr.getFactureNumeroDevisForID(idFacture);
                        // The first letter of the stored numero selects the form: "D" opens the
                        // invoice-with-quote form, "Z" the invoice-without-quote form. An empty
                        // numero or any other letter opens nothing.
                        if (factureNumeroDevis.Length > 0 && factureNumeroDevis.Substring(0, 1) == "D")
                        {
                            FrmFicheFacture ficheFacture = new FrmFicheFacture("", "", idFacture, true);
                            ficheFacture.ShowDialog();
                        }
                        if (factureNumeroDevis.Length > 0 && factureNumeroDevis.Substring(0, 1) == "Z")
                        {
                            FrmFicheFactureWithoutDevis ficheFactureWithoutDevis = new FrmFicheFactureWithoutDevis("", "", idFacture, true);
                            ficheFactureWithoutDevis.ShowDialog();
                        }
                    }
                    else if (typeNotif == _NOTIF_TYPE_EXTRA)
                    {
                        // Extra reminders are opened by the notification id itself, not by the
                        // target-id column, and the grid is refreshed afterwards.
                        FrmFicheNotifPerso extrafiche = new FrmFicheNotifPerso(idNotif);
                        extrafiche.ShowDialog();
                        refreshView();
                    }
                }
            }
        }

        /// <summary>
        /// Wired to the information button; shows the window title, the build number and fixed
        /// contact lines.
        /// </summary>
        private void BTContact_Click(object sender, EventArgs e)
        {
            MessageBox.Show(settingMgr.getMainWindowTitle() +" v" + version + "\r\n\r\nR&D\r\nJean Dupont\r\n0400.000.000\r\ninfo@vendor.example", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BTNewCli_Click(object sender, EventArgs e)
        {
            
            // An empty id makes FrmFicheClient open in its new-client state, as the Nouveau Client
            // button expects.
            FrmFicheClient ficheClient = new FrmFicheClient("");
            ficheClient.ShowDialog();
        }

        /// <summary>
        /// Clicking the logo opens the configured website through OuvertureMgr.
        /// </summary>
        private void PicBoxLogo_Click(object sender, EventArgs e)
        {
            OuvertureMgr.FnOuvrir(settingMgr.getWebSiteURL());
        }

        /// <summary>
        /// Wired to the Listing Clients button.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FrmListingClient listClient = new FrmListingClient();
            listClient.ShowDialog();
        }

        /// <summary>
        /// Wired to the materials and labour management button.
        /// </summary>
        private void BTMatMo_Click(object sender, EventArgs e)
        {
            FrmListingPrestations prestations = new FrmListingPrestations();
            prestations.ShowDialog();
        }

        /// <summary>
        /// Wired to the Nouveau Devis button; both ids are empty, whereas the notification click
        /// passes the quote id as the second argument.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {            
            FrmFicheDevis devisfiche = new FrmFicheDevis("", "");
            devisfiche.ShowDialog();
        }

        /// <summary>
        /// Wired to the Listing Devis button.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            FrmListingDevis listDevis = new FrmListingDevis();
            listDevis.ShowDialog();
        }

        /// <summary>
        /// Wired to the Rappels Devis button.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            FrmFicheRappelDevis ficheRappelDevis = new FrmFicheRappelDevis();
            ficheRappelDevis.ShowDialog();
        }

        private void BTUpdate_Click(object sender, EventArgs e)
        {
            // Opens the update URL and then closes this window once the user confirms.
            DialogResult result1 = MessageBox.Show("Voulez-vous télécharger et installer la dernière version ?\r\nLe logiciel va se fermer et le téléchargement commencera...", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                OuvertureMgr.FnOuvrir(settingMgr.getUpdateURL());

                //close app
                Close();
            }
        }

        /// <summary>
        /// The cell-click handler is attached here, after the first refreshView, so grid clicks
        /// take effect only once the index fields are filled.
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            refreshView();

            DGVNotifications.CellClick += new DataGridViewCellEventHandler(DGVNotifications_CellClick);
        }
        
        /// <summary>
        /// Wired to the Listing Factures button.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            FrmListingFacture listFacture = new FrmListingFacture();
            listFacture.ShowDialog();
        }

        /// <summary>
        /// Wired to the Nouvelle Facture avec Devis button; the empty id opens a blank invoice with
        /// the same trailing flag as the notification path.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            FrmFicheFacture ficheFacture = new FrmFicheFacture("", "", "", true);
            ficheFacture.ShowDialog();
        }

        /// <summary>
        /// Wired to the Rappels Factures button.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            FrmFicheRappelFacture ficheRappelFacture = new FrmFicheRappelFacture();
            ficheRappelFacture.ShowDialog();
        }

        /// <summary>
        /// Wired to the Compta Bilan button.
        /// </summary>
        private void BTCompta_Click(object sender, EventArgs e)
        {
            
            FrmCompta compta = new FrmCompta();
            compta.ShowDialog();
        }

        /// <summary>
        /// Wired to the Factures Trimestrielles button.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            FrmPrintFacturesBundle print = new FrmPrintFacturesBundle();
            print.ShowDialog();
        }

        private void BTConfig_Click(object sender, EventArgs e)
        {
            FrmConfig config = new FrmConfig();
            config.ShowDialog();
        }

        /// <summary>
        /// Opens the configured documentation URL instead of a form.
        /// </summary>
        private void BTOnlineDocs_Click(object sender, EventArgs e)
        {
            OuvertureMgr.FnOuvrir(settingMgr.getDocOnlineURL());            
        }

        /// <summary>
        /// The same FrmUnitesMat form serves both unit buttons; the string argument picks materials
        /// here and labour in the next handler.
        /// </summary>
        private void BTUnites_Click(object sender, EventArgs e)
        {
            FrmUnitesMat frmUnitesMat = new FrmUnitesMat("TYPE_UNITE_MATERIAUX");
            frmUnitesMat.ShowDialog();
        }

        private void BTUnitesMO_Click(object sender, EventArgs e)
        {
            FrmUnitesMat frmUnitesMat = new FrmUnitesMat("TYPE_UNITE_MAINOEUVRE");
            frmUnitesMat.ShowDialog();
        }

        /// <summary>
        /// Handler for the order button, which is visible only in demo builds; it opens a fixed
        /// page on the vendor site.
        /// </summary>
        private void BTOrder_Click(object sender, EventArgs e)
        {
            OuvertureMgr.FnOuvrir("http://www.vendor.example/?page_id=548");
        }

        /// <summary>
        /// Handler for the contact button, also visible only in demo builds.
        /// </summary>
        private void BTMailContact_Click(object sender, EventArgs e)
        {
            FrmQuestion frmQuestion = new FrmQuestion();
            frmQuestion.ShowDialog();
        }

        /// <summary>
        /// Invoice-without-quote form with an empty id, the same form the notification click opens
        /// for "Z" numeros.
        /// </summary>
        private void BTNewFactureSansDevis_Click(object sender, EventArgs e)
        {
            FrmFicheFactureWithoutDevis frm = new FrmFicheFactureWithoutDevis("", "", "", true);
            frm.ShowDialog();
        }

        /// <summary>
        /// Refreshes after the dialog closes so a new extra reminder shows in the grid at once.
        /// </summary>
        private void BTRappelExtra_Click(object sender, EventArgs e)
        {
            FrmFicheNotifPerso frmFicheNotifPerso = new FrmFicheNotifPerso();
            frmFicheNotifPerso.ShowDialog();

            refreshView();
        }

        /// <summary>
        /// Refreshes after the dialog, since reminders may have been edited or removed there.
        /// </summary>
        private void BTListingRappelExtra_Click(object sender, EventArgs e)
        {
            FrmListingRappelsExtra frmListingRappelsExtra = new FrmListingRappelsExtra();
            frmListingRappelsExtra.ShowDialog();

            refreshView();
        }

        private void myButton1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Wired to the Stats Clients button.
        /// </summary>
        private void BTStatClients_Click(object sender, EventArgs e)
        {
            FrmStatClients frmStatClients = new FrmStatClients();
            frmStatClients.ShowDialog();
        }

        /// <summary>
        /// Wired to the Nouveau Fournisseur button; it is blocked in demo builds and when
        /// isForSelreDex is true.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            if (settingMgr.isDemo() || settingMgr.isForSelreDex())
            {
                MessageBox.Show("Pas disponible");
                return;
            }
            FrmFicheFournisseur ficheFourn = new FrmFicheFournisseur("");
            ficheFourn.ShowDialog();
        }

        /// <summary>
        /// Wired to the Listing Fournisseurs button, under the same demo and isForSelreDex block as
        /// the previous handler.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (settingMgr.isDemo() || settingMgr.isForSelreDex())
            {
                MessageBox.Show("Pas disponible");
                return;
            }
            FrmListingFournisseurs frmListingFournisseurs = new FrmListingFournisseurs();
            frmListingFournisseurs.ShowDialog();
        }
    }
}
