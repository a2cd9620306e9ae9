/*
 * Builds a Facture for one invoice id: it reads a '|'-separated invoice record, copies its fields
 * by position, attaches a new Client and the quote from DevisGenerator, loads postes and their
 * prestations, then sets the amounts and reminder fee. The static field facture holds the invoice
 * being built and is shared with FnLoadPostesFactures, so getFacture must assign it before loading
 * postes. Each call replaces it, so two builds running at once would share one instance.
 * Prestation rows come from one query per poste, each parsed by fixed column positions.
 */
using System;
using System.Windows.Forms;

namespace ValvoTo
{
    public static class FactureGenerator
    {
        private static Facture facture = null;

        public static Facture getFacture(string DBIDFacture)
        {
            // Only the empty string is rejected here.
            if (DBIDFacture == "")
            {
                throw new Exception("Erreur durant la création de facture");
            }

            facture = new Facture(DBIDFacture);

            // Positions used: 0 number, 1 and 2 dates, 3 paid, 5 quote percentage, 6 free text, 7
            // and 8 amounts, 9 quote, 10 client, 11, 12 and 16 print flags, 13 and 14 dates, 15
            // reduction, 17 type, 18 TVA, 19 client reference, 20 fast reduction; position 4 is
            // not read.
            string inf = FactureMgr.getFactureInfoEnriched(DBIDFacture);
            string DBIDClient = inf.Split('|')[10];
            string DBIDDevis = inf.Split('|')[9];

            facture.DBIDDevis = DBIDDevis;
            facture.numeroFacture = inf.Split('|')[0];
            facture.dateFacturation = inf.Split('|')[1];

            facture.dateEcheance = inf.Split('|')[2];
            // The stored value is parsed as an integer first, and any non-zero value means paid.
            facture.paye = Convert.ToBoolean(int.Parse(inf.Split('|')[3]));

            facture.txtLibre = inf.Split('|')[6];

            facture.PCMontantDevis = decimal.Parse(inf.Split('|')[5]);
            facture.PrintAdrChantier = myBoolParser.Parse(inf.Split('|')[11]);
            facture.PrintCoordonnees = myBoolParser.Parse(inf.Split('|')[12]);

            facture.DatePrintEnvoi = inf.Split('|')[13];
            facture.DatePaiement = inf.Split('|')[14];

            // The dot is swapped for a comma before decimal.Parse, so "10.5" parses where the
            // comma is the decimal separator; the value is then rounded.
            facture.reducGlobale = decimal.Parse(inf.Split('|')[15].Replace(".", ","));
            facture.reducGlobale = FormatMgr.FnRoundNumber(facture.reducGlobale);

            facture.PrintNoDevis = myBoolParser.Parse(inf.Split('|')[16]);

            facture.typeFacture = inf.Split('|')[17];
            facture.TVAGlobale = inf.Split('|')[18];

            facture.addClient(new Client(DBIDClient));
            facture.addDevis(DevisGenerator.getDevis(DBIDDevis, false));

            // Relies on the facture field assigned above, since the loader adds postes to it.
            FnLoadPostesFactures(DBIDFacture);

            // A "solde" invoice gets amounts computed from the remaining balance of the quote;
            // other types use the stored amounts at positions 7 and 8.
            if (facture.typeFacture.ToLower().Contains("solde"))
            {
                facture.MontantFactureHTVA = FactureMgr.calculateSoldeForFactureHTVAWithReduc(DBIDFacture, DBIDDevis);
                facture.MontantFactureTVAC = FactureMgr.calculateSoldeForFactureTVACWithReduc(DBIDFacture, DBIDDevis);
            }
            else
            {
                facture.MontantFactureHTVA = decimal.Parse(inf.Split('|')[7].Replace(".", ","));
                facture.MontantFactureTVAC = decimal.Parse(inf.Split('|')[8].Replace('.', ','));

            }

            // Stored as formatted text, for example 1210 - 1000 gives the TVA text for 210.
            facture.MTVA = FormatMgr.FnFormatNumber(facture.MontantFactureTVAC - facture.MontantFactureHTVA);

            facture.devisRefClient = inf.Split('|')[19];

            facture.PCReducFastAccepted = decimal.Parse(inf.Split('|')[20].Replace(".", ","));

            facture.hasFraisRappel = FactureMgr.hasFraisRappel(DBIDFacture);

            // The fee amount is fetched only when the flag is set; otherwise it stays 0.
            if (facture.hasFraisRappel)
            {
                facture.montantFraisRappel = FactureMgr.getFactureMontantFraisRappel(DBIDFacture);
            }

            return facture;
        }

        private static string escapeSQL(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; null
            // becomes "".
            return value == null ? "" : value.Replace("'", "''");
        }

        private static void FnLoadPostesFactures(string DBIDFacture)
        {
            string safeIDFacture = escapeSQL(DBIDFacture);

            string readerFactureXML = SQLQuery.FnExecSelectQuery("SELECT DISTINCT DEVIS_POSTE_FACTURE.ID, DEVIS_POSTE_FACTURE.Libelle, DEVIS_POSTE_FACTURE.Description, DEVIS_POSTE_FACTURE.DescriptionDevis, DEVIS_POSTE_FACTURE.DescriptionFacture, DEVIS_POSTE_FACTURE.ShowDescriptionFacture FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDFacture='" + safeIDFacture + "' ORDER BY DEVIS_POSTE_FACTURE.PosteOptionOrdre  ; ");

            string xmlFacture = readerFactureXML;
            // The result holds one row per ';' terminator, so the count is the number of ';'
            // characters: "a|b;c|d;" gives 2.
            int countFacture = (xmlFacture.Length - xmlFacture.Replace(";", "").Length) / ";".Length;

            for (int j = 0; j < countFacture; j++)
            {
                // Each row gives id and label (positions 0 and 1), three descriptions (2 to 4) and
                // the show flag (5).
                Poste p = facture.addPoste(new Poste(xmlFacture.Split(';')[j].Split('|')[0], xmlFacture.Split(';')[j].Split('|')[1]));
                p.Description = xmlFacture.Split(';')[j].Split('|')[2];
                p.DescriptionDevis = xmlFacture.Split(';')[j].Split('|')[3];
                p.DescriptionFacture = xmlFacture.Split(';')[j].Split('|')[4];
                p.ShowDescriptionFacture = myBoolParser.Parse(xmlFacture.Split(';')[j].Split('|')[5]);

                string safeIDPoste = escapeSQL(p.getDBID());

                // Unites the material and labour lines of this poste, ordered by their order
                // column; the labour part adds two empty columns where material has Marque and
                // Description, so both parts share the 20 column positions read below.
                string simpleParseXMLP = "SELECT DEVIS_POSTE_PREST_MAT_FACTURE.ID as idPrestFacture, DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ,  DEVIS_POSTE_PREST_MAT_FACTURE.LibMat, DEVIS_POSTE_PREST_MAT_FACTURE.Pourcent, DEVIS_POSTE_PREST_MAT_FACTURE.TVA, ( ROUND( DEVIS_POSTE_PREST_MAT_FACTURE.Montant * ((DEVIS_POSTE_PREST_MAT_FACTURE.TVA )/100 ),2)) as 'MTVA' , (ROUND( DEVIS_POSTE_PREST_MAT_FACTURE.Montant * ((100µDEVIS_POSTE_PREST_MAT_FACTURE.TVA )/100 ),2)) as 'MTVAC',   DEVIS_POSTE_PREST_MAT_FACTURE.FactLibVisibleDevis, DEVIS_POSTE_PREST_MAT_FACTURE.FactPrixVisibleDevis, DEVIS_POSTE_PREST_MAT_FACTURE.Reduction, DEVIS_POSTE_PREST_MAT_FACTURE.Nombre, DEVIS_POSTE_PREST_MAT_FACTURE.LibelleUnite as idMATMO, 'MAT' as 'TypeMATMO' , DEVIS_POSTE_PREST_MAT_FACTURE.PrixVente,  DEVIS_POSTE_PREST_MAT_FACTURE.Montant as 'MHTVA' , DEVIS_POSTE_PREST_MAT_FACTURE.Marque, DEVIS_POSTE_PREST_MAT_FACTURE.Description, (ROUND(DEVIS_POSTE_PREST_MAT_FACTURE.PrixVente * DEVIS_POSTE_PREST_MAT_FACTURE.Nombre ,2))  as MHTVA_prest_complete , ( ROUND( DEVIS_POSTE_PREST_MAT_FACTURE.PrixVente * DEVIS_POSTE_PREST_MAT_FACTURE.Nombre,2) * ((DEVIS_POSTE_PREST_MAT_FACTURE.TVA )/100 )) as 'MTVAComplete' ,   ( ROUND( DEVIS_POSTE_PREST_MAT_FACTURE.PrixVente * DEVIS_POSTE_PREST_MAT_FACTURE.Nombre,2) * ((100µDEVIS_POSTE_PREST_MAT_FACTURE.TVA )/100 )) as 'MTVAComplete', DEVIS_POSTE_PREST_MAT_FACTURE.PrestationOrdre as poo FROM DEVIS_POSTE_PREST_MAT_FACTURE WHERE DEVIS_POSTE_PREST_MAT_FACTURE.IDFacture='" + safeIDFacture + "' AND DEVIS_POSTE_PREST_MAT_FACTURE.IDPosteFacture = '" + safeIDPoste + "' UNION   SELECT DEVIS_POSTE_PREST_MO_FACTURE.ID as idPrestFacture, DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation,   DEVIS_POSTE_PREST_MO_FACTURE.LibMO,   DEVIS_POSTE_PREST_MO_FACTURE.Pourcent , DEVIS_POSTE_PREST_MO_FACTURE.TVA,  ( DEVIS_POSTE_PREST_MO_FACTURE.Montant * ((DEVIS_POSTE_PREST_MO_FACTURE.TVA )/100 )) as 'MTVA' ,   ( DEVIS_POSTE_PREST_MO_FACTURE.Montant * ((100µDEVIS_POSTE_PREST_MO_FACTURE.TVA )/100 )) as 'MTVAC' ,  DEVIS_POSTE_PREST_MO_FACTURE.FactLibVisibleDevis, DEVIS_POSTE_PREST_MO_FACTURE.FactPrixVisibleDevis, DEVIS_POSTE_PREST_MO_FACTURE.Reduction,   DEVIS_POSTE_PREST_MO_FACTURE.Nombre,  DEVIS_POSTE_PREST_MO_FACTURE.LibelleUnite as idMATMO , 'MO' as 'TypeMATMO' ,   DEVIS_POSTE_PREST_MO_FACTURE.PrixVente,   DEVIS_POSTE_PREST_MO_FACTURE.Montant as 'MHTVA' ,'','' , (ROUND(DEVIS_POSTE_PREST_MO_FACTURE.PrixVente * DEVIS_POSTE_PREST_MO_FACTURE.Nombre,2)) as MHTVA_prest_complete, ( ROUND(DEVIS_POSTE_PREST_MO_FACTURE.PrixVente * DEVIS_POSTE_PREST_MO_FACTURE.Nombre,2) * ((DEVIS_POSTE_PREST_MO_FACTURE.TVA )/100 )) as 'MTVAComplete' ,    ( ROUND (DEVIS_POSTE_PREST_MO_FACTURE.PrixVente * DEVIS_POSTE_PREST_MO_FACTURE.Nombre ,2) * ((100µDEVIS_POSTE_PREST_MO_FACTURE.TVA )/100 )) as 'MTVAComplete' , DEVIS_POSTE_PREST_MO_FACTURE.PrestationOrdre as poo   FROM DEVIS_POSTE_PREST_MO_FACTURE  WHERE DEVIS_POSTE_PREST_MO_FACTURE.IDFacture='" + safeIDFacture + "'  AND DEVIS_POSTE_PREST_MO_FACTURE.IDPosteFacture = '" + safeIDPoste + "' ORDER BY poo  ;";

                string simpleParsedF = SQLQuery.FnExecSelectQuery(simpleParseXMLP, 0);

                // Literal "null" text and zero dates are removed before the fields are parsed.
                simpleParsedF = simpleParsedF.Replace("null", "");
                simpleParsedF = simpleParsedF.Replace("0000-00-00", "");

                string xmlPrestationF = simpleParsedF;
                int countPrestationF = (xmlPrestationF.Length - xmlPrestationF.Replace(";", "").Length) / ";".Length;

                for (int k = 0; k < countPrestationF; k++)
                {
                    Prestation pr = p.addPrestation(new Prestation(xmlPrestationF.Split(';')[k].Split('|')[0], xmlPrestationF.Split(';')[k].Split('|')[1], xmlPrestationF.Split(';')[k].Split('|')[2]));
                    pr.DEVIS_POSTE_PREST_MAT_FACTURE_Pourcent = xmlPrestationF.Split(';')[k].Split('|')[3];
                    pr.DEVIS_POSTE_PREST_MAT_TVA = xmlPrestationF.Split(';')[k].Split('|')[4];
                    // Numeric fields use the same dot-to-comma swap before decimal.Parse.
                    pr.MTVA_Percent_fact = decimal.Parse(xmlPrestationF.Split(';')[k].Split('|')[5].Replace(".", ","));
                    pr.MTVAC_Percent_fact = decimal.Parse(xmlPrestationF.Split(';')[k].Split('|')[6].Replace(".", ","));
                    // The visibility flags are stored as 0/1 integers.
                    pr.LibVisibleDevis = Convert.ToBoolean(int.Parse(xmlPrestationF.Split(';')[k].Split('|')[7]));
                    pr.PrixVisibleDevis = Convert.ToBoolean(int.Parse(xmlPrestationF.Split(';')[k].Split('|')[8]));
                    pr.DEVIS_POSTE_PREST_MAT_Reduction = decimal.Parse(xmlPrestationF.Split(';')[k].Split('|')[9].Replace(".", ","));
                    pr.DEVIS_POSTE_PREST_MAT_Nombre = decimal.Parse(xmlPrestationF.Split(';')[k].Split('|')[10].Replace(".", ","));
                    pr.MATERIAUX_idMATMO = xmlPrestationF.Split(';')[k].Split('|')[11];

                    // Position 13 is the sale price and 14 the line amount excluding TVA; position
                    // 12, the material or labour type, is read last.
                    pr.DEVIS_POSTE_PREST_MAT_PrixVente = decimal.Parse(xmlPrestationF.Split(';')[k].Split('|')[13].Replace(".", ","));
                    pr.MHTVA_Percent_fact = decimal.Parse(xmlPrestationF.Split(';')[k].Split('|')[14].Replace(".", ","));

                    pr.Marque = xmlPrestationF.Split(';')[k].Split('|')[15];
                    pr.Description = xmlPrestationF.Split(';')[k].Split('|')[16];
                    // Positions 17 to 19 hold the full line amounts that the Facture totals
                    // multiply by the line reduction.
                    pr.MHTVA_Prestation_Complete = decimal.Parse(xmlPrestationF.Split(';')[k].Split('|')[17].Replace(".", ","));
                    pr.MTVA_Prestation_Complete = decimal.Parse(xmlPrestationF.Split(';')[k].Split('|')[18].Replace(".", ","));
                    pr.MTVAC_Prestation_Complete = decimal.Parse(xmlPrestationF.Split(';')[k].Split('|')[19].Replace(".", ","));
                    pr.TypeMATMO = xmlPrestationF.Split(';')[k].Split('|')[12];
                }
            }
        }


    }
}
