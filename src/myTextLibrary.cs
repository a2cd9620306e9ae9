using System;

namespace ValvoTo
{
    /// <summary>
    /// Textes des mails et des courriers, lus dans la table TEXT_LIBRARY (colonne CLE = nom du
    /// getter sans "get"), que l'onglet Textes de FrmConfig montre et modifie. Les textes par
    /// défaut sont les lignes de db/schema.sql, recopiées dans TEXT_LIBRARY_BACKUP (Réinitialiser).
    /// Les #MARQUEURS# sont remplacés par les appelants (FrmMailingDevis, FrmCourrier,
    /// FrmCourrierDevis, FrmCourrierFacture, FrmFicheDevis, Facture, ...).
    /// Les textes ne contiennent ni ';' ni '|' (séparateurs des réponses SQL).
    /// </summary>
    public static class myTextLibrary
    {
        //Lit le texte de la clé dans TEXT_LIBRARY
        private static string FnGetTexte(string cle)
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT TEXTE FROM TEXT_LIBRARY WHERE CLE='" + SqlText.Escape(cle) + "' ;");
        }

        /*
         * DEVIS - MAIL
         */

        //Titre du mail d'envoi du devis (#NUMERO_DEVIS# remplacé par FrmMailingDevis)
        public static string getMailDevisTitleDefaultMessage()
        {
            return FnGetTexte("MailDevisTitleDefaultMessage");
        }

        //Corps du mail d'envoi du devis
        //#DEVISFASTREDUC# et #6PCATTEST# sont remplacés par FrmFicheDevis, les autres par FrmMailingDevis
        public static string getMailDevisDefaultMessage()
        {
            return FnGetTexte("MailDevisDefaultMessage");
        }

        //Ligne de réduction pour acceptation rapide du devis
        public static string getMailDevisFastReducLine()
        {
            return FnGetTexte("MailDevisFastReducLine");
        }

        //Ligne d'attestation pour la TVA à 6 %
        public static string getMailDevis6PCAttestationLine()
        {
            return FnGetTexte("MailDevis6PCAttestationLine");
        }

        //Titre du mail de rappel du devis
        public static string getMailRappelDevisTitleDefaultMessage()
        {
            return FnGetTexte("MailRappelDevisTitleDefaultMessage");
        }

        //Corps du premier rappel du devis
        public static string getMailDevisRappel01DefaultMessage()
        {
            return FnGetTexte("MailDevisRappel01DefaultMessage");
        }

        //Corps du second rappel du devis
        public static string getMailDevisRappel02DefaultMessage()
        {
            return FnGetTexte("MailDevisRappel02DefaultMessage");
        }

        /*
         * DEVIS - COURRIER
         */

        //Titre du courrier de rappel du devis (imprimé tel quel)
        public static string getCourrierDevisTitleDefaultMessage()
        {
            return FnGetTexte("CourrierDevisTitleDefaultMessage");
        }

        //Corps du courrier de rappel du devis
        public static string getCourrierDevisDefaultMessage()
        {
            return FnGetTexte("CourrierDevisDefaultMessage");
        }

        //Mention "pour accord" imprimée au bas du devis
        public static string getPourAccordMessage()
        {
            return FnGetTexte("PourAccordMessage");
        }

        /*
         * FACTURE - MAIL
         */

        //Titre du mail d'envoi de la facture
        public static string getMailFactureTitleDefaultMessage()
        {
            return FnGetTexte("MailFactureTitleDefaultMessage");
        }

        //Corps du mail d'envoi de la facture
        public static string getMailFactureDefaultMessage()
        {
            return FnGetTexte("MailFactureDefaultMessage");
        }

        //Titre du rappel de paiement de la facture (mail et courrier)
        public static string getMailRappelFactureTitleDefaultMessage()
        {
            return FnGetTexte("MailRappelFactureTitleDefaultMessage");
        }

        //Corps du mail de rappel de paiement de la facture
        public static string getMailRappelFactureDefaultMessage()
        {
            return FnGetTexte("MailRappelFactureDefaultMessage");
        }

        /*
         * FACTURE - COURRIER ET DOCUMENT
         */

        //Corps du courrier de rappel de paiement de la facture
        public static string getCourrierRappelFactureDefaultMessage()
        {
            return FnGetTexte("CourrierRappelFactureDefaultMessage");
        }

        //Conditions générales imprimées sur la facture (#URL_COND_GEN# remplacé par Facture)
        public static string getMailFactureConditionsGenerales()
        {
            return FnGetTexte("MailFactureConditionsGenerales");
        }

        //Mentions légales imprimées sur la facture (#JOURS# remplacé par Facture)
        public static string getMentionsLegales()
        {
            return FnGetTexte("MentionsLegales");
        }

        /*
         * COMMUN
         */

        //Signature des mails et courriers
        public static string getSignature()
        {
            return FnGetTexte("Signature");
        }

        //Pied des mails et courriers
        public static string getFooter()
        {
            return FnGetTexte("Footer");
        }
    }
}
