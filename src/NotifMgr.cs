using System;

namespace ValvoTo
{
    /// <summary>
    /// Notifications de la fenêtre principale, table NOTIF :
    /// ID, DateNotif, Texte, TypeNotif, IDDevisToRappel (ID du devis, de la facture ou du client
    /// visé), Active ('1' affichée, '0' masquée).
    /// Les types sont ceux de MainWindow (_NOTIF_TYPE_*) : 1 devis, 2 facture, 3 facture en retard
    /// de 15 jours, 5 rappel extra (perso), 6 bonus parrainage. Le type 4 marque la génération
    /// journalière des notifications (ligne jamais affichée).
    /// Le texte sert aussi de repère : RappelsMgr exclut les devis et factures déjà notifiés
    /// d'après le début du Texte ("DEVIS", "FACTURE:", "FACTURE (retard 15 jours)").
    /// </summary>
    public static class NotifMgr
    {
        private static string _NOTIF_TYPE_DEVIS = "1";
        private static string _NOTIF_TYPE_FACTURE = "2";
        private static string _NOTIF_TYPE_FACTURE_LATE = "3";
        private static string _NOTIF_TYPE_JOURNALIERE = "4";
        private static string _NOTIF_TYPE_EXTRA = "5";
        private static string _NOTIF_TYPE_BONUS = "6";

        private static string FnToday()
        {
            return DateTime.Today.ToString("yyyy-MM-dd");
        }

        //Insère une notification et retourne son ID (-1 en cas d'erreur)
        private static int FnInsertNotif(string texte, string typeNotif, string IDToRappel, string dateNotif, string active)
        {
            string query = "INSERT INTO `NOTIF` (`DateNotif`, `Texte`, `TypeNotif`, `IDDevisToRappel`, `Active`) VALUES ('"
                + SqlText.Escape(dateNotif) + "', '" + SqlText.Escape(texte) + "', '" + SqlText.Escape(typeNotif) + "', '"
                + SqlText.Escape(IDToRappel) + "', '" + SqlText.Escape(active) + "');";

            return SQLQuery.FnExecInsertQueryREturnID(query);
        }

        //FN IS DAILY NOTIF CREATED
        /*  Indique si la génération journalière des notifications a déjà eu lieu aujourd'hui.
         *  Si ce n'est pas le cas, la marque du jour (type 4, inactive) est enregistrée et false est
         *  retourné : l'appelant génère alors les notifications du jour.
         * */
        public static bool isDailyNotifCreated()
        {
            int count = SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM `NOTIF` WHERE TypeNotif='" + SqlText.Escape(_NOTIF_TYPE_JOURNALIERE) + "' AND DateNotif='" + SqlText.Escape(FnToday()) + "' ;");

            if (count > 0)
                return true;

            FnInsertNotif("NOTIFICATIONS JOURNALIERES", _NOTIF_TYPE_JOURNALIERE, "0", FnToday(), "0");
            return false;
        }

        //Masque les notifications des devis dont la validité est dépassée
        public static bool setNotifHiddenPastDevis()
        {
            string query = "UPDATE `NOTIF` SET `Active` = '0' WHERE NOTIF.TypeNotif='" + SqlText.Escape(_NOTIF_TYPE_DEVIS) + "' AND NOTIF.Active='1' " +
                           " AND NOTIF.IDDevisToRappel IN ( SELECT DEVIS.ID FROM DEVIS WHERE DEVIS.DateFinValidite < '" + SqlText.Escape(FnToday()) + "' ) ;";

            return SQLQuery.FnExecUpdateQuery(query);
        }

        public static bool addNewNotifDevis(string texte, string DBIDDevis)
        {
            return FnInsertNotif(texte, _NOTIF_TYPE_DEVIS, DBIDDevis, FnToday(), "1") >= 0;
        }

        public static bool addNewNotifFacture(string texte, string DBIDFacture)
        {
            return FnInsertNotif(texte, _NOTIF_TYPE_FACTURE, DBIDFacture, FnToday(), "1") >= 0;
        }

        public static bool addNewNotifFactureLate15Days(string texte, string DBIDFacture)
        {
            return FnInsertNotif(texte, _NOTIF_TYPE_FACTURE_LATE, DBIDFacture, FnToday(), "1") >= 0;
        }

        public static bool addNewNotifBonus(string texte, string DBIDClient)
        {
            return FnInsertNotif(texte, _NOTIF_TYPE_BONUS, DBIDClient, FnToday(), "1") >= 0;
        }

        //Rappel perso (extra) pour un client, affiché à partir de la date donnée
        //Un ID client vide (pas de client) est enregistré comme "0"
        public static int addNewNotifPersoClient(string texte, string DBIDClient, DateTime dateRappel)
        {
            if (DBIDClient == "")
                DBIDClient = "0";

            return FnInsertNotif(texte, _NOTIF_TYPE_EXTRA, DBIDClient, dateRappel.ToString("yyyy-MM-dd"), "1");
        }

        //FN GET NEW NOTIF
        /*  Notifications actives dont la date est atteinte, en XML pour la grille de MainWindow.
         *  Ordre des colonnes lu par MainWindow : 0 ID (cachée), 1 date, 2 texte, 3 type, 4 ID visé.
         * */
        public static string getNewNotif()
        {
            string query = "SELECT ID, DateNotif, Texte, TypeNotif, IDDevisToRappel FROM `NOTIF` " +
                           " WHERE NOTIF.Active='1' AND NOTIF.TypeNotif<>'" + SqlText.Escape(_NOTIF_TYPE_JOURNALIERE) + "' AND NOTIF.DateNotif <= '" + SqlText.Escape(FnToday()) + "' " +
                           " ORDER BY NOTIF.DateNotif DESC, NOTIF.ID DESC ;";

            return SQLQuery.FnExecSelectQueryXML(query);
        }

        //Champs : 0 ID | 1 DateNotif | 2 Texte | 3 TypeNotif | 4 IDDevisToRappel (client) | 5 Active
        public static string getNotifExtraInfo(string DBIDNotif)
        {
            string query = "SELECT ID, DateNotif, Texte, TypeNotif, IDDevisToRappel, Active FROM `NOTIF` WHERE NOTIF.ID='" + SqlText.Escape(DBIDNotif) + "' ;";

            return SQLQuery.FnExecSelectQuery(query);
        }

        public static bool setNotifHidden(string DBIDNotif)
        {
            return SQLQuery.FnExecUpdateQuery("UPDATE `NOTIF` SET `Active` = '0' WHERE `NOTIF`.`ID` = '" + SqlText.Escape(DBIDNotif) + "';");
        }

        public static bool hideNotif(string DBIDNotif)
        {
            return setNotifHidden(DBIDNotif);
        }

        public static bool deleteNotif(string DBIDNotif)
        {
            return SQLQuery.FnExecDeleteQuery("DELETE FROM `NOTIF` WHERE `NOTIF`.`ID` = '" + SqlText.Escape(DBIDNotif) + "';");
        }
    }
}
