using System;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Envoi par email des factures et des rappels de factures, jumeau de FrmMailingDevis :
    /// chaque facture listée est générée en document, convertie en PDF et envoyée en pièce
    /// jointe par emailMgr. Pour un rappel, la date d'envoi est notée dans FACTURE.
    /// </summary>
    public partial class FrmMailingFacture : Form
    {
        private string idFactureListing = "";
        /// <summary>
        /// Une case par facture listée, au plus 999 factures.
        /// </summary>
        myCheckBox[] CKBList = new myCheckBox[999];
        myButton[] BTList = new myButton[999];
        bool showWindow = true;
        private string title, body;
        /// <summary>
        /// 0 : envoi de la facture, aucune date notée ; 1 : rappel, date dans DateRappelMail ;
        /// 2 : rappel de retard (15 jours), date dans DateRappelNotifLate.
        /// </summary>
        private int typeRappel;

        public FrmMailingFacture(string idFactureListing, bool showWindow, string title, string body, int typeRappel)
        {
            InitializeComponent();
            this.idFactureListing = idFactureListing;
            this.title = title;
            this.body = body;
            this.typeRappel = typeRappel;
            if (!showWindow) this.Visible = this.showWindow = showWindow;
        }

        private void FrmMailing_Load(object sender, EventArgs e)
        {
            // Les fiches facture passent un seul ID sans ';' ("42"), les rappels une liste
            // terminée par ';' ("12;15;") : les morceaux vides sont ignorés.
            string[] listing = idFactureListing.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            for (int n = 0; n < listing.Length; n++)
            {
                string getClientsQuery = "SELECT CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.Email, '\\r\\nAdresse:',CLIENT.AdrFactRue, CLIENT.AdrFactNo,CLIENT.AdrFactCP, CLIENT.AdrFactLoc, '\\r\\nFacture:',  FACTURE.NumeroFacture, FACTURE.DateFacturation, FACTURE.DateEcheance FROM `CLIENT`, FACTURE WHERE CLIENT.ID=FACTURE.IDClient AND FACTURE.ID='" + SqlText.Escape(listing[n]) + "';";
                CKBList[n] = new myCheckBox(listing[n]);
                CKBList[n].Text = SQLQuery.FnExecSelectQuery(getClientsQuery, 0).Replace("|", "  ").Replace(";", "");
                CKBList[n].Checked = true;
                CKBList[n].BackColor = Color.White;
                // Le texte tient sur plusieurs lignes (client, adresse, facture).
                CKBList[n].AutoSize = true;
                BTList[n] = new myButton();
                BTList[n].Text = "Afficher la Facture";
                BTList[n].filePath = docxMgr.generateDocxForFacture(FactureGenerator.getFacture(listing[n]), false, true);
                BTList[n].Click += myButtonList_Click;
                BTList[n].AutoSize = true;
                CKBList[n].filePath = BTList[n].filePath;
                TLPListMail.Controls.Add(CKBList[n]);
                TLPListMail.Controls.Add(BTList[n]);
            }

            // Chaque appelant donne le titre et le texte qui conviennent à son type (facture ou
            // rappel) ; les #MOTS_CLES# sont remplacés facture par facture à l'envoi.
            TBTitle.Text = title;
            TBDetail.Text = body + "\r\n\r\n" + myTextLibrary.getSignature() + "\r\n\r\n" + myTextLibrary.getFooter();

            // Mode caché : envoi direct du texte par défaut à toutes les factures, puis fermeture.
            if (!showWindow)
            {
                FnSendMails();
                this.Close();
            }
        }

        private void myButtonList_Click(object sender, EventArgs e)
        {
            myButton tag = (myButton)sender;
            System.Diagnostics.Process.Start("WINWORD.EXE", "\"" + tag.filePath + "\"");
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private bool FnSendMails()
        {
            bool sucess = true;
            string query;
            string reponse = "";

            foreach (Control ctrlinGroupBox in TLPListMail.Controls)
            {
                // Les boutons partagent le panneau : seules les cases cochées envoient.
                if (ctrlinGroupBox.GetType().Name == "myCheckBox")
                    if (((myCheckBox)ctrlinGroupBox).Checked)
                    {
                        string idFacture = ((myCheckBox)ctrlinGroupBox).ID;
                        query = "SELECT CLIENT.Titre,  CLIENT.Nom, CLIENT.Prenom, FACTURE.NumeroFacture, CLIENT.Email, FACTURE.DateFacturation, FACTURE.DateEcheance, FACTURE.MontantTVAC FROM CLIENT, FACTURE WHERE FACTURE.ID='" + SqlText.Escape(idFacture) + "' AND CLIENT.ID=FACTURE.IDClient ;";
                        string response = SQLQuery.FnExecSelectQuery(query, 0);
                        // 0 titre, 1 nom, 2 prénom, 3 numéro de facture, 4 email,
                        // 5 date de facturation, 6 échéance, 7 montant TVAC.
                        string message = TBDetail.Text
                            .Replace("#TITRE#", response.Split('|')[0])
                            .Replace("#NAME#", response.Split('|')[1])
                            .Replace("#SURNAME#", response.Split('|')[2])
                            .Replace("#NUMERO_FACTURE#", response.Split('|')[3])
                            .Replace("#DATEFACTURATION#", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(response.Split('|')[5]))
                            .Replace("#DATEECHEANCE#", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(response.Split('|')[6]))
                            .Replace("#MONTANTTVAC#", response.Split('|')[7])
                            ;
                        string Email = response.Split('|')[4];
                        string title = TBTitle.Text.Replace("#NUMERO_FACTURE#", response.Split('|')[3]);

                        // Le PDF est créé à côté du document : "facture_12.docx" donne "facture_12.pdf".
                        string documentPath = ConvertToPDF.Convert(((myCheckBox)ctrlinGroupBox).filePath, ((myCheckBox)ctrlinGroupBox).filePath.Replace("docx", "pdf"), Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);

                        // Rempli après la conversion car le lien désigne le PDF.
                        message = message.Replace("#DOC_URL#", FilePathToFullURL.GetFullURL(documentPath));

                        if (Email != "")
                        {
                            if (emailMgr.SendEmail(Email, title, message, documentPath))
                            {
                                if (typeRappel == 1)
                                {
                                    query = "UPDATE `FACTURE` SET `DateRappelMail` = '" + DateTime.Today.ToString("yyyy-MM-dd") + "' WHERE `FACTURE`.`ID` = '" + SqlText.Escape(idFacture) + "';";
                                    SQLQuery.FnExecUpdateQuery(query);
                                }
                                else if (typeRappel == 2)
                                {
                                    query = "UPDATE `FACTURE` SET `DateRappelNotifLate` = '" + DateTime.Today.ToString("yyyy-MM-dd") + "' WHERE `FACTURE`.`ID` = '" + SqlText.Escape(idFacture) + "';";
                                    SQLQuery.FnExecUpdateQuery(query);
                                }
                                reponse = reponse + "Email envoyé    : " + Email.PadRight(20) + " : " + response.Split('|')[1] + " " + response.Split('|')[2] + "\r\n";

                                // Mise en ligne après un envoi réussi, sans attendre.
                                ThreadUploadDocument t = new ThreadUploadDocument(documentPath);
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

            if (reponse != "")
                MessageBox.Show(reponse, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            return sucess;
        }

        private void TSBSend_Click(object sender, EventArgs e)
        {
            if (FnSendMails() == true)
                this.Close();
        }
    }
}
