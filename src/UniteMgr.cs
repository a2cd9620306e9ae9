using System;

namespace ValvoTo
{
    /// <summary>
    /// Unités des matériaux et de la main d'oeuvre : tables TYPE_UNITE_MATERIAUX et
    /// TYPE_UNITE_MAINOEUVRE (ID, Libelle), choisies par l'appelant (FrmUnitesMat).
    /// Les composants y renvoient par IDTypeUnite (MATERIAUX, MAINOEUVRE).
    /// </summary>
    public static class UniteMgr
    {
        //Table des composants qui utilisent les unités de la table donnée
        private static string FnGetTableComposants(string myTable)
        {
            if (myTable == "TYPE_UNITE_MAINOEUVRE")
                return "MAINOEUVRE";

            return "MATERIAUX";
        }

        //Liste des unités : "ID|Libelle|;" par unité, triées par libellé
        public static string getUnites(string myTable)
        {
            return SQLQuery.FnExecSelectQuery("SELECT ID, Libelle FROM `" + myTable + "` ORDER BY Libelle ;");
        }

        //Ajoute une unité; refusée si le libellé existe déjà (l'unité doit être unique)
        public static bool insertUnite(string libelle, string myTable)
        {
            int count = SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM `" + myTable + "` WHERE Libelle='" + SqlText.Escape(libelle) + "' ;");
            if (count > 0)
                return false;

            return SQLQuery.FnExecInsertQuery("INSERT INTO `" + myTable + "` (`Libelle`) VALUES ('" + SqlText.Escape(libelle) + "');");
        }

        //Supprime une unité; refusée si un composant l'utilise
        public static bool deleteUnite(int DBIDUnite, string myTable)
        {
            int count = SQLQuery.FnExecSelectCount("SELECT COUNT(*) FROM `" + FnGetTableComposants(myTable) + "` WHERE IDTypeUnite='" + SqlText.Escape(DBIDUnite.ToString()) + "' ;");
            if (count > 0)
                return false;

            return SQLQuery.FnExecDeleteQuery("DELETE FROM `" + myTable + "` WHERE ID='" + SqlText.Escape(DBIDUnite.ToString()) + "' ;");
        }

        //Modifie le libellé d'une unité
        public static bool saveUnite(int DBIDUnite, string libelle, string myTable)
        {
            return SQLQuery.FnExecUpdateQuery("UPDATE `" + myTable + "` SET `Libelle` = '" + SqlText.Escape(libelle) + "' WHERE ID='" + SqlText.Escape(DBIDUnite.ToString()) + "' ;");
        }
    }
}
