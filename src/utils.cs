/*
 * Copies quote data into per-invoice records. For every quote that has at least one FACTURE row,
 * the code walks the quote's postes, each poste's material or labour prestations, and each invoice
 * line attached to a prestation. For each invoice line it finds or creates the DEVIS_POSTE_FACTURE
 * row for that pair of poste and invoice, links the line to it, and copies descriptive and pricing
 * fields from the prestation and its catalogue entry. upgradeDBMAT and upgradeDBMO run the same
 * walk over the material and labour tables and share DEVIS_POSTE_FACTURE, so whichever runs second
 * reuses the poste-invoice rows the first one created. All database access goes through SQLQuery,
 * whose select results arrive as one string that the loops split on ';'.
 */
using System;
using System.Linq;


namespace ValvoTo
{
    /// <summary>
    /// Holds only static routines with no fields, so nothing is kept between calls. Every value is
    /// read from the database and written back to it.
    /// </summary>
    public static class utils
    {

        /// <summary>
        /// Handles material invoice lines through four nested loops: quote, then poste, then
        /// DEVIS_POSTE_PREST_MAT row, then DEVIS_POSTE_PREST_MAT_FACTURE row. Every write is keyed
        /// on one invoice-line ID, so running the method again rewrites the same values and reuses
        /// the existing DEVIS_POSTE_FACTURE rows instead of inserting new ones.
        /// </summary>
        public static void upgradeDBMAT()
        {
            // Local switch for the trace output below. It is false here, so this pass prints
            // nothing, unlike upgradeDBMO, which always prints.
            bool DEBUG = false;

            string query = "SELECT DEVIS.ID FROM DEVIS";
            // Pipe characters are removed before counting and splitting, so only ';' separates the
            // IDs in the string that is parsed.
            string retour = SQLQuery.FnExecSelectQuery(query).Replace("|", "");
            string separ = ";";
            // The number of IDs is the number of ';' characters. For "3;7;", the length 4 minus
            // the length 2 without separators, divided by 1, gives 2. Each ID must be followed by
            // a ';', and the empty piece after the last one is never indexed.
            int cpt1 = (retour.Length - retour.Replace(separ, "").Length) / separ.Length;
            for (int i1 = 0; i1 < cpt1; i1++)
            {
                // Split is redone on each pass, but it yields the same array every time, so index
                // i1 picks the i1-th quote ID.
                String IDDevis = retour.Split(';')[i1];
                if (DEBUG) Console.WriteLine("-----DEVIS:" + IDDevis);

                // on check si le devis à déjà des factures attachés à lui
                query = "select count(*) from FACTURE where FACTURE.IDDevis ='" + IDDevis + "';";
                if (SQLQuery.FnExecSelectCount(query) > 0)
                {

                    query = "select DEVIS_POSTE.ID FROM DEVIS_POSTE WHERE DEVIS_POSTE.IDDevis='" + IDDevis + "' ;";
                    string retour2 = SQLQuery.FnExecSelectQuery(query).Replace("|", "");
                    // Uses the same separator count as above. An empty result gives 0, and then
                    // the loop body never runs for this poste list.
                    int cpt2 = (retour2.Length - retour2.Replace(separ, "").Length) / separ.Length;
                    for (int i2 = 0; i2 < cpt2; i2++)
                    {
                        String IDPoste = retour2.Split(';')[i2];
                        if (DEBUG) Console.WriteLine("----------POSTE:" + IDPoste);

                        query = "select DEVIS_POSTE_PREST_MAT.ID FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.IDPoste = '" + IDPoste + "'; ";
                        string retour3 = SQLQuery.FnExecSelectQuery(query).Replace("|", "");
                        int cpt3 = (retour3.Length - retour3.Replace(separ, "").Length) / separ.Length;
                        for (int i3 = 0; i3 < cpt3; i3++)
                        {
                            String IDPrestMat = retour3.Split(';')[i3];
                            if (DEBUG) Console.WriteLine("----------PREST_MAT:" + IDPrestMat);

                            // Invoice lines point back to their prestation through IDPrestation. A
                            // prestation can have several such lines, and each one is handled on
                            // its own in the loop below.
                            query = "select DEVIS_POSTE_PREST_MAT_FACTURE.ID FROM DEVIS_POSTE_PREST_MAT_FACTURE WHERE DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation='" + IDPrestMat + "'; ";
                            string retour4 = SQLQuery.FnExecSelectQuery(query).Replace("|", "");
                            int cpt4 = (retour4.Length - retour4.Replace(separ, "").Length) / separ.Length;
                            for (int i4 = 0; i4 < cpt4; i4++)
                            {
                                String IDPrestMatFacture = retour4.Split(';')[i4];
                                if (DEBUG) Console.WriteLine("----------PREST_MAT_FACT:" + IDPrestMatFacture);

                                query = "SELECT IDFacture FROM DEVIS_POSTE_PREST_MAT_FACTURE WHERE DEVIS_POSTE_PREST_MAT_FACTURE.ID = '" + IDPrestMatFacture + "';";

                                // The invoice comes from the invoice line itself, not from the
                                // FACTURE check above. Each line is therefore grouped under its
                                // own invoice's DEVIS_POSTE_FACTURE row.
                                String DBIDFacture = SQLQuery.FnExecSelectIDQuery(query);
                                if (DEBUG) Console.WriteLine("-------------DBIDFACTURE:" + DBIDFacture);
                                int DBIDPosteFacture = 0;
                                // The pair of poste and invoice identifies one DEVIS_POSTE_FACTURE
                                // row. This count decides between creating that row and reusing
                                // it.
                                query = "SELECT COUNT(*) FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + IDPoste + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                                int countposte = SQLQuery.FnExecSelectCount(query);

                                // si le poste n'est pas encore existant dans le nouveau format - on le cree
                                if (countposte == 0)
                                {
                                    // INSERT ... SELECT copies the poste's label, descriptions and
                                    // display flag into a new row and returns its generated ID.
                                    // IDFacture is not among the copied columns.
                                    query = "INSERT INTO `DEVIS_POSTE_FACTURE` (`IDDevisPoste`, `Libelle`, `Description`, `DescriptionDevis`, `DescriptionFacture`, `ShowDescriptionFacture`) SELECT DEVIS_POSTE.ID, DEVIS_POSTE.Libelle, DEVIS_POSTE.Description, DEVIS_POSTE.DescriptionDevis, DEVIS_POSTE.DescriptionFacture, DEVIS_POSTE.ShowDescriptionFacture FROM DEVIS_POSTE WHERE DEVIS_POSTE.ID='" + IDPoste + "' ;";
                                    DBIDPosteFacture = SQLQuery.FnExecInsertQueryREturnID(query);

                                    // IDFacture must be set before the next invoice line of the
                                    // same poste and invoice is checked. Otherwise the count there
                                    // would still be 0, and a second row would be inserted.
                                    query = "UPDATE `DEVIS_POSTE_FACTURE` SET `IDFacture` = '" + DBIDFacture + "' WHERE `DEVIS_POSTE_FACTURE`.`ID` = '" + DBIDPosteFacture + "';";
                                    SQLQuery.FnExecUpdateQuery(query);
                                }
                                else
                                {   // si le poste est deja existant - on recupère son ID
                                    query = "SELECT ID FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + IDPoste + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                                    // Int32.Parse throws if the returned text is not a whole
                                    // number, and that stops the whole migration at this point.
                                    DBIDPosteFacture = Int32.Parse(SQLQuery.FnExecSelectIDQuery(query));
                                }
                                if (DEBUG) Console.WriteLine("-------------DBIDPosteFacture:" + DBIDPosteFacture);
                                // De retour avec les ID

                                // on set 
                                if (DBIDPosteFacture != 0)
                                {
                                    // This block runs only for a nonzero DBIDPosteFacture. A value
                                    // of 0 leaves the invoice line unlinked and unfilled. The
                                    // first step ties the line to its poste-invoice row.
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET `IDPosteFacture` = '" + DBIDPosteFacture + "' WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);

                                    // on va remplir les infos des MAT
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET `LibMat` =(SELECT Libelle FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    // This update and the following ones each copy one catalogue
                                    // field, using a scalar subquery that joins MATERIAUX to the
                                    // prestation. When no material matches, the subquery yields
                                    // NULL, and the column is set to NULL.
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET `Marque` =(SELECT Marque FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET `Description` =(SELECT Description FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET `Code` =(SELECT Code FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET `ReferenceFournisseur` =(SELECT ReferenceFournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET `Fournisseur` =(SELECT Fournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                    // The unit label needs a third table: TYPE_UNITE_MATERIAUX is
                                    // reached through MATERIAUX.IDTypeUnite.
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET `LibelleUnite` =(SELECT TYPE_UNITE_MATERIAUX.Libelle FROM TYPE_UNITE_MATERIAUX, MATERIAUX,DEVIS_POSTE_PREST_MAT WHERE TYPE_UNITE_MATERIAUX.ID= MATERIAUX.IDTypeUnite AND MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);

                                    // on recupère les infos de la prestation
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET `Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' )   WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    // Nombre, Reduction, PrixVente and TVA are copied from the
                                    // quote prestation as it stands now, overwriting whatever the
                                    // invoice line held before.
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE`    SET `Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE`  SET `PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE`  SET `TVA` =(SELECT TVA FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID='" + IDPrestMat + "' ) WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`ID` = '" + IDPrestMatFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                }

                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same walk as upgradeDBMAT over DEVIS_POSTE_PREST_MO and
        /// DEVIS_POSTE_PREST_MO_FACTURE, with labour data taken from MAINOEUVRE through IDMO. Only
        /// LibMO and LibelleUnite come from the catalogue here. Poste-invoice rows are matched on
        /// the same pair as in the material pass, so labour lines can attach to rows that
        /// upgradeDBMAT already created.
        /// </summary>
        public static void upgradeDBMO()
        {


            string query = "SELECT DEVIS.ID FROM DEVIS";
            string retour = SQLQuery.FnExecSelectQuery(query).Replace("|", "");
            string separ = ";";
            int cpt1 = (retour.Length - retour.Replace(separ, "").Length) / separ.Length;
            for (int i1 = 0; i1 < cpt1; i1++)
            {
                String IDDevis = retour.Split(';')[i1];
                // Trace output is unconditional in this pass. It prints one line per quote, poste,
                // prestation and invoice line, plus the two IDs found for each invoice line.
                Console.WriteLine("-----DEVIS:" + IDDevis);

                // on check si le devis à déjà des factures attachés à lui
                query = "select count(*) from FACTURE where FACTURE.IDDevis ='" + IDDevis + "';";
                if (SQLQuery.FnExecSelectCount(query) > 0)
                {

                    query = "select DEVIS_POSTE.ID FROM DEVIS_POSTE WHERE DEVIS_POSTE.IDDevis='" + IDDevis + "' ;";
                    string retour2 = SQLQuery.FnExecSelectQuery(query).Replace("|", "");
                    // Uses the same separator count as the other loops. Each ID needs a trailing
                    // ';', and an empty result skips the poste.
                    int cpt2 = (retour2.Length - retour2.Replace(separ, "").Length) / separ.Length;
                    for (int i2 = 0; i2 < cpt2; i2++)
                    {
                        String IDPoste = retour2.Split(';')[i2];
                        Console.WriteLine("----------POSTE:" + IDPoste);

                        query = "select DEVIS_POSTE_PREST_MO.ID FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.IDPoste = '" + IDPoste + "'; ";
                        string retour3 = SQLQuery.FnExecSelectQuery(query).Replace("|", "");
                        int cpt3 = (retour3.Length - retour3.Replace(separ, "").Length) / separ.Length;
                        for (int i3 = 0; i3 < cpt3; i3++)
                        {
                            String IDPrestMO = retour3.Split(';')[i3];
                            Console.WriteLine("----------PREST_MO:" + IDPrestMO);

                            query = "select DEVIS_POSTE_PREST_MO_FACTURE.ID FROM DEVIS_POSTE_PREST_MO_FACTURE WHERE DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation='" + IDPrestMO + "'; ";
                            string retour4 = SQLQuery.FnExecSelectQuery(query).Replace("|", "");
                            int cpt4 = (retour4.Length - retour4.Replace(separ, "").Length) / separ.Length;
                            for (int i4 = 0; i4 < cpt4; i4++)
                            {
                                String IDPrestMOFacture = retour4.Split(';')[i4];
                                Console.WriteLine("----------PREST_MO_FACT:" + IDPrestMOFacture);

                                query = "SELECT IDFacture FROM DEVIS_POSTE_PREST_MO_FACTURE WHERE DEVIS_POSTE_PREST_MO_FACTURE.ID = '" + IDPrestMOFacture + "';";

                                // As in the material pass, IDFacture is read from the labour
                                // invoice line itself, so lines of one poste billed on different
                                // invoices end up under different poste-invoice rows.
                                String DBIDFacture = SQLQuery.FnExecSelectIDQuery(query);
                                Console.WriteLine("-------------DBIDFACTURE:" + DBIDFacture);
                                int DBIDPosteFacture = 0;
                                query = "SELECT COUNT(*) FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + IDPoste + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                                int countposte = SQLQuery.FnExecSelectCount(query);

                                // si le poste n'est pas encore existant dans le nouveau format - on le cree
                                if (countposte == 0)
                                {
                                    // The same columns are copied as in the material pass, so a
                                    // poste-invoice row has identical content whichever pass
                                    // creates it.
                                    query = "INSERT INTO `DEVIS_POSTE_FACTURE` (`IDDevisPoste`, `Libelle`, `Description`, `DescriptionDevis`, `DescriptionFacture`, `ShowDescriptionFacture`) SELECT DEVIS_POSTE.ID, DEVIS_POSTE.Libelle, DEVIS_POSTE.Description, DEVIS_POSTE.DescriptionDevis, DEVIS_POSTE.DescriptionFacture, DEVIS_POSTE.ShowDescriptionFacture FROM DEVIS_POSTE WHERE DEVIS_POSTE.ID='" + IDPoste + "' ;";
                                    DBIDPosteFacture = SQLQuery.FnExecInsertQueryREturnID(query);

                                    // Setting IDFacture right away keeps the count query above
                                    // able to find this row for the next labour line of the same
                                    // poste and invoice.
                                    query = "UPDATE `DEVIS_POSTE_FACTURE` SET `IDFacture` = '" + DBIDFacture + "' WHERE `DEVIS_POSTE_FACTURE`.`ID` = '" + DBIDPosteFacture + "';";
                                    SQLQuery.FnExecUpdateQuery(query);
                                }
                                else
                                {   // si le poste est deja existant - on recupère son ID
                                    query = "SELECT ID FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + IDPoste + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                                    // As above, a result that is not numeric makes Int32.Parse
                                    // throw, which ends the run.
                                    DBIDPosteFacture = Int32.Parse(SQLQuery.FnExecSelectIDQuery(query));
                                }
                                Console.WriteLine("-------------DBIDPosteFacture:" + DBIDPosteFacture);
                                // De retour avec les ID

                                // on set 
                                if (DBIDPosteFacture != 0)
                                {
                                    // A nonzero ID is required. Otherwise the labour invoice line
                                    // is neither linked nor refilled.
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE` SET `IDPosteFacture` = '" + DBIDPosteFacture + "' WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`ID` = '" + IDPrestMOFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);

                                    // on va remplir les infos des MO
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE` SET `LibMO` =(SELECT Libelle FROM MAINOEUVRE, DEVIS_POSTE_PREST_MO WHERE MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO AND DEVIS_POSTE_PREST_MO.ID='" + IDPrestMO + "' ) WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`ID` = '" + IDPrestMOFacture + "'  ;";
                                    // LibMO takes MAINOEUVRE.Libelle through the prestation's
                                    // IDMO. With no matching labour entry, the scalar subquery
                                    // gives NULL.
                                    SQLQuery.FnExecUpdateQuery(query);
                                    // The unit label is reached through MAINOEUVRE.IDTypeUnite
                                    // into TYPE_UNITE_MAINOEUVRE.
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE` SET `LibelleUnite` =(SELECT TYPE_UNITE_MAINOEUVRE.Libelle FROM TYPE_UNITE_MAINOEUVRE, MAINOEUVRE,DEVIS_POSTE_PREST_MO WHERE TYPE_UNITE_MAINOEUVRE.ID= MAINOEUVRE.IDTypeUnite AND MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO AND DEVIS_POSTE_PREST_MO.ID='" + IDPrestMO + "' ) WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`ID` = '" + IDPrestMOFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);

                                    // on recupère les infos de la prestation
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE` SET `Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID='" + IDPrestMO + "' )   WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`ID` = '" + IDPrestMOFacture + "'  ;";
                                    // Nombre, Reduction, PrixVente and TVA are overwritten with
                                    // the quote prestation's current values, one UPDATE per
                                    // column.
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE`    SET `Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID='" + IDPrestMO + "' ) WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`ID` = '" + IDPrestMOFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE`  SET `PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID='" + IDPrestMO + "' ) WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`ID` = '" + IDPrestMOFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                    query = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE`  SET `TVA` =(SELECT TVA FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID='" + IDPrestMO + "' ) WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`ID` = '" + IDPrestMOFacture + "'  ;";
                                    SQLQuery.FnExecUpdateQuery(query);
                                }

                            }

                        }
                    }
                }
            }
        }

    }
}
