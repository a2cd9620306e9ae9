/*
 * Builds a mailing screen for a semicolon-separated list of quote IDs and emails each selected
 * quote as a PDF. On load, each ID gets a checkbox describing the client and quote and a button
 * that opens the generated Word document; the subject and body are filled from the caller's text
 * or from reminder templates. Sending fills the body's placeholders for each checked quote,
 * converts its document to PDF, mails it, and for reminders records the send date. With showWindow
 * false, the whole send runs inside Load and the form closes without user input.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Diagnostics;

namespace ValvoTo
{
    public partial class FrmMailingDevis : Form
    {
        private string listAddress = "";
        /// <summary>
        /// Quote IDs, each followed by ';'. Only the IDs before a semicolon are processed.
        /// </summary>
        private string idDevisListing="";
        /// <summary>
        /// Parallel arrays: slot n in both holds the checkbox and the button for the nth quote ID.
        /// </summary>
        myCheckBox[] CKBList = new myCheckBox[999];
        myButton[] BTList = new myButton[999];
        /// <summary>
        /// False means the form sends mails straight from Load and closes itself.
        /// </summary>
        bool showWindow = true;
        /// <summary>
        /// Subject and body text, used only when typeRappel is 0.
        /// </summary>
        private string title, body;
        /// <summary>
        /// 0 uses the caller's title and body, 1 or 2 picks a reminder template. A nonzero value
        /// also names the date column updated after sending. The bool-only constructor leaves it at
        /// 0.
        /// </summary>
        private int typeRappel;

        public FrmMailingDevis(string idDevisListing, bool showWindow)
        {
            InitializeComponent();
            this.idDevisListing = idDevisListing;
            this.typeRappel = 1;

            // The chained assignment hides the form and clears the field in one step. A true
            // argument leaves both at their defaults.
            if(!showWindow) this.Visible = this.showWindow = showWindow;           
        }

         public FrmMailingDevis(string idDevisListing, int typeRappel, bool showWindow, string title, string body)
        {
            InitializeComponent();
            this.idDevisListing = idDevisListing;
            this.title = title;
            this.body = body;
            this.typeRappel = typeRappel;
            if(!showWindow) this.Visible = this.showWindow = showWindow;           
        }

        public FrmMailingDevis(string idDevisListing, int typeRappel, bool showWindow)
        {
            InitializeComponent();
            this.idDevisListing = idDevisListing;
            this.typeRappel = typeRappel;
            if(!showWindow) this.Visible = this.showWindow = showWindow;           
        }

        public FrmMailingDevis(bool showWindow)
        {
            InitializeComponent();
            if (!showWindow) this.Visible = this.showWindow = showWindow;
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a quoted SQL literal;
        /// "O'Neil" becomes "O''Neil". Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null) return value;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void FrmMailing_Load(object sender, EventArgs e)
        {
            string listing=idDevisListing;
            // Counts the semicolons, so "12;15;" gives 2 IDs and "12;15" gives only 1.
            int i = (listing.Length - listing.Replace(";", "").Length) / (";".Length);

            for (int n = 0; n < i; n++)
            {
                string getClientsQuery = "SELECT CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.Email, '\\r\\nAdresse:',CLIENT.AdrFactRue, CLIENT.AdrFactNo,CLIENT.AdrFactCP, CLIENT.AdrFactLoc, '\\r\\nDevis:',  DEVIS.NumeroDevis, DEVIS.DateDebutValidite, DEVIS.DateFinValidite FROM `CLIENT`, DEVIS WHERE CLIENT.ID=DEVIS.IDClient AND DEVIS.ID='" + EscapeSqlValue(idDevisListing.Split(';')[n]) + "';";
                CKBList[n] = new myCheckBox(idDevisListing.Split(';')[n]);
                // Takes the first result row, shows '|' column separators as two spaces and drops
                // ';' characters.
                CKBList[n].Text = SQLQuery.FnExecSelectQuery(getClientsQuery, 0).Replace("|", "  ").Replace(";", "");
                CKBList[n].Checked = true;
                CKBList[n].BackColor = Color.White;
                BTList[n] = new myButton();
                BTList[n].Text =  "Afficher le Devis";
                BTList[n].filePath = docxMgr.generateDocxForDevis(DevisGenerator.getDevis(idDevisListing.Split(';')[n]),false,true);
                BTList[n].Click += myButtonList_Click;
                BTList[n].AutoSize = true;
                // The checkbox keeps the document path, because FnSendMails reads it from the
                // checkbox when converting to PDF.
                CKBList[n].filePath =  BTList[n].filePath;
                TLPListMail.Controls.Add(CKBList[n]);
                TLPListMail.Controls.Add(BTList[n]);
            }
            
            string titleF ="";

            // For typeRappel 0, the caller's body becomes the message text. Any value other than
            // 0, 1 or 2 leaves the text empty, so only the signature and footer remain.
            if (typeRappel == 0)
            {
                titleF = body;
                TBTitle.Text = title;
            }
            else
            {
                TBTitle.Text =  myTextLibrary.getMailRappelDevisTitleDefaultMessage();
                if (typeRappel == 1)
                {
                    titleF = myTextLibrary.getMailDevisRappel01DefaultMessage();
                }
                else if (typeRappel == 2)
                {
                    titleF = myTextLibrary.getMailDevisRappel02DefaultMessage();
                }

            }
            // Placeholders such as #NAME# stay in this text; FnSendMails fills them separately for
            // each recipient.
            TBDetail.Text = titleF + "\r\n\r\n" + myTextLibrary.getSignature() + "\r\n\r\n" + myTextLibrary.getFooter() ;

            if (!showWindow)
            {
                FnSendMails();
                this.Close();
            }
        }


        private void myButtonList_Click(object sender, EventArgs e)
        {
            myButton tag = (myButton)sender;
            // The path is quoted so that paths containing spaces reach Word as a single argument.
            System.Diagnostics.Process.Start("WINWORD.EXE", "\"" + tag.filePath + "\"");
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Returns false if any checked quote had no email address or failed to send. A summary
        /// line is shown for every checked quote.
        /// </summary>
        private bool FnSendMails()
        {
            bool sucess = true;
            string query;
            string reponse="";

            foreach (Control ctrlinGroupBox in TLPListMail.Controls)
            {
                // Picks out the checkboxes by their type name, skipping the buttons in the same
                // layout panel.
                if (ctrlinGroupBox.GetType().Name == "myCheckBox")    
                    if (((myCheckBox)ctrlinGroupBox).Checked)
                    {

                        query = "SELECT CLIENT.Titre,  CLIENT.Nom, CLIENT.Prenom, DEVIS.NumeroDevis, CLIENT.Email, DEVIS.DateDebutValidite, DEVIS.DateFinValidite FROM CLIENT, DEVIS WHERE DEVIS.ID='" + EscapeSqlValue(((myCheckBox)ctrlinGroupBox).ID) + "' AND CLIENT.ID=DEVIS.IDClient ;";
                        // The fields split by '|' come in query order: 0 Titre, 1 Nom, 2 Prenom, 3
                        // NumeroDevis, 4 Email, 5 and 6 the validity dates.
                        string response = SQLQuery.FnExecSelectQuery(query, 0);
                        string message = TBDetail.Text
                            .Replace("#TITRE#", response.Split('|')[0])
                            .Replace("#NAME#",response.Split('|')[1])
                            .Replace("#SURNAME#", response.Split('|')[2])
                            .Replace("#NUMERO_DEVIS#", response.Split('|')[3])
                            .Replace("#DATEDEBUTVALIDITE#", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(response.Split('|')[5]))
                            .Replace("#DATEFINVALIDITE#", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(response.Split('|')[6]))
                            ;
                        string Email = response.Split('|')[4];
                        string title = TBTitle.Text.Replace("#NUMERO_DEVIS#", response.Split('|')[3]);

                        // Every "docx" in the path is replaced, so C:\q\D12.docx is written as
                        // C:\q\D12.pdf.
                        string documentPath = ConvertToPDF.Convert(((myCheckBox)ctrlinGroupBox).filePath, ((myCheckBox)ctrlinGroupBox).filePath.Replace("docx", "pdf"), Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);


                        // Done after the conversion, because the link points to the PDF that was
                        // just produced.
                        message = message.Replace("#DOC_URL#", FilePathToFullURL.GetFullURL(documentPath));

                        if (Email != "")
                        {
                            if (emailMgr.SendEmail(Email, title, message,documentPath))
                            {
                                if (typeRappel != 0)
                                {
                                    // The column name is built from typeRappel; a value of 2
                                    // writes today's date, as yyyy-MM-dd, into
                                    // DateRappelMailSent02.
                                    query = "UPDATE `DEVIS` SET `DateRappelMailSent0" + typeRappel +"` = '" + DateTime.Today.ToString("yyyy-MM-dd") + "' WHERE `DEVIS`.`ID` = '" + EscapeSqlValue(((myCheckBox)ctrlinGroupBox).ID) + "';";
                                    SQLQuery.FnExecUpdateQuery(query);
                                }
                                reponse = reponse + "Email envoyé    : " + Email.PadRight(20) + " : " + response.Split('|')[1] + " " + response.Split('|')[2] + "\r\n";

                                // The upload starts only after a successful send.
                                ThreadUploadDocument t= new ThreadUploadDocument(documentPath);
                                t.FnStartThread();
                            }
                            else
                            {
                                reponse = reponse + "Email non envoyé: " + Email + " : " + response.Split('|')[1] + " " + response.Split('|')[2] + "\r\n";
                                sucess = false;
                            }
                        }
                        else
                        {
                            reponse = reponse + "Email non envoyé: " + "email vide".PadRight(20) + " : " + response.Split('|')[1] + " " + response.Split('|')[2] + "\r\n";
                            sucess = false;
                        }
                    }
                
            }

            if (reponse!="")
                MessageBox.Show(reponse, "Information", MessageBoxButtons.OK,MessageBoxIcon.Information);

            return sucess;
        }


        private void TSBSend_Click(object sender, EventArgs e)
        {
            // The form stays open if any mail failed, leaving the summary and checkbox states on
            // screen.
            if (FnSendMails() == true)
                this.Close();
        }

    }
}
