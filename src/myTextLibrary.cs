using System;

namespace ValvoTo
{
    /// <summary>
    /// Textes par défaut des mails et des courriers. Chaque texte peut être personnalisé dans
    /// l'onglet Textes de FrmConfig (table TEXT_LIBRARY, colonne CLE = nom du getter sans "get").
    /// Sans enregistrement dans TEXT_LIBRARY, le texte par défaut ci-dessous est rendu.
    /// Les #MARQUEURS# sont remplacés par les appelants (FrmMailingDevis, FrmCourrier,
    /// FrmCourrierDevis, FrmCourrierFacture, FrmFicheDevis, Facture, ...).
    /// Les textes ne contiennent ni ';' ni '|' (séparateurs des réponses SQL).
    /// </summary>
    public static class myTextLibrary
    {
        //Lit le texte personnalisé de la clé, sinon rend le texte par défaut
        private static string FnGetTexte(string cle, string texteDefaut)
        {
            string texte = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT TEXTE FROM TEXT_LIBRARY WHERE CLE='" + SqlText.Escape(cle) + "' ;");

            if (texte == "")
                return texteDefaut;

            return texte;
        }

        /*
         * DEVIS - MAIL
         */

        //Titre du mail d'envoi du devis (#NUMERO_DEVIS# remplacé par FrmMailingDevis)
        public static string getMailDevisTitleDefaultMessage()
        {
            return FnGetTexte("MailDevisTitleDefaultMessage",
                "Votre devis #NUMERO_DEVIS#");
        }

        //Corps du mail d'envoi du devis
        //#DEVISFASTREDUC# et #6PCATTEST# sont remplacés par FrmFicheDevis, les autres par FrmMailingDevis
        public static string getMailDevisDefaultMessage()
        {
            return FnGetTexte("MailDevisDefaultMessage",
                "Bonjour #TITRE# #NAME#,\r\n\r\n" +
                "Veuillez trouver ci-joint notre devis n° #NUMERO_DEVIS#, valable du #DATEDEBUTVALIDITE# au #DATEFINVALIDITE#.\r\n" +
                "Il est également consultable en ligne : #DOC_URL#\r\n" +
                "#DEVISFASTREDUC#" +
                "#6PCATTEST#" +
                "\r\nNous restons à votre disposition pour toute question.");
        }

        //Ligne de réduction pour acceptation rapide du devis
        public static string getMailDevisFastReducLine()
        {
            return FnGetTexte("MailDevisFastReducLine",
                "\r\nEn acceptant ce devis avant le #DATEFASTREDUC#, vous bénéficiez d'une réduction de #PCFASTREDUC# %, soit un montant de #MTVACFASTREDUC# € TVAC.\r\n");
        }

        //Ligne d'attestation pour la TVA à 6 %
        public static string getMailDevis6PCAttestationLine()
        {
            return FnGetTexte("MailDevis6PCAttestationLine",
                "\r\nLe taux de TVA de 6 % est appliqué sous réserve de l'attestation signée par vos soins : montant de #MTVAC6PC# € TVAC. Sans attestation, la TVA de 21 % s'applique : montant de #MTVAC21PC# € TVAC.\r\n");
        }

        //Titre du mail de rappel du devis
        public static string getMailRappelDevisTitleDefaultMessage()
        {
            return FnGetTexte("MailRappelDevisTitleDefaultMessage",
                "Rappel : votre devis #NUMERO_DEVIS#");
        }

        //Corps du premier rappel du devis
        public static string getMailDevisRappel01DefaultMessage()
        {
            return FnGetTexte("MailDevisRappel01DefaultMessage",
                "Bonjour #TITRE# #NAME#,\r\n\r\n" +
                "Nous vous avons transmis notre devis n° #NUMERO_DEVIS#, valable jusqu'au #DATEFINVALIDITE#.\r\n" +
                "Avez-vous pu en prendre connaissance ? Nous sommes à votre disposition pour en discuter.");
        }

        //Corps du second rappel du devis
        public static string getMailDevisRappel02DefaultMessage()
        {
            return FnGetTexte("MailDevisRappel02DefaultMessage",
                "Bonjour #TITRE# #NAME#,\r\n\r\n" +
                "Notre devis n° #NUMERO_DEVIS# arrive à échéance le #DATEFINVALIDITE#.\r\n" +
                "Pour en bénéficier, merci de nous le retourner signé avant cette date.");
        }

        /*
         * DEVIS - COURRIER
         */

        //Titre du courrier de rappel du devis (imprimé tel quel)
        public static string getCourrierDevisTitleDefaultMessage()
        {
            return FnGetTexte("CourrierDevisTitleDefaultMessage",
                "Rappel concernant notre devis");
        }

        //Corps du courrier de rappel du devis
        public static string getCourrierDevisDefaultMessage()
        {
            return FnGetTexte("CourrierDevisDefaultMessage",
                "#TITRE# #SURNAME# #NAME#,\r\n\r\n" +
                "Nous nous permettons de revenir vers vous au sujet de notre devis n° #NUMERO_DEVIS# du #DATEDEBUTVALIDITE#, valable jusqu'au #DATEFINVALIDITE#.\r\n" +
                "Nous restons à votre disposition pour tout renseignement complémentaire.");
        }

        //Mention "pour accord" imprimée au bas du devis
        public static string getPourAccordMessage()
        {
            return FnGetTexte("PourAccordMessage",
                "Pour accord, date et signature du client précédées de la mention « lu et approuvé » :");
        }

        /*
         * FACTURE - MAIL
         */

        //Titre du mail d'envoi de la facture
        public static string getMailFactureTitleDefaultMessage()
        {
            return FnGetTexte("MailFactureTitleDefaultMessage",
                "Votre facture #NUMERO_FACTURE#");
        }

        //Corps du mail d'envoi de la facture
        public static string getMailFactureDefaultMessage()
        {
            return FnGetTexte("MailFactureDefaultMessage",
                "Bonjour #TITRE# #NAME#,\r\n\r\n" +
                "Veuillez trouver ci-joint notre facture n° #NUMERO_FACTURE# du #DATEFACTURATION#, d'un montant de #MONTANTTVAC# € TVAC, payable au plus tard le #DATEECHEANCE#.\r\n" +
                "Elle est également consultable en ligne : #DOC_URL#");
        }

        //Titre du rappel de paiement de la facture (mail et courrier)
        public static string getMailRappelFactureTitleDefaultMessage()
        {
            return FnGetTexte("MailRappelFactureTitleDefaultMessage",
                "Rappel de paiement");
        }

        //Corps du mail de rappel de paiement de la facture
        public static string getMailRappelFactureDefaultMessage()
        {
            return FnGetTexte("MailRappelFactureDefaultMessage",
                "Bonjour #TITRE# #NAME#,\r\n\r\n" +
                "Sauf erreur de notre part, notre facture n° #NUMERO_FACTURE# du #DATEFACTURATION#, d'un montant de #MONTANTTVAC# € TVAC, échue le #DATEECHEANCE#, reste impayée.\r\n" +
                "Nous vous remercions de bien vouloir procéder à son règlement dans les meilleurs délais. Si le paiement a été effectué entre-temps, veuillez ne pas tenir compte de ce rappel.");
        }

        /*
         * FACTURE - COURRIER ET DOCUMENT
         */

        //Corps du courrier de rappel de paiement de la facture
        public static string getCourrierRappelFactureDefaultMessage()
        {
            return FnGetTexte("CourrierRappelFactureDefaultMessage",
                "#TITRE# #SURNAME# #NAME#,\r\n\r\n" +
                "Sauf erreur de notre part, notre facture n° #NUMERO_FACTURE# du #DATEFACTURATION#, d'un montant de #MONTANTTVAC# € TVAC, échue le #DATEECHEANCE#, reste impayée.\r\n" +
                "Nous vous prions de bien vouloir procéder à son règlement dans les meilleurs délais. Si le paiement a été effectué entre-temps, veuillez ne pas tenir compte de ce courrier.");
        }

        //Conditions générales imprimées sur la facture (#URL_COND_GEN# remplacé par Facture)
        public static string getMailFactureConditionsGenerales()
        {
            return FnGetTexte("MailFactureConditionsGenerales",
                "Nos conditions générales sont consultables à l'adresse #URL_COND_GEN#");
        }

        //Mentions légales imprimées sur la facture (#JOURS# remplacé par Facture)
        public static string getMentionsLegales()
        {
            return FnGetTexte("MentionsLegales",
                "Facture payable dans les #JOURS# jours à compter de sa date. Tout retard de paiement pourra entraîner des frais de rappel.");
        }

        /*
         * COMMUN
         */

        //Signature des mails et courriers
        public static string getSignature()
        {
            return FnGetTexte("Signature",
                "Avec nos salutations distinguées,\r\nLa direction");
        }

        //Pied des mails et courriers
        public static string getFooter()
        {
            return FnGetTexte("Footer",
                "Nous vous remercions de votre confiance.");
        }
    }
}
