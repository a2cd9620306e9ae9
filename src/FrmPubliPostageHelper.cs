/*
 * Shows a read-only grid of the #...# tags that mail and letter texts may contain, with what each
 * one is replaced by. The constructor copies each row of the static table listBalises into
 * DGVBalises, column for column (text concerned, tag, replacement). The grid forbids adding,
 * deleting and editing rows, so listBalises is the only source of its content. The Close button
 * just closes the form.
 */
using System;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Aide des textes (onglet Textes de la configuration): les balises #...# que les mails et
    /// courriers peuvent contenir, et ce par quoi le programme les remplace.
    /// </summary>
    public partial class FrmPubliPostageHelper : Form
    {
        // texte concerné, balise, remplacement
        private static readonly string[,] listBalises = new string[,]
        {
            { "Mails et courriers de devis", "#TITRE#", "Titre du client" },
            { "Mails et courriers de devis", "#NAME#", "Nom du client" },
            { "Mails et courriers de devis", "#SURNAME#", "Prénom du client" },
            { "Mails et courriers de devis", "#NUMERO_DEVIS#", "Numéro du devis (aussi dans le titre du mail)" },
            { "Mails et courriers de devis", "#DATEDEBUTVALIDITE#", "Date de début de validité du devis (jj/mm/aaaa)" },
            { "Mails et courriers de devis", "#DATEFINVALIDITE#", "Date de fin de validité du devis (jj/mm/aaaa)" },
            { "Mail d'envoi du devis", "#DEVISFASTREDUC#", "Ligne de la réduction pour acceptation rapide (vide si le devis n'en a pas)" },
            { "Mail d'envoi du devis", "#DATEFASTREDUC#", "Date limite de la réduction pour acceptation rapide" },
            { "Mail d'envoi du devis", "#PCFASTREDUC#", "Pourcentage de la réduction pour acceptation rapide" },
            { "Mail d'envoi du devis", "#MTVACFASTREDUC#", "Montant TVAC du devis après la réduction pour acceptation rapide" },
            { "Mail d'envoi du devis", "#6PCATTEST#", "Ligne de l'attestation TVA 6% (vide si le devis n'en a pas)" },
            { "Mail d'envoi du devis", "#MTVAC6PC#", "Montant TVAC du devis à 6%" },
            { "Mail d'envoi du devis", "#MTVAC21PC#", "Montant TVAC du devis à 21%" },
            { "Mails et courriers de facture", "#TITRE#", "Titre du client" },
            { "Mails et courriers de facture", "#NAME#", "Nom du client" },
            { "Mails et courriers de facture", "#SURNAME#", "Prénom du client" },
            { "Mails et courriers de facture", "#NUMERO_FACTURE#", "Numéro de la facture (aussi dans le titre du mail)" },
            { "Mails et courriers de facture", "#DATEFACTURATION#", "Date de facturation (jj/mm/aaaa)" },
            { "Mails et courriers de facture", "#DATEECHEANCE#", "Date d'échéance (jj/mm/aaaa)" },
            { "Mails et courriers de facture", "#MONTANTTVAC#", "Montant TVAC de la facture" },
            { "Mails de devis et de facture", "#DOC_URL#", "Adresse web du document envoyé, en PDF" },
            { "Conditions générales (facture)", "#URL_COND_GEN#", "Adresse web des conditions générales (configuration)" },
            { "Mentions légales (facture)", "#JOURS#", "Délai de paiement en jours: 15, ou 30 pour un client professionnel" },
        };

        public FrmPubliPostageHelper()
        {
            // This must run first because it creates DGVBalises and its three columns that the
            // loop below fills.
            InitializeComponent();

            // GetLength(0) is the number of rows of the two-dimensional table (23 here), while
            // GetLength(1) would be 3; a new tag needs a row of exactly three strings, and rows
            // appear in table order.
            for (int i = 0; i < listBalises.GetLength(0); i++)
            {
                // Rows.Add fills cells by column index, following the order in which the designer
                // added ColTexte, ColBalise and ColRemplacement. The table only describes the
                // tags: substitution is done elsewhere, for example in FrmMailingFacture for
                // #NUMERO_FACTURE#, so renaming a tag means changing both places.
                DGVBalises.Rows.Add(listBalises[i, 0], listBalises[i, 1], listBalises[i, 2]);
            }
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
