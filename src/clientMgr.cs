/*
 * Runs client queries against the CLIENT and FACTURE tables through SQLQuery. Clients point to
 * another client through IDCliParrain, with 0 meaning none. Several queries count or list those
 * links, and NbrBonusParrain marks a referenced client whose bonus is already set. Client.ToString
 * indexes into getClientInfo's column order, so the two must change together.
 */
namespace ValvoTo
{
    using System;

    public static class clientMgr
    {
        public static bool setClientBonusParrainage(string DBIDClient)
        {
            // Setting NbrBonusParrain to '1' removes the client from both the count and the list
            // of new bonuses below.
            string query = "UPDATE CLIENT SET NbrBonusParrain ='1' WHERE ID = '" + SqlText.Escape(DBIDClient) + "';";
            
            return SQLQuery.FnExecUpdateQuery(query);
        }


        public static int getCountListClientNewBonusParrainage()
        {
            // Counts clients named as IDCliParrain by at least three rows whose NbrBonusParrain is
            // still 0. For example, a client named by three others with the flag at 0 counts once.
            // Keep this criterion identical to the one in getListClientNewBonusParrainage.
            string query = "SELECT COUNT(*) "+
                            " FROM CLIENT WHERE CLIENT.ID IN ( "+
                            "                     SELECT IDCliParrain FROM CLIENT WHERE IDCliParrain<>0 GROUP BY IDCliParrain "+
                            "  HAVING COUNT(*)>=3 "+
                            " )  "+
                            " AND CLIENT.NbrBonusParrain=0 ;";

            return SQLQuery.FnExecSelectCount(query);
           
        }


        public static string getListClientNewBonusParrainage()
        {
            string query = "SELECT ID "+
                        "FROM CLIENT WHERE CLIENT.ID IN ( "+
                        "                     SELECT IDCliParrain FROM CLIENT WHERE IDCliParrain<>0 GROUP BY IDCliParrain "+
                        "  HAVING COUNT(*)>=3 "+
                        " )  "+
                        " AND CLIENT.NbrBonusParrain=0 ;";

            // Returns the IDs as SQLQuery's raw text for callers to split.
            string sResult = SQLQuery.FnExecSelectQuery(query);
            return sResult;
         }

     public static int getAmountChildsForClient(string DBIDClient)
        {
            // Counts the rows that name this client as IDCliParrain.
            string query = "SELECT COUNT(*) FROM CLIENT WHERE IDCliParrain='" + SqlText.Escape(DBIDClient) + "' ;";

            return SQLQuery.FnExecSelectCount(query);
           
        }

      public static int getAmountChildsForAllClients()
        {
            // Counts every client row that has a nonzero IDCliParrain.
            string query = "SELECT COUNT(*) FROM CLIENT WHERE IDCliParrain<>0 ;";

            return SQLQuery.FnExecSelectCount(query);
           
        }




        public static bool isClientAProfessionnel(string DBIDClient)
        {
            string sresult = ValvoTo.SQLQuery.FnExecSelectQuery("SELECT NomSociete, TVA FROM CLIENT WHERE ID = '" + SqlText.Escape(DBIDClient) + "';",0);

            // Returns true when NomSociete or TVA holds any non-blank text. Separators are
            // stripped first, so a result of two empty fields, '|', has length 0 and gives false.
            return sresult.Replace(";","").Replace("|","").Trim().Length>0;
        }

        public static string getClientInfo(string DBIDClient)
        {
            // Client.ToString relies on this column order, from 0 TITRE to 12 TVA, so add any new
            // column at the end.
            string sresult = ValvoTo.SQLQuery.FnExecSelectQuery("SELECT TITRE, Nom, Prenom, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, Telephone, GSM, Email, NomSociete, TypeSociete, TVA FROM CLIENT WHERE ID = '" + SqlText.Escape(DBIDClient) + "';",0);

            return sresult;
        }


        public static string getClientInfoLightFormatted(string DBIDClient)
        {
            string sresult = ValvoTo.SQLQuery.FnExecSelectQuery("SELECT TITRE, Nom, Prenom, GSM, Email, NomSociete, TypeSociete FROM CLIENT WHERE ID = '" + SqlText.Escape(DBIDClient) + "';");

            // Separators become spaces, giving a single line of text.
            return sresult.Replace("|"," ").Replace(";"," ");
        }

        public static string getClientInfoFormatted(string DBIDClient)
        {
            // Once the separators become spaces, the '\\r' literal columns divide the name,
            // address, contact and company groups.
            string sresult = ValvoTo.SQLQuery.FnExecSelectQuery("SELECT TITRE, Nom, Prenom,'\\r', AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc,'\\r', Telephone, GSM, Email,'\\r', NomSociete, TypeSociete, TVA FROM CLIENT WHERE ID = '" + SqlText.Escape(DBIDClient) + "';");

            return sresult.Replace("|", " ").Replace(";", " ");
        }

        internal static string getClientsWithFilleuls()
        {
            // Lists clients named by at least one IDCliParrain, with ID aliased to IDCli.
            string sresult = ValvoTo.SQLQuery.FnExecSelectQuery("SELECT CLIENT.ID  as IDCli, CLIENT.Nom, CLIENT.Prenom FROM CLIENT WHERE CLIENT.ID IN ( "
                                                                        + " SELECT IDCliParrain FROM CLIENT WHERE IDCliParrain<>0 GROUP BY IDCliParrain);");
            return sresult;
        }

        internal static string getAmountFacturesPerClients()
        {

            // Returns one row per client with invoices: 'Nom Prenom' and that client's number of
            // FACTURE rows. The join leaves out clients without invoices.
            string sresult = ValvoTo.SQLQuery.FnExecSelectQuery("SELECT CONCAT(CLIENT.Nom,' ',CLIENT.Prenom ) as Client , COUNT(*) FROM FACTURE, CLIENT WHERE FACTURE.IDClient=CLIENT.ID GROUP BY FACTURE.IDClient ;");
            return sresult;
        }


        internal static string getMontantFacturesPerClients()
        {

            // Uses the same grouping as the method above but sums MontantHTVA instead of counting
            // rows.
            string sresult = ValvoTo.SQLQuery.FnExecSelectQuery("SELECT CONCAT(CLIENT.Nom,' ',CLIENT.Prenom ) as Client , SUM(FACTURE.MontantHTVA) FROM FACTURE, CLIENT WHERE FACTURE.IDClient=CLIENT.ID GROUP BY FACTURE.IDClient ;");
            return sresult;
        }


        
    }

       


    }
