/*
 * Reads and reorders the prestation lines of quote posts and options by building SQL text and
 * passing it to SQLQuery. Each prestation lives in a MAT or an MO table named
 * DEVIS_<POSTE|OPTION>_PREST_<MAT|MO>. Both tables share one PrestationOrdre sequence per post or
 * option, so the ordering queries look at both. The catalogue searches return XML from
 * FnExecSelectQueryXML, while the ordering code parses the pipe-separated text from
 * FnExecSelectQuery. User values pass through escapeSqlValue, and the two ordering methods check
 * the table-name parts against fixed values before use.
 */
using System;
using System.Windows.Forms;

namespace ValvoTo
{
    public static class PrestationMgr
    {
        /// <summary>
        /// Doubles backslashes and single quotes so a value can sit inside a quoted SQL literal;
        /// for example, l'eau becomes l''eau. A null input is returned as null.
        /// </summary>
        private static string escapeSqlValue(string value)
        {
            if (value == null) { return null; }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        public static int getNextOrderForPrestationInPosteOption(string DBIDPosteOption, string myTable)
        {
            // Only these two table kinds are accepted because myTable is pasted into table and
            // column names. Any other value returns 1 without running a query.
            if (myTable != "OPTION" && myTable != "POSTE") { return 1; }

            string safeID = escapeSqlValue(DBIDPosteOption);
            string queryGetNextOrder = "";
            // The POSTE and OPTION branches differ only in the key column, IDPoste or IDOption.
            // UNION merges the MAT and MO orders, so the single highest value across both tables
            // comes first.
            if (myTable == "POSTE")
            {
                queryGetNextOrder = "SELECT DEVIS_" + myTable + "_PREST_MAT.PrestationOrdre as poo " +
                " FROM " +
                " DEVIS_" + myTable + "_PREST_MAT " +
                " WHERE DEVIS_" + myTable + "_PREST_MAT.IDPoste='" + safeID + "' " +
                " UNION " +
                "SELECT DEVIS_" + myTable + "_PREST_MO.PrestationOrdre as poo " +
                " FROM " +
                " DEVIS_" + myTable + "_PREST_MO " +
                " WHERE DEVIS_" + myTable + "_PREST_MO.IDPoste='" + safeID + "'" +
                " ORDER BY poo DESC LIMIT 1";
            }
            else if (myTable == "OPTION")
            {
                queryGetNextOrder = "SELECT DEVIS_" + myTable + "_PREST_MAT.PrestationOrdre as poo " +
                " FROM " +
                " DEVIS_" + myTable + "_PREST_MAT " +
                " WHERE DEVIS_" + myTable + "_PREST_MAT.IDOption='" + safeID + "' " +
                " UNION " +
                "SELECT DEVIS_" + myTable + "_PREST_MO.PrestationOrdre as poo " +
                " FROM " +
                " DEVIS_" + myTable + "_PREST_MO " +
                " WHERE DEVIS_" + myTable + "_PREST_MO.IDOption='" + safeID + "'" +
                " ORDER BY poo DESC LIMIT 1";
            }

            string resNext = SQLQuery.FnExecSelectQuery(queryGetNextOrder);

            // An empty result means there is no prestation yet and returns 0, as does a lost
            // connection. Otherwise the separators are stripped and one is added, so a highest
            // order of 4 gives 5.
            if (resNext != "" && !resNext.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return int.Parse(resNext.Replace("|", "").Replace(";", "")) + 1;
            }
            return 0;
        }

        public static string getPrestMat(string s)
        {
            // Each underscore in the LIKE pattern matches exactly one character, so the label must
            // have at least two characters before and after the term; an empty search adds no
            // filter. Only active materials whose reference starts with MC or MF are listed.
            if (s != "") s = " AND ( MATERIAUX.Libelle LIKE '%__" + escapeSqlValue(s) + "%__'     )";
            string queryMAT = "SELECT MATERIAUX.ID as IdMat, Reference, TYPE_MATERIAUX.Type, MATERIAUX.Libelle, PrixAchat, PCMarge, TYPE_UNITE_MATERIAUX.Libelle as TypeUnite " +
            " FROM MATERIAUX LEFT OUTER JOIN TYPE_UNITE_MATERIAUX ON MATERIAUX.IDTypeUnite=TYPE_UNITE_MATERIAUX.ID " +
            " LEFT OUTER JOIN TYPE_MATERIAUX ON MATERIAUX.IDTypeMateriaux=TYPE_MATERIAUX.ID " +
            " WHERE MATERIAUX.Active='1' " +
            " AND ( Reference LIKE 'MC%' OR Reference LIKE 'MF%' )" + s +
            " ORDER BY MATERIAUX.Reference;";

            string myXMLMat = SQLQuery.FnExecSelectQueryXML(queryMAT);
            return myXMLMat;
        }

        public static string getPrestMO(string s)
        {
            // Uses the same filter shape as getPrestMat, applied to labour labels. All active
            // labour entries are listed, with no reference prefix restriction.
            if (s != "") s = " AND ( MAINOEUVRE.Libelle LIKE '%__" + escapeSqlValue(s) + "%__'     )";
            string queryMO = "SELECT MAINOEUVRE.ID as IdMO, MAINOEUVRE.Reference, MAINOEUVRE.Libelle, TYPE_UNITE_MAINOEUVRE.Libelle as TypeUnite, MAINOEUVRE.PrixUnitaire " +
            " FROM MAINOEUVRE LEFT OUTER JOIN TYPE_UNITE_MAINOEUVRE ON MAINOEUVRE.IDTypeUnite = TYPE_UNITE_MAINOEUVRE.ID" +
            " WHERE MAINOEUVRE.Active='1' " + s + "  ORDER BY MAINOEUVRE.Reference; ";

            string myXMLMO = SQLQuery.FnExecSelectQueryXML(queryMO);
            return myXMLMO;
        }

        public static string getPrestLOC(string s)
        {
            // Rental materials are the active ones whose reference starts with ML. Unlike
            // getPrestMat, no unit column is selected, although the unit table is still joined.
            if (s != "") s = " AND ( MATERIAUX.Libelle LIKE '%__" + escapeSqlValue(s) + "%__'    )";
            string queryMATLOC = "SELECT MATERIAUX.ID as IdMat, Reference, TYPE_MATERIAUX.Type, MATERIAUX.Libelle, PrixAchat, PCMarge " +
            " FROM MATERIAUX LEFT OUTER JOIN TYPE_UNITE_MATERIAUX ON MATERIAUX.IDTypeUnite=TYPE_UNITE_MATERIAUX.ID " +
            " LEFT OUTER JOIN TYPE_MATERIAUX ON MATERIAUX.IDTypeMateriaux=TYPE_MATERIAUX.ID " +
            " WHERE MATERIAUX.Active='1' AND Reference LIKE 'ML%' " + s +
            " ORDER BY MATERIAUX.Reference;";

            string myXMLMatLoc = SQLQuery.FnExecSelectQueryXML(queryMATLOC);
            return myXMLMatLoc;
        }

        public static bool getAndUpdatePrestPosition(string DBIDPoste, string prestOrder, string typeMO_MAT, string myTable, string IDPrest, string direction)
        {
            // Both checks guard the table names built below. A failed check, or a direction other
            // than UP or DOWN, returns false before any query runs.
            if (myTable != "OPTION" && myTable != "POSTE") { return false; }
            if (typeMO_MAT != "MO" && typeMO_MAT != "MAT") { return false; }

            string orderBy = "";

            // direction is overwritten with the comparison operator, which later decides which
            // neighbour is nearer. UP searches lower orders in descending order, so LIMIT 1 gives
            // the closest line below; DOWN does the reverse.
            if (direction == "UP")
            {
                direction = " < ";
                orderBy = "DESC";
            }
            else if (direction == "DOWN")
            {
                direction = " > ";
                orderBy = "ASC";
            }
            else { return false; }

            string resMAT = "";
            string resMO = "";

            // The key column is ID followed by myTable, giving IDPOSTE or IDOPTION. Each result is
            // split on | into the row ID and its PrestationOrdre.
            string queryMAT = "SELECT DEVIS_" + myTable + "_PREST_MAT.ID, DEVIS_" + myTable + "_PREST_MAT.PrestationOrdre " +
            " FROM DEVIS_" + myTable + "_PREST_MAT " +
            " WHERE DEVIS_" + myTable + "_PREST_MAT.ID" + myTable + "='" + escapeSqlValue(DBIDPoste) + "' " +
            " AND DEVIS_" + myTable + "_PREST_MAT.PrestationOrdre " + direction + " '" + escapeSqlValue(prestOrder) + "' " +
            " ORDER BY DEVIS_" + myTable + "_PREST_MAT.PrestationOrdre " + orderBy + " LIMIT 1 ;";
            resMAT = SQLQuery.FnExecSelectQuery(queryMAT);

            string queryMO = "SELECT DEVIS_" + myTable + "_PREST_MO.ID, DEVIS_" + myTable + "_PREST_MO.PrestationOrdre " +
            " FROM DEVIS_" + myTable + "_PREST_MO" +
            " WHERE DEVIS_" + myTable + "_PREST_MO.ID" + myTable + "='" + escapeSqlValue(DBIDPoste) + "' " +
            " AND DEVIS_" + myTable + "_PREST_MO.PrestationOrdre " + direction + " '" + escapeSqlValue(prestOrder) + "' " +
            " ORDER BY DEVIS_" + myTable + "_PREST_MO.PrestationOrdre  " + orderBy + " LIMIT 1 ;";
            resMO = SQLQuery.FnExecSelectQuery(queryMO);

            // No neighbour in either table means the line is already first or last, so the move
            // reports false without changing anything.
            if ((resMAT == "" && resMO == "") || (resMAT.Contains("ERROR WARNING CONNECTION LOST")) || (resMO.Contains("ERROR WARNING CONNECTION LOST"))) return false;

            // When both tables offer a candidate, the nearer one wins. Moving up from 5 with MAT
            // at 3 and MO at 4 picks MO, which gets order 5 while the moved line gets 4.
            if ((resMAT != "") && (resMO != ""))
            {
                int resOrderMAT = int.Parse(resMAT.Split('|')[1]);
                int resOrderMO = int.Parse(resMO.Split('|')[1]);

                if (direction == " < ")
                {
                    if (resOrderMAT > resOrderMO)
                    {
                        if (!setPrestOrderForPREST(resMAT.Split('|')[0], prestOrder, myTable, "MAT")) { return false; }
                        if (!setPrestOrderForPREST(IDPrest, resMAT.Split('|')[1], myTable, typeMO_MAT)) { return false; }
                    }
                    else
                    {
                        if (!setPrestOrderForPREST(resMO.Split('|')[0], prestOrder, myTable, "MO")) { return false; }
                        if (!setPrestOrderForPREST(IDPrest, resMO.Split('|')[1], myTable, typeMO_MAT)) { return false; }
                    }
                }
                else
                {
                    if (resOrderMAT < resOrderMO)
                    {
                        if (!setPrestOrderForPREST(resMAT.Split('|')[0], prestOrder, myTable, "MAT")) { return false; }
                        if (!setPrestOrderForPREST(IDPrest, resMAT.Split('|')[1], myTable, typeMO_MAT)) { return false; }
                    }
                    else
                    {
                        if (!setPrestOrderForPREST(resMO.Split('|')[0], prestOrder, myTable, "MO")) { return false; }
                        if (!setPrestOrderForPREST(IDPrest, resMO.Split('|')[1], myTable, typeMO_MAT)) { return false; }
                    }
                }
                return true;
            }
            // Reached only when exactly one table returned a neighbour, so at most one of these
            // two swaps runs. The neighbour gets the old order first, then the moved line gets the
            // neighbour's order; the method returns false at the first failed update.
            if (resMAT != "")
            {
                if (!setPrestOrderForPREST(resMAT.Split('|')[0], prestOrder, myTable, "MAT")) { return false; }
                if (!setPrestOrderForPREST(IDPrest, resMAT.Split('|')[1], myTable, typeMO_MAT)) { return false; }
            }
            if (resMO != "")
            {
                if (!setPrestOrderForPREST(resMO.Split('|')[0], prestOrder, myTable, "MO")) { return false; }
                if (!setPrestOrderForPREST(IDPrest, resMO.Split('|')[1], myTable, typeMO_MAT)) { return false; }
            }
            return true;
        }

        /// <summary>
        /// Writes one PrestationOrdre value. The table name is built directly from myTable and
        /// typeMO_MAT, which getAndUpdatePrestPosition has already limited to POSTE or OPTION and
        /// MAT or MO. The result is whatever FnExecUpdateQuery reports.
        /// </summary>
        public static bool setPrestOrderForPREST(string DBIDPrest, string newOrder, string myTable, string typeMO_MAT)
        {
            string queryMakeSwap = "UPDATE  `DEVIS_" + myTable + "_PREST_" + typeMO_MAT + "` " +
            " SET `PrestationOrdre` = '" + escapeSqlValue(newOrder) + "' WHERE `DEVIS_" + myTable + "_PREST_" + typeMO_MAT + "`.`ID` = '" + escapeSqlValue(DBIDPrest) + "' ; ";
            return SQLQuery.FnExecUpdateQuery(queryMakeSwap);
        }
    }
}
