/*
 * Edits one personal reminder, either a new one or an existing one identified by DBIDNotif. Both
 * constructors fill the client list first, and the second then loads the stored reminder into the
 * controls. FnSave either inserts or updates, depending on whether DBIDNotif is empty. After a
 * first insert, FnSave stores the new id, so later saves update that record and the delete and
 * hide buttons become usable.
 */
using System;
using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmFicheNotifPerso : Form
    {
        /// <summary>
        /// An empty string means nothing is stored yet. Every save, delete and hide path checks it.
        /// </summary>
        private string DBIDNotif = "";

        public FrmFicheNotifPerso()
        {
            InitializeComponent();
            FnFillCBClient();
            // A new reminder has no record to delete or hide, so these buttons stay hidden until
            // the first successful save.
            TSBHideRappel.Visible = TSBDelete.Visible = false;
        }
        public FrmFicheNotifPerso(string DBIDNotif)
        {
            InitializeComponent();
            this.DBIDNotif = DBIDNotif;
            // Must run before FnLoadNotifData, which picks the client by searching these items.
            FnFillCBClient();
            FnLoadNotifData(DBIDNotif);
        }

        private void FnLoadNotifData(string DBIDNotif)
        {
            // The reply is '|'-separated: index 1 is a yyyy-MM-dd date, index 2 is the text and
            // index 4 is the client id.
            String rez = NotifMgr.getNotifExtraInfo(DBIDNotif);
            String[] Notifelem = rez.Split('|');
            TBNotifTexte.Text = Notifelem[2];

            // The zero date is skipped, so the picker keeps its default value. Otherwise,
            // "2024-03-15" yields the year from characters 0–3, the month from 5–6 and the day
            // from 8–9.
            if (Notifelem[1] != "0000-00-00")
                DTPRappel.Value = new DateTime(Int32.Parse(Notifelem[1].Substring(0, 4)), Int32.Parse(Notifelem[1].Substring(5, 2)), Int32.Parse(Notifelem[1].Substring(8, 2)));
         

            // "0" means no client, which maps to the blank entry at index 0.
            if (Notifelem[4] != "0")
               CBClient.SelectedIndex = CBClient.getIndexForID(Notifelem[4]);
            else
                CBClient.SelectedIndex = 0;

        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void FnFillCBClient()
        {
            this.CBClient.Items.Clear();
            // The blank entry at index 0 stands for "no client", and its id is "".
            this.CBClient.Items.Add(new myCBItem("", ""));
            string queryselect = "SELECT ID as IdClient, Nom, Prenom, NomSociete FROM CLIENT WHERE CLIENT.Active='1' ORDER BY NOM ; ";
            string res = SQLQuery.FnExecSelectQuery(queryselect, 0);
            // Rows end with ';', so "a;b;" splits into three pieces and gives two rows; the piece
            // after the last ';' is never read.
            int freqnotif = res.Split(';').Length - 1;
            for (int compteur = 0; compteur < freqnotif; compteur++)
            {
                // Columns are id, last name, first name and company. Without a company, only the
                // name is shown.
                if (res.Split(';')[compteur].Split('|')[3] == "")
                {
                    CBClient.Items.Add(new myCBItem(res.Split(';')[compteur].Split('|')[1] + " " + res.Split(';')[compteur].Split('|')[2], res.Split(';')[compteur].Split('|')[0]));
                }
                else
                {
                    // The company is padded to 25 characters so that, in the list's fixed-width
                    // Courier New font, the names line up in one column.
                    CBClient.Items.Add(new myCBItem(res.Split(';')[compteur].Split('|')[3].PadRight(25) + " : " + res.Split(';')[compteur].Split('|')[1] + " " + res.Split(';')[compteur].Split('|')[2], res.Split(';')[compteur].Split('|')[0]));
                }
            }
            CBClient.SelectedIndex = 0;
        }

        private static string FnEscapeSql(string value)
        {
            // Backslashes are doubled before quotes are escaped. In the other order, the backslash
            // added before each quote would itself be doubled, leaving the quote unescaped.
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        private bool FnSave()
        {
            if (TBNotifTexte.Text.Trim().Length == 0)
            {
                MessageBox.Show("Erreur pendant l'enregistrement du rappel\r\nVeuillez introduire un texte", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // The case-insensitive check stops the prefix from being added again. Because the
            // prefixed text is written back into the box, a second save sees "EXTRA:" and leaves
            // it alone.
            if (!TBNotifTexte.Text.ToLower().Contains("extra:") && !TBNotifTexte.Text.ToLower().Contains("extra-"))
                TBNotifTexte.Text = "EXTRA:" + TBNotifTexte.Text;
            // Nettoyé comme les autres textes enregistrés : '|' et ';' couperaient la réponse que
            // relit getNotifExtraInfo.
            TBNotifTexte.Text = TransformToSQLCompatible.RemoveWrongChar(TBNotifTexte.Text);

            if (this.DBIDNotif == "")
            {
                // A negative id signals failure. With the blank client selected, the id passed is
                // "".
                int NotifId = NotifMgr.addNewNotifPersoClient(TBNotifTexte.Text, ((myCBItem)CBClient.SelectedItem).getID(), DTPRappel.Value);

                if (NotifId >= 0)
                {
                    MessageBox.Show("Rappel enregistré", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Storing the id turns every later save from this form into an update.
                    this.DBIDNotif = NotifId.ToString();
                    return true;
                }
                else
                {
                    MessageBox.Show("Erreur pendant l'enregistrement du rappel", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                // Every quoted value goes through FnEscapeSql, and the date is written as
                // yyyy-MM-dd. The client id goes into IDDevisToRappel.
                string UpdateQuery = "UPDATE `NOTIF` SET `Texte` = '" + FnEscapeSql(TBNotifTexte.Text) + "', `DateNotif` = '" + DTPRappel.Value.ToString("yyyy-MM-dd") + " ', `IDDevisToRappel` = '" + FnEscapeSql(((myCBItem)CBClient.SelectedItem).getID()) + "' WHERE `NOTIF`.`ID` = '" + FnEscapeSql(this.DBIDNotif) + "';";
                if (!SQLQuery.FnExecUpdateQuery(UpdateQuery))
                {
                    MessageBox.Show("Erreur pendant l'enregistrement du rappel", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                else
                {
                    MessageBox.Show("Rappel enregistré", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }


            }
        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
            if (FnSave())
            {
                // The record now exists, so deleting and hiding become possible.
                TSBHideRappel.Visible = TSBDelete.Visible = true;

            }
        }


        private void TSBSaveClose_Click(object sender, EventArgs e)
        {
            if (FnSave())
                this.Close();
        }

        private bool FnDeleteNotif(string DBIDNotif)
        {
            // There is nothing stored to delete, so this returns false without showing any
            // message.
            if (DBIDNotif != "")
            {
                if (NotifMgr.deleteNotif(DBIDNotif))
                {
                    MessageBox.Show("Rappel supprimé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                else
                {
                    MessageBox.Show("Erreur pendant la suppression", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return false;
        }
        private void TSBDelete_Click(object sender, EventArgs e)
        {
            if (this.DBIDNotif != "")
            {
                DialogResult msg = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msg == DialogResult.Yes)
                {
                    // The form closes only when the deletion succeeds; after an error it stays
                    // open.
                    if (FnDeleteNotif(this.DBIDNotif))
                        this.Close();
                }
            }

        }

        private void TSBHideRappel_Click(object sender, EventArgs e)
        {

            if (this.DBIDNotif != "")
            {
                DialogResult msg = MessageBox.Show("Confirmer l'opération - masquer le rappel ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (msg == DialogResult.Yes)
                {
                    // As with deletion, the form closes only if the reminder was actually hidden.
                    if (FnHideNotif(this.DBIDNotif))
                        this.Close();
                }
                   
            }
        }
        private bool FnHideNotif(string DBIDNotif)
        {
            if (DBIDNotif != "")
            {
                if (NotifMgr.hideNotif(DBIDNotif))
                {
                    MessageBox.Show("Rappel masqué", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return true;
                }
                else
                {
                    MessageBox.Show("Erreur pendant l'opération", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return false;
        }
    }
}
