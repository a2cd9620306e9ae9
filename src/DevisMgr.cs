/*
 * Reads and updates quote records in the DEVIS table and its child tables. It builds SQL text and
 * hands it to SQLQuery, which returns either a success flag or a result string. Every DBIDDevis
 * argument passes through EscapeSql before it is placed inside single quotes. Single-value readers
 * strip '|' and ';' from the result, and numeric readers also turn '.' into ',' before
 * decimal.Parse. Many readers turn an empty result, or one containing ERROR WARNING CONNECTION
 * LOST, into 0 or "". Amounts are either read from stored DEVIS columns or recomputed from the
 * lines in DEVIS_POSTE_PREST_MO and DEVIS_POSTE_PREST_MAT.
 */
using System;
using System.Linq;

namespace ValvoTo
{
    public static class DevisMgr
    {

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal. Backslashes are doubled first, then
        /// each single quote becomes two, so O'Brien\x becomes O''Brien\\x and the quote cannot
        /// close the literal. Null is passed through, and concatenating null in C# adds nothing, so
        /// a null ID produces WHERE ID = ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Sets EtatDevis to '2' for the given quote and returns SQLQuery's success flag unchanged.
        /// </summary>
        public static bool setDevisTravauxTermines(string DBIDDevis)
        {
            bool b = SQLQuery.FnExecUpdateQuery( "UPDATE `DEVIS` SET `EtatDevis` = '2' WHERE `DEVIS`.`ID` = '"+EscapeSql(DBIDDevis)+"' ; ");

            return b;
        }

        public static string getListPostesAndNamePerDevisOrder(string DBIDDevis) 
        {
            // Merges a quote's poste rows and option rows into one list, tagging each with the
            // literal 'POSTE' or 'OPTION' under matching aliases so the UNION columns line up.
            // ORDER BY PosteOptionOrdre applies to the combined set, so postes and options
            // interleave by their shared order value. Because the tag differs between the
            // branches, UNION's duplicate removal never merges a poste with an option.
            string qs = "SELECT ID as IdPosteOption, Libelle, 'POSTE' as typePoste, Description , PosteOptionOrdre FROM `DEVIS_POSTE` WHERE DEVIS_POSTE.IDDevis = '"+EscapeSql(DBIDDevis)+"'  UNION SELECT ID as IdPosteOption, Libelle , 'OPTION' as typePoste, Description, PosteOptionOrdre  FROM `DEVIS_OPTION` WHERE DEVIS_OPTION.IDDevis = '" + EscapeSql(DBIDDevis) + "' ORDER BY PosteOptionOrdre ; ";
            string s = SQLQuery.FnExecSelectQueryXML(qs);
            return s;
        }

        public static bool hasAcompte(string DBIDDevis) 
        {
            string qs = "SELECT DEVIS.FactureAcompte FROM DEVIS WHERE DEVIS.ID = '"+EscapeSql(DBIDDevis)+"'";
            // Removing the separators lets a single stored value be compared as plain text.
            // Anything other than exactly "1", including an empty result or error text, returns
            // false.
            string s = SQLQuery.FnExecSelectQuery(qs).Replace(";","").Replace("|","");

            if (s == "1")
            {
                return true;
            }
            else 
            {
                return false;
            }
        }
        public static string getDevisNumeroForID(string DBIDDevis) 
        {
            string qs = "SELECT  DEVIS.NumeroDevis FROM DEVIS WHERE DEVIS.ID = '" + EscapeSql(DBIDDevis) + "'  ;";
            string s = SQLQuery.FnExecSelectQuery(qs);
            // Returns the quote number with every '|' and ';' removed. There is no empty or error
            // check here, so failure text reaches the caller.
            return s.Replace("|", "").Replace(";", "");
        }

     
        public static string getDevisMontantPerQuarter()
        {
            // LIKE 'D%__' keeps only numbers that start with D and are at least three characters
            // long, since each underscore must match one character. Rows are grouped and sorted by
            // year, then by quarter of DateDebutValidite, so totals are listed chronologically,
            // e.g. 2023 Q4 before 2024 Q1.
            string req = "SELECT SUM(MontantHTVA), YEAR(DateDebutValidite), QUARTER(DateDebutValidite) FROM DEVIS WHERE  DEVIS.NumeroDevis LIKE 'D%__'  GROUP BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite) ORDER BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite); ";

            string res = SQLQuery.FnExecSelectQuery(req);
            // An empty string, or one containing ERROR WARNING CONNECTION LOST, becomes "", so
            // callers test one value for no data. The statistics methods below repeat the same
            // guard.
            if (res != "" && !res.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return res;
            }
            return "";
        }
        public static string getDevisMontantPerYear()
        {
            // Uses the same filter and sum as the quarterly total, but grouped and ordered by year
            // only.
            string req = "SELECT SUM(MontantHTVA), YEAR(DateDebutValidite) FROM DEVIS WHERE  DEVIS.NumeroDevis LIKE 'D%__'  GROUP BY YEAR(DateDebutValidite)  ORDER BY YEAR(DateDebutValidite) ; ";

            string res = SQLQuery.FnExecSelectQuery(req);
            if (res != "" && !res.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return res;
            }
            return "";
        }


        public static string getCountDevisAcceptedPerQuarter()
        {
            // Counts only quotes with ACCEPTE = '1'. Paired with getCountDevisTotaPerQuarter, it
            // gives accepted and total counts over the same quarter grouping.
            string req = "SELECT COUNT(ID), YEAR(DateDebutValidite), QUARTER(DateDebutValidite) FROM DEVIS WHERE DEVIS.ACCEPTE='1'AND  DEVIS.NumeroDevis LIKE 'D%__'  GROUP BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite) ORDER BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite); ";

            string res = SQLQuery.FnExecSelectQuery(req);
            if (res != "" && !res.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return res;
            }
            return "";
        }
        public static string getSUMDevisAcceptedPerQuarter()
        {
            // Sums MontantHTVA for accepted D-numbered quotes per quarter.
            string req = "SELECT SUM(MontantHTVA), YEAR(DateDebutValidite), QUARTER(DateDebutValidite) FROM DEVIS WHERE DEVIS.ACCEPTE='1'AND  DEVIS.NumeroDevis LIKE 'D%__'  GROUP BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite) ORDER BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite); ";

            string res = SQLQuery.FnExecSelectQuery(req);
            if (res != "" && !res.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return res;
            }
            return "";
        }


        public static string getCountDevisTotaPerQuarter()
        {
            // Counts all D-numbered quotes per quarter, whether accepted or not.
            string req = "SELECT COUNT(ID), YEAR(DateDebutValidite), QUARTER(DateDebutValidite) FROM DEVIS  WHERE DEVIS.NumeroDevis LIKE 'D%__'  GROUP BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite) ORDER BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite); ";

            string res = SQLQuery.FnExecSelectQuery(req);
            if (res != "" && !res.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return res;
            }
            return "";
        }
        public static string getSUMDevisTotalPerQuarter()
        {
            // Sums MontantHTVA for all D-numbered quotes per quarter. With
            // getSUMDevisAcceptedPerQuarter, this gives the accepted share of the amount.
            string req = "SELECT SUM(MontantHTVA), YEAR(DateDebutValidite), QUARTER(DateDebutValidite) FROM DEVIS  WHERE DEVIS.NumeroDevis LIKE 'D%__'  GROUP BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite) ORDER BY YEAR(DateDebutValidite),QUARTER(DateDebutValidite); ";

            string res = SQLQuery.FnExecSelectQuery(req);
            if (res != "" && !res.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return res;
            }
            return "";
        }



        public static string getCountDevisWithFastReducAndFastAccepted()
        {
            // Counts quotes with CanHaveReducFastAccepted = '1' whose isReducFastAcceptedValid is
            // '1'. Unlike the statistics above, it has no NumeroDevis filter.
            string req = "SELECT COUNT(*), YEAR(DateDebutValidite), QUARTER(DateDebutValidite) FROM DEVIS WHERE DEVIS.isReducFastAcceptedValid='1' AND DEVIS.CanHaveReducFastAccepted='1'";

            string res = SQLQuery.FnExecSelectQuery(req);
            if (res != "" && !res.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return res;
            }
            return "";
        }


        public static string getCountDevisWithFastReducAndNotFastAccepted()
        {
            // Mirrors the count above, but counts eligible quotes whose isReducFastAcceptedValid
            // is '0'.
            string req = "SELECT COUNT(*), YEAR(DateDebutValidite), QUARTER(DateDebutValidite) FROM DEVIS WHERE DEVIS.isReducFastAcceptedValid='0' AND DEVIS.CanHaveReducFastAccepted='1'";

            string res = SQLQuery.FnExecSelectQuery(req);
            if (res != "" && !res.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return res;
            }
            return "";
        }





        public static string getDevisDescription(string DBIDDevis) 
        {
            // The comma-separated FROM list with ID equalities acts as an inner join. A quote with
            // no matching CLIENT or ADRESSE_CHANTIER row therefore yields no row. The raw result
            // is returned with fields in SELECT order.
            string qs = "SELECT CLIENT.NOM, ADRESSE_CHANTIER.AdrChantRue, ADRESSE_CHANTIER.AdrChantNo, ADRESSE_CHANTIER.AdrChantCP, ADRESSE_CHANTIER.AdrChantLocalite FROM DEVIS, CLIENT, ADRESSE_CHANTIER WHERE DEVIS.ID = '"+EscapeSql(DBIDDevis)+"' AND ADRESSE_CHANTIER.ID = DEVIS.IDAddresseChantier AND CLIENT.ID = DEVIS.IDClient  ;";

            string s = SQLQuery.FnExecSelectQuery(qs);
            return s;
        }
        public static string getDevisDescriptionWithNumero(string DBIDDevis)
        {
            // Uses the same join as getDevisDescription with NumeroDevis as the second field, so
            // every address field sits one position later than in that method.
            string qs = "SELECT  CLIENT.NOM, DEVIS.NumeroDevis, ADRESSE_CHANTIER.AdrChantRue, ADRESSE_CHANTIER.AdrChantNo, ADRESSE_CHANTIER.AdrChantCP, ADRESSE_CHANTIER.AdrChantLocalite FROM DEVIS, CLIENT, ADRESSE_CHANTIER WHERE DEVIS.ID = '" + EscapeSql(DBIDDevis) + "' AND ADRESSE_CHANTIER.ID = DEVIS.IDAddresseChantier AND CLIENT.ID = DEVIS.IDClient  ;";

            string s = SQLQuery.FnExecSelectQuery(qs);
            return s;
        }
        public static bool setDevisAccepted(string DBIDDevis) 
        {
            // One UPDATE sets Accepte to '1', DateAcceptation to today as yyyy-MM-dd, and
            // EtatDevis to '4'.
            bool b = SQLQuery.FnExecUpdateQuery("UPDATE `DEVIS` SET `Accepte` = '1' , `DateAcceptation` = '"+(DateTime.Today.ToString("yyyy-MM-dd"))+"' , `EtatDevis` = '4'   WHERE `DEVIS`.`ID` = '"+EscapeSql(DBIDDevis)+"' ;");

            return b;
        }

        public static bool isDevisAccepted(string DBIDDevis) 
        {
            string qs = "SELECT DEVIS.Accepte FROM DEVIS WHERE ID = '"+EscapeSql(DBIDDevis)+"' ;";
            // Returns true only when Accepte reads exactly "1" after the separators are stripped.
            string s = SQLQuery.FnExecSelectQuery(qs).Replace(";","").Replace("|","");

            if (s == "1")
            {
                return true;
            }
            else 
            {
                return false;
            }
        }


        public static string getDevisTVAGlobale(string DBIDDevis) 
        {
            string qs = "SELECT RegimeTVA FROM DEVIS WHERE ID = '"+EscapeSql(DBIDDevis)+"';";
            // Returns RegimeTVA as stripped text, with no empty or error check.
            string s = SQLQuery.FnExecSelectQuery(qs).Replace("|","").Replace(";","");
            return s;
        }

        public static string getDevisReducFastAcceptAndReducGobal(string DBIDDevis)
        {
            // Combines the global and fast-acceptance percentages into one equivalent percentage,
            // counting the fast one only when isReducFastAcceptedValid is 1. Example: global 10
            // and fast 5 with valid 1 give 100 − (90 × 95)/100 = 14.5. With valid 0 the result is
            // 100 − (90 × 100)/100 = 10. The reductions compound rather than add, so 10 and 5 give
            // 14.5, not 15.
            string qs = "SELECT    (  100- ((100- DEVIS.NumPCReducGlobale)* ( 100 - DEVIS.isReducFastAcceptedValid * DEVIS.PCReducFastAccepted  ) ) /100  )  FROM DEVIS WHERE ID = '" + EscapeSql(DBIDDevis) + "';";
            string s = SQLQuery.FnExecSelectQuery(qs).Replace("|", "").Replace(";", "");
            s = FormatMgr.FnFormatNumber(s);
            return s;
        }

        public static string getDevisReducFastAccept(string DBIDDevis)
        {
            // Multiplying by isReducFastAcceptedValid yields the stored percentage when the flag
            // is 1 and 0 when it is 0.
            string qs = "SELECT  ( DEVIS.isReducFastAcceptedValid * DEVIS.PCReducFastAccepted  ) FROM DEVIS WHERE ID = '" + EscapeSql(DBIDDevis) + "';";
            string s = SQLQuery.FnExecSelectQuery(qs).Replace("|", "").Replace(";", "");
            s = FormatMgr.FnFormatNumber(s);
            return s;
        }
        public static string getDevisReducGlobale(string DBIDDevis)
        {
            // Returns the stored global percentage as stripped text. Unlike the two methods above,
            // it skips FormatMgr.FnFormatNumber.
            string qs = "SELECT NumPCReducGlobale FROM DEVIS WHERE ID = '" + EscapeSql(DBIDDevis) + "';";
            string s = SQLQuery.FnExecSelectQuery(qs).Replace("|", "").Replace(";", "");
            return s;
        }

        public static string getDevisInfo(string DBIDDevis) 
        {
            // Returns the raw result of this long SELECT, so the fields arrive in the order listed
            // here.
            string qs = "SELECT NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, Accepte, Attestation6PC, DateInterventionFixee,"+
                "\tDateIntervention,EnlevClient, Reduction, FactureAcompte, FactureIntermediare,  TexteLibre, MontantTVAC, IDAddresseChantier, MontantAcompteHTVA, NumPCReducGlobale, ReferenceClient, MontantHTVA, NumPCReducGlobale, PrintAdrChantier, PrintCoordonnees, DatePrintEnvoi, DateAcceptation, PCAcompte, EtatDevis, CanHaveReducFastAccepted, PCReducFastAccepted, isReducFastAcceptedValid, DateForReducFast FROM DEVIS WHERE ID = '" + EscapeSql(DBIDDevis) + "';";
            string s = SQLQuery.FnExecSelectQuery(qs) ;
            return s;
        }

        public static string getRefClient(string DBIDDevis)
        {
            string qs = "SELECT ReferenceClient FROM DEVIS WHERE ID = '"+EscapeSql(DBIDDevis)+"';";
            string s = SQLQuery.FnExecSelectQuery(qs).Replace("|", "").Replace(";", "");
            return s;
        }

        public static decimal getPCAcompte(string DBIDDevis)
        {
            string req = "SELECT PCAcompte FROM DEVIS WHERE DEVIS.ID='"+EscapeSql(DBIDDevis)+"';";
            // The '.' becomes ',' because decimal.Parse uses the current culture. "12.5" becomes
            // "12,5", which reads as twelve and a half under a culture with a comma decimal
            // separator. Any other non-empty text that is not numeric makes Parse throw
            // FormatException.
            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            // An empty or failed read yields 0 rather than an exception.
            return new decimal(0);
        }
     

        public static decimal getMontantDevisHTVAWithReduc(string DBIDDevis) 
        {
            // Recomputes the net amount from line items. Each line of both tables is Nombre × (1 −
            // Reduction/100) × PrixVente × (1 − NumPCReducGlobale/100), rounded to 2 decimals
            // before summing. Example: Nombre 3, Reduction 10, PrixVente 20 and global 10 give 3 ×
            // 0.9 × 20 × 0.9 = 48.60. DEVIS is joined on the same ID only to read the global
            // percentage, so each line is counted once. The fast-acceptance reduction is not
            // applied here.
            string req = "SELECT SUM(MTotalHTVA)   FROM (   SELECT SUM("+
	"ROUND( DEVIS_POSTE_PREST_MO.Nombre * ( 1- DEVIS_POSTE_PREST_MO.Reduction /100) * DEVIS_POSTE_PREST_MO.PrixVente  * (1 - DEVIS.NumPCReducGlobale/100),2)"+
") as MTotalHTVA FROM DEVIS_POSTE_PREST_MO, DEVIS_POSTE, DEVIS WHERE DEVIS_POSTE_PREST_MO.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '"+EscapeSql(DBIDDevis)+"' AND DEVIS.ID= '"+EscapeSql(DBIDDevis)+"' UNION ALL SELECT SUM(" +
"ROUND( DEVIS_POSTE_PREST_MAT.Nombre * ( 1- DEVIS_POSTE_PREST_MAT.Reduction /100) * DEVIS_POSTE_PREST_MAT.PrixVente * (1 - DEVIS.NumPCReducGlobale/100),2)" +
") as MTotalHTVA FROM DEVIS_POSTE_PREST_MAT, DEVIS_POSTE, DEVIS WHERE DEVIS_POSTE_PREST_MAT.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '" + EscapeSql(DBIDDevis) + "' AND DEVIS.ID='" + EscapeSql(DBIDDevis) + "' ) AS T ; ";


            string result = SQLQuery.FnExecSelectQuery(req).Replace("|","").Replace(";","").Replace(".",",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }



        /**   NO RECALC METHODS   **/

        public static decimal getMontantDevisHTVANoRecalculation(string DBIDDevis) 
        {
        
          
            // Reads the stored MontantHTVA as is. Nothing is recomputed from line items, so the
            // value is whatever was last written to DEVIS.
            string req = "SELECT ( DEVIS.MontantHTVA   ) FROM DEVIS WHERE DEVIS.ID = '" + EscapeSql(DBIDDevis) + "'  ; ";

            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }


        public static decimal getMontantDevisHTVAWithReducNoRecalculation(string DBIDDevis)
        {


          
            // Applies both reductions to the stored amount multiplicatively, the fast one only
            // when isReducFastAcceptedValid is 1. Example: 1000 with global 10 and fast 5 gives
            // 1000 × 0.9 × 0.95 = 855 when valid is 1, and 900 when valid is 0.
            string req = "SELECT ( DEVIS.MontantHTVA * (1 - DEVIS.NumPCReducGlobale/100)* (1 - DEVIS.isReducFastAcceptedValid * DEVIS.PCReducFastAccepted /100) ) FROM DEVIS WHERE DEVIS.ID = '" + EscapeSql(DBIDDevis) + "'  ; ";

            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }


        public static decimal getMontantDevisMTVACNoRecalculation(string DBIDDevis)
        {

            // Returns the stored MontantTVAC without any reduction.
            string req = "SELECT ( DEVIS.MontantTVAC  ) FROM DEVIS WHERE DEVIS.ID = '" + EscapeSql(DBIDDevis) + "' ; ";

            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }

        public static decimal getMontantDevisMTVACWithReducNoRecalculation(string DBIDDevis)
        {


          
            // Applies the same two factors as getMontantDevisHTVAWithReducNoRecalculation, here to
            // MontantTVAC.
            string req = "SELECT ( DEVIS.MontantTVAC * (1 - DEVIS.NumPCReducGlobale/100) * (1 - DEVIS.isReducFastAcceptedValid * DEVIS.PCReducFastAccepted /100) ) FROM DEVIS WHERE DEVIS.ID = '" + EscapeSql(DBIDDevis) + "' ; ";

            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }

        /**   END OF NO RECALC METHODS   **/

        public static decimal getMontantDevisHTVA(string DBIDDevis)
        {
            // Works like getMontantDevisHTVAWithReduc without the global reduction, so DEVIS is
            // not joined. Each line is still rounded to 2 decimals before summing; the earlier
            // example line gives 3 × 0.9 × 20 = 54.00. UNION ALL keeps equal subtotals from both
            // tables.
            string req = "SELECT SUM(MTotalHTVA)   FROM ("+
	"SELECT SUM( ROUND( DEVIS_POSTE_PREST_MO.Nombre * ( 1- DEVIS_POSTE_PREST_MO.Reduction /100) * DEVIS_POSTE_PREST_MO.PrixVente , 2) " +
") as MTotalHTVA FROM DEVIS_POSTE_PREST_MO, DEVIS_POSTE WHERE DEVIS_POSTE_PREST_MO.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '"+EscapeSql(DBIDDevis)+"' UNION ALL SELECT SUM("+
"ROUND( DEVIS_POSTE_PREST_MAT.Nombre * ( 1- DEVIS_POSTE_PREST_MAT.Reduction /100) * DEVIS_POSTE_PREST_MAT.PrixVente ,2 )" +
") as MTotalHTVA FROM DEVIS_POSTE_PREST_MAT, DEVIS_POSTE WHERE DEVIS_POSTE_PREST_MAT.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '"+EscapeSql(DBIDDevis)+"' ) AS T ; ";

            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }




        public static decimal getMontantDevisTVAC(string DBIDDevis)
        {
            // Recomputes the gross total from line items. Each discounted line net is rounded to 2
            // decimals before it is combined with that line's TVA column. The subtotals of the two
            // tables are then summed through UNION ALL.
            string req = "SELECT SUM(MTotalTVAC)   FROM ("+
	"SELECT SUM( ROUND( DEVIS_POSTE_PREST_MO.Nombre * ( 100- DEVIS_POSTE_PREST_MO.Reduction) /100 * DEVIS_POSTE_PREST_MO.PrixVente  , 2) * (100 µ DEVIS_POSTE_PREST_MO.TVA) /100) as MTotalTVAC FROM DEVIS_POSTE_PREST_MO, DEVIS_POSTE WHERE DEVIS_POSTE_PREST_MO.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '"+EscapeSql(DBIDDevis)+"' UNION ALL SELECT SUM(" +
"ROUND( DEVIS_POSTE_PREST_MAT.Nombre * ( 100- DEVIS_POSTE_PREST_MAT.Reduction) /100 * DEVIS_POSTE_PREST_MAT.PrixVente,2) * (100 µ DEVIS_POSTE_PREST_MAT.TVA) /100) as MTotalTVAC FROM DEVIS_POSTE_PREST_MAT, DEVIS_POSTE WHERE DEVIS_POSTE_PREST_MAT.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '"+EscapeSql(DBIDDevis)+"' ) AS T ; ";

            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }


        public static decimal getMontantDevisTVACWithReducAndFastAcceptedReduc(string DBIDDevis) 
        {

            // Uses the same per-line computation as getMontantDevisTVAC. Each table's subtotal is
            // then multiplied by (1 − NumPCReducGlobale/100) and (1 − PCReducFastAccepted/100).
            // Here PCReducFastAccepted is applied directly, with no isReducFastAcceptedValid term.
            string req = "SELECT  SUM(MTotalTVAC)   FROM (   SELECT SUM(" +
	"ROUND( DEVIS_POSTE_PREST_MO.Nombre * ( 1- DEVIS_POSTE_PREST_MO.Reduction /100) * DEVIS_POSTE_PREST_MO.PrixVente,2) * (100 µ DEVIS_POSTE_PREST_MO.TVA) /100) * (1 - DEVIS.NumPCReducGlobale/100) * (1 - DEVIS.PCReducFastAccepted/100) as MTotalTVAC FROM DEVIS_POSTE_PREST_MO, DEVIS_POSTE, DEVIS WHERE DEVIS_POSTE_PREST_MO.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '"+EscapeSql(DBIDDevis)+"' AND DEVIS.ID= '"+EscapeSql(DBIDDevis)+"' UNION ALL SELECT SUM(" +
"ROUND( DEVIS_POSTE_PREST_MAT.Nombre * ( 1- DEVIS_POSTE_PREST_MAT.Reduction /100) * DEVIS_POSTE_PREST_MAT.PrixVente,2) * (100 µ DEVIS_POSTE_PREST_MAT.TVA )/100) * (1 - DEVIS.NumPCReducGlobale/100) * (1 - DEVIS.PCReducFastAccepted/100) as MTotalTVAC FROM DEVIS_POSTE_PREST_MAT, DEVIS_POSTE, DEVIS WHERE DEVIS_POSTE_PREST_MAT.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '" + EscapeSql(DBIDDevis) + "' AND DEVIS.ID='" + EscapeSql(DBIDDevis) + "' ) AS T ; ";

          


                // The result gets the same separator stripping, comma conversion and empty or
                // error guard as the other decimal readers.
                string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

                if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }



        public static decimal getMontantDevisTVACWithReduc(string DBIDDevis) 
        {

            // Works like the method above but applies only the global reduction factor to each
            // table's subtotal.
            string req = "SELECT  SUM(MTotalTVAC)   FROM (   SELECT SUM(" +
	"ROUND( DEVIS_POSTE_PREST_MO.Nombre * ( 1- DEVIS_POSTE_PREST_MO.Reduction /100) * DEVIS_POSTE_PREST_MO.PrixVente  ,2) * (100 µ DEVIS_POSTE_PREST_MO.TVA) /100) * (1 - DEVIS.NumPCReducGlobale/100) as MTotalTVAC FROM DEVIS_POSTE_PREST_MO, DEVIS_POSTE, DEVIS WHERE DEVIS_POSTE_PREST_MO.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '"+EscapeSql(DBIDDevis)+"' AND DEVIS.ID= '"+EscapeSql(DBIDDevis)+"' UNION ALL SELECT SUM(" +
"ROUND (DEVIS_POSTE_PREST_MAT.Nombre * ( 1- DEVIS_POSTE_PREST_MAT.Reduction /100) * DEVIS_POSTE_PREST_MAT.PrixVente,2) * (100 µ DEVIS_POSTE_PREST_MAT.TVA) /100) * (1 - DEVIS.NumPCReducGlobale/100) as MTotalTVAC FROM DEVIS_POSTE_PREST_MAT, DEVIS_POSTE, DEVIS WHERE DEVIS_POSTE_PREST_MAT.IDPoste = DEVIS_POSTE.ID and DEVIS_POSTE.IDDevis = '"+EscapeSql(DBIDDevis)+"' AND DEVIS.ID='"+EscapeSql(DBIDDevis)+"' ) AS T ; ";

            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }

        public static string getDBIDClient(string DBIDDevis)
        {
            string req = "SELECT IDClient FROM `DEVIS` WHERE DEVIS.ID = '" + EscapeSql(DBIDDevis) + "';";

            // Returns IDClient as stripped text, or "" when the read is empty or failed.
            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return result;
            }
            return "";
        }

        internal static decimal getNumPCReducGlobale(string DBIDDevis)
        {
            // Reads the global reduction percentage as a decimal, using the same comma conversion
            // as getPCAcompte. An empty or failed read yields 0.
            string req = "SELECT NumPCReducGlobale FROM `DEVIS` WHERE DEVIS.ID = '" + EscapeSql(DBIDDevis) + "';";

            string result = SQLQuery.FnExecSelectQuery(req).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (result != "" && !result.Contains("ERROR WARNING CONNECTION LOST"))
            {
                return decimal.Parse(result);
            }
            return new decimal(0);
        }

        internal static bool setValidityDates(DateTime DTPDateDevisStart, DateTime DTPDateDevisEnd, string DBIDDevis)
        {
            // Writes both validity dates in one statement as yyyy-MM-dd, so only the date part is
            // stored and the time of day is dropped.
            bool b = SQLQuery.FnExecUpdateQuery("UPDATE  `DEVIS` SET `DateDebutValidite` = '" + DTPDateDevisStart.ToString("yyyy-MM-dd") + "', `DateFinValidite` = '" + DTPDateDevisEnd.ToString("yyyy-MM-dd") + "' WHERE `DEVIS`.`ID` = '" + EscapeSql(DBIDDevis) + "';");

            return b;
        }
        public static bool setOldDevisRefused() {

            // Sets EtatDevis to '3' on every quote whose DateFinValidite is before today and whose
            // Accepte is '0'; accepted quotes are untouched. yyyy-MM-dd keeps the comparison in
            // date order even as text. Calling it again rewrites the same rows with the same
            // values.
            bool b = SQLQuery.FnExecUpdateQuery("UPDATE  `DEVIS` SET Accepte='0', EtatDevis='3' WHERE DEVIS.DateFinValidite < '" + DateTime.Now.ToString("yyyy-MM-dd") + "' AND DEVIS.Accepte='0' ;");
            return b;
        }


    }
}
