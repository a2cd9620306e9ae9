using System;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Ajoute ou modifie un poste (DEVIS_POSTE) ou une option (DEVIS_OPTION) d'un devis.
    /// Sans ID, un nouveau poste ou une nouvelle option est placé à la fin du devis
    /// (PosteOptionOrdre le plus haut des postes et options + 1).
    /// Avec un ID et isPosteDevis à false, l'ID est celui d'un poste de facture
    /// (DEVIS_POSTE_FACTURE) dont on modifie la description de facture.
    /// </summary>
    public partial class FrmAddPosteOptionInDevis : Form
    {
        private string DBIDDevis = "";
        private string DBIDPosteOption = "";
        private bool isPoste = false;
        private bool isOption = false;
        private bool isPosteDevis = true;

        // ajout d'un poste ou d'une option
        public FrmAddPosteOptionInDevis(string DBIDDevis, bool isPoste, bool isOption)
        {
            InitializeComponent();

            this.DBIDDevis = DBIDDevis;
            this.isPoste = isPoste;
            this.isOption = isOption;

            FnInitView();
        }

        // modification d'un poste ou d'une option du devis (isPosteDevis) ou d'un poste de facture
        public FrmAddPosteOptionInDevis(string DBIDDevis, bool isPoste, bool isOption, string DBIDPosteOption, bool isPosteDevis)
        {
            InitializeComponent();

            this.DBIDDevis = DBIDDevis;
            this.isPoste = isPoste;
            this.isOption = isOption;
            this.DBIDPosteOption = DBIDPosteOption;
            this.isPosteDevis = isPosteDevis;

            FnInitView();
            FnLoadPosteOption();
        }

        /// <summary>
        /// Table du poste ou de l'option
        /// </summary>
        private string FnGetTable()
        {
            if (!isPosteDevis) return "DEVIS_POSTE_FACTURE";
            if (isOption) return "DEVIS_OPTION";
            return "DEVIS_POSTE";
        }

        /// <summary>
        /// Colonne de la description: celle du devis, ou celle de la facture pour un poste de facture
        /// </summary>
        private string FnGetColDescription()
        {
            if (!isPosteDevis) return "DescriptionFacture";
            return "DescriptionDevis";
        }

        private void FnInitView()
        {
            string nom = isOption ? "l'option" : "le poste";

            if (DBIDPosteOption == "")
                this.Text = isOption ? "Ajouter une option" : "Ajouter un poste";
            else
                this.Text = "Modifier " + nom;

            if (!isPosteDevis)
            {
                // le libellé d'un poste de facture vient du devis
                TBLibelle.ReadOnly = true;
                LBLDescription.Text = "Description sur la facture";
            }

            // les options n'ont pas de description de facture
            CKBShowDescriptionFacture.Visible = !isOption;
        }

        private void FnLoadPosteOption()
        {
            string query = "SELECT Libelle, " + FnGetColDescription();
            if (!isOption) query += ", ShowDescriptionFacture";
            query += " FROM `" + FnGetTable() + "` WHERE `" + FnGetTable() + "`.`ID` = '" + SqlText.Escape(DBIDPosteOption) + "' ;";

            string response = SQLQuery.FnExecSelectQuery(query, 0);

            TBLibelle.Text = response.Split('|')[0];
            TBDescription.Text = response.Split('|')[1];
            if (!isOption)
                CKBShowDescriptionFacture.Checked = myBoolParser.Parse(response.Split('|')[2]);
        }

        /// <summary>
        /// Ordre suivant le dernier poste ou la dernière option du devis
        /// </summary>
        private int FnGetNextPosteOptionOrdre()
        {
            string query = "SELECT IFNULL(MAX(PosteOptionOrdre), 0) FROM ( " +
                "SELECT PosteOptionOrdre FROM `DEVIS_POSTE` WHERE DEVIS_POSTE.IDDevis = '" + SqlText.Escape(DBIDDevis) + "' " +
                "UNION ALL SELECT PosteOptionOrdre FROM `DEVIS_OPTION` WHERE DEVIS_OPTION.IDDevis = '" + SqlText.Escape(DBIDDevis) + "' " +
                ") AS PO ;";

            return int.Parse(SQLQuery.FnExecSelectQueryOneRecordReturn(query)) + 1;
        }

        private bool FnSave()
        {
            string table = FnGetTable();
            // les caractères qui casseraient la requête ou la réponse sont retirés
            string libelle = SqlText.Escape(TransformToSQLCompatible.RemoveWrongChar(TBLibelle.Text));
            string description = SqlText.Escape(TransformToSQLCompatible.RemoveWrongChar(TBDescription.Text));
            int show = myBoolParser.Parse(CKBShowDescriptionFacture.Checked);

            if (DBIDPosteOption == "")
            {
                int ordre = FnGetNextPosteOptionOrdre();
                string query;

                if (isOption)
                    query = "INSERT INTO `DEVIS_OPTION` (`IDDevis`, `Libelle`, `Description`, `DescriptionDevis`, `PosteOptionOrdre`) VALUES ('" + SqlText.Escape(DBIDDevis) + "', '" + libelle + "', '', '" + description + "', '" + ordre + "') ;";
                else
                    query = "INSERT INTO `DEVIS_POSTE` (`IDDevis`, `Libelle`, `Description`, `DescriptionDevis`, `DescriptionFacture`, `ShowDescriptionFacture`, `PosteOptionOrdre`) VALUES ('" + SqlText.Escape(DBIDDevis) + "', '" + libelle + "', '', '" + description + "', '" + description + "', '" + show + "', '" + ordre + "') ;";

                return SQLQuery.FnExecInsertQuery(query);
            }

            string update = "UPDATE `" + table + "` SET ";
            if (isPosteDevis) update += "`Libelle` = '" + libelle + "', ";
            update += "`" + FnGetColDescription() + "` = '" + description + "'";
            // la description de facture d'un poste de devis suit celle du devis (recopiée dans la facture)
            if (isPosteDevis && !isOption) update += ", `DescriptionFacture` = '" + description + "'";
            if (!isOption) update += ", `ShowDescriptionFacture` = '" + show + "'";
            update += " WHERE `" + table + "`.`ID` = '" + SqlText.Escape(DBIDPosteOption) + "' ;";

            return SQLQuery.FnExecUpdateQuery(update);
        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
            if (FnSave())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                if (isOption)
                    MessageBox.Show("L'option n'a pas pu être enregistrée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                else
                    MessageBox.Show("Le poste n'a pas pu être enregistré", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TSBCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
