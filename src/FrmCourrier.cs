/*
 * Builds a letter-printing form for a semicolon-separated list of quotes: on load, each quote gets
 * a checked checkbox labelled with client and quote details and a button that opens the quote's
 * generated Word file. The message body and title are filled from text-library defaults and can be
 * edited. On print, each checked quote's client data is substituted into the body's placeholders,
 * the quote's reminder date is set to today, a letter document is generated and the quote file is
 * opened in Word.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmCourrier : Form
    {
        string idClientListing = "";
        string idDevisListing = "";
        /// <summary>
        /// Index x of both arrays belongs to the same quote, so the listings must hold fewer than
        /// 999 entries.
        /// </summary>
        myCheckBox[] CKBList = new myCheckBox[999];
        myButton[] BTList = new myButton[999];
        public FrmCourrier(string idClientListing, string idDevisListing)
        {
            InitializeComponent();
            this.idClientListing = idClientListing;
            this.idDevisListing = idDevisListing;
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value stays inside a quoted SQL literal,
        /// e.g. O'Brien becomes O''Brien; null gives "".
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void FrmCourrier_Load(object sender, EventArgs e)
        {
            string check = idClientListing;
            string subSTR = ";";
            // Counts semicolons, so "3;7;" yields 2; every entry, including the last, must end
            // with ';'.
            int countNbr = (check.Length - idClientListing.Replace(subSTR, string.Empty).Length) / subSTR.Length;

            for (int x = 0; x < countNbr; x++)
            {
                string requete = "SELECT CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, '\\r\\nAdresse:',CLIENT.AdrFactRue, CLIENT.AdrFactNo,CLIENT.AdrFactCP, CLIENT.AdrFactLoc, '\\r\\nDEVIS:',  DEVIS.NumeroDevis FROM `CLIENT`, DEVIS WHERE CLIENT.ID=DEVIS.IDClient AND DEVIS.ID='" + EscapeSql(idDevisListing.Split(';')[x]) + "';";
                CKBList[x] = new myCheckBox(idDevisListing.Split(';')[x]);
                // The row's '|' separators become double spaces and ';' characters are removed to
                // make a readable label.
                CKBList[x].Text = SQLQuery.FnExecSelectQuery(requete, 0).Replace("|", "  ").Replace(";", "");
                CKBList[x].Checked = true;
                CKBList[x].BackColor = Color.White;

                BTList[x] = new myButton();
                BTList[x].Text = "Afficher le Devis";
                BTList[x].filePath = docxMgr.generateDocxForDevis(DevisGenerator.getDevis(idDevisListing.Split(';')[x]), false, true);
                BTList[x].Click += myButtonList_Click;
                BTList[x].AutoSize = true;

                // The checkbox keeps the same file path so printing can open the quote without its
                // button.
                CKBList[x].filePath = BTList[x].filePath;

                this.TLPListMail.Controls.Add(CKBList[x] );
                this.TLPListMail.Controls.Add(BTList[x]   );
                  
            }

            // Three leading blank lines come before the default message, then the signature and
            // footer follow.
            TBDetail.Text = "\r\n\r\n\r\n" + myTextLibrary.getCourrierDevisDefaultMessage(); 

            TBDetail.Text += "\r\n\r\n" + myTextLibrary.getSignature();
            TBDetail.Text += "\r\n\r\n\r\n" + myTextLibrary.getFooter();

            TBTitle.Text = myTextLibrary.getCourrierDevisTitleDefaultMessage();
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void myButtonList_Click(object sender, EventArgs e)
        {
            // Opens the requested file.
            Process.Start("WINWORD.EXE", "\"" + ((myButton)sender).filePath + "\"");
        }

        private void TSBSend_Click(object sender, EventArgs e)
        {
            string logTitle = "";
            foreach (Control ck in TLPListMail.Controls)
            {
                // Buttons share the panel, so only checked myCheckBox controls are processed.
                if (ck.GetType().Name == "myCheckBox"
                    && ((myCheckBox)ck).Checked == true)
                {
                    string requete = @"SELECT CLIENT.Titre,  CLIENT.Nom, CLIENT.Prenom, DEVIS.NumeroDevis,  CLIENT.Email , DEVIS.DateDebutValidite, DEVIS.DateFinValidite,   `AdrFactRue`,`AdrFactNo`,`AdrFactCP`,`AdrFactLoc`  FROM CLIENT, DEVIS  WHERE DEVIS.ID='" + EscapeSql(((myCheckBox)ck).ID) + @"' AND CLIENT.ID=DEVIS.IDClient   ;";
                    string response = SQLQuery.FnExecSelectQuery(requete, 0);

                    // Fields are picked by their position in the SELECT: 0 title, 1 name, 2 first
                    // name, 3 quote number, 5 and 6 validity dates.
                    string HTMLMessage = this.TBDetail.Text.Replace("#TITRE#", response.Split('|')[0]);
                    HTMLMessage = HTMLMessage.Replace("#NAME#", response.Split('|')[1]);
                    HTMLMessage = HTMLMessage.Replace("#SURNAME#", response.Split('|')[2]);
                    HTMLMessage = HTMLMessage.Replace("#NUMERO_DEVIS#", response.Split('|')[3]);
                    HTMLMessage = HTMLMessage.Replace("#DATEDEBUTVALIDITE#", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(response.Split('|')[5]));
                    HTMLMessage = HTMLMessage.Replace("#DATEFINVALIDITE#", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(response.Split('|')[6]));



                    // Records today's date, e.g. 2024-03-05 in yyyy-MM-dd form, as this quote's
                    // letter reminder date.
                    requete = @"UPDATE `DEVIS` SET `DateRappelCourrier` = '" + @DateTime.Today.ToString("yyyy-MM-dd") + "' WHERE `DEVIS`.`ID` = '" + EscapeSql(((myCheckBox)ck).ID) + @"';";
                    SQLQuery.FnExecUpdateQuery(requete);

                    List<string> input = new List<string> { HTMLMessage };
                    docxMgr.generateDocx(TBTitle.Text, input, true, true,false);

                    Process.Start("WINWORD.EXE", "\"" + ((myCheckBox)ck).filePath + "\"");
                    // A 100 ms pause separates successive Word launches.
                    System.Threading.Thread.Sleep(100);

                    logTitle += "Courrier imprimé:" + ((myCheckBox)ck).Text + "\r\n";

                }
            }
        }
    }
}
