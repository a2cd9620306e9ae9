/*
 * Holds one invoice's header values, its client, its quote and its ordered list of Poste groups,
 * each holding Prestation lines, and renders them as table text in which ':' ends each cell and
 * '|' ends each row. FactureGenerator fills the public fields and adds client, quote and postes
 * before any rendering method is called. The totals methods add up each prestation's full amounts
 * after its own reduction percentage, then apply reducGlobale and PCReducFastAccepted one after
 * the other. getGeneralFactureInfoTotauxWithReduc rewrites sumHTVA, sumTVA and sumTVAC, and
 * getGeneralFactureInfoTotauxMontantTotalTVA reads them, so the first must run before the second.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ValvoTo
{
    public class Facture
    {

        /// <summary>
        /// Created empty by the constructor and filled through addPoste in load order; every totals
        /// and TVA method walks it.
        /// </summary>
        List<Poste> postes = null;

        /// <summary>
        /// Stays null until addClient; getInfoClient and ToString dereference it.
        /// </summary>
        private Client client = null;
        
        /// <summary>
        /// Stays null until addDevis; the header with PrintNoDevis, getAdresseChantier and
        /// getMentionsLegales dereference it.
        /// </summary>
        private Devis devis = null;

        private string DBIDFacture;
        public string DBIDClient;
        public string DBIDDevis;

        public string numeroFacture;
        public string dateFacturation;
        public string dateEcheance;
        public string DatePrintEnvoi;
        public string DatePaiement;
        public Boolean paye;
        
        public string txtLibre;

        public string typeFacture;

        /// <summary>
        /// Percentage of the quote this invoice covers; when it is not 100 it is appended to the
        /// type label, so type "X" with 30 is shown as "X - 30%".
        /// </summary>
        public decimal PCMontantDevis;

        public string TVAGlobale;

        public decimal MontantFactureHTVA;
        public decimal MontantFactureTVAC;
        
        public string MTVA;

        public string devisRefClient;

        public bool PrintAdrChantier;

        public bool PrintCoordonnees;
        public bool PrintNoDevis;

        public int codeTVA;

        /// <summary>
        /// Global reduction percentage, applied before PCReducFastAccepted in every reduced amount.
        /// </summary>
        public decimal reducGlobale = 0;

        public bool hasFraisRappel = false;

        public decimal montantFraisRappel = 0;

        /// <summary>
        /// Second reduction percentage, applied to what remains after reducGlobale.
        /// </summary>
        public decimal PCReducFastAccepted = 0;

        /// <summary>
        /// Written only by getGeneralFactureInfoTotauxWithReduc; they read 0 until that method has
        /// run.
        /// </summary>
        public decimal sumHTVA = 0, sumTVA = 0, sumTVAC = 0;

        public Facture(string DBIDFacture)
        {
            this.DBIDFacture = DBIDFacture;
            postes = new List<Poste>();
        }

        public void addClient(Client c)
        {
            client = c;
        }

        public void addDevis(Devis d)
        {
            devis = d;
        }

        public Poste addPoste(Poste p)
        {
            postes.Add(p);
            return p;
        }

        /// <summary>
        /// Returns two rows, a label row and a value row, each with one cell per column, so the two
        /// rows always have the same number of cells.
        /// </summary>
        public string getGeneralFactureInfoHeader()
        {
            string res = "";

            if (PrintNoDevis)
            {
                string refnumdevis = "";
                string refnumdevis2 = "";
                // The length test comes before Substring so an empty quote number does not throw;
                // for a number not starting with "D" the extra column is still emitted, with an
                // empty label and an empty value.
                if(devis.numeroDevis.Length > 0 && devis.numeroDevis.Substring(0, 1) == "D")
                {
                    refnumdevis = devis.numeroDevis;
                    refnumdevis2 = "Numéro Devis";
                }
                res += "Numéro Facture:Date Facture:Date Echéance:Type de facture :" + refnumdevis2 + ":|";
                res += numeroFacture + ":" + FormatMgr.FnFormatDate(dateFacturation) + ":" + FormatMgr.FnFormatDate(dateEcheance) + ":" + typeFacture + ":" + refnumdevis + ":|";
            }
            else
            {
                res += "Numéro Facture:Date Facture:Date Echéance:Type de facture :|";
                res += numeroFacture + ":" + FormatMgr.FnFormatDate(dateFacturation) + ":" + FormatMgr.FnFormatDate(dateEcheance) + ":" + typeFacture + ":|";
            }
                
            return res;
        }

        public int getCountHeaderLines()
        {
            // The row count is the number of '|' terminators, which is 2 for either header form.
            return (this.getGeneralFactureInfoHeader().Split('|').Length - 1);
        }

        public int getCountHeaderColumns()
        {
            // Without PrintNoDevis each row ends in 4 colons, so the 8 colons divided by 2 rows
            // give 4 columns; with PrintNoDevis the result is 10 / 2 = 5.
            return (this.getGeneralFactureInfoHeader().Split(':').Length - 1) / this.getCountHeaderLines();
        }

        public string getRefClientFromDevis()
        {
            if(devisRefClient != "")
            {
                return devisRefClient;
            }
            return "";
        }

        /// <summary>
        /// Collects the distinct TVA rate strings of all prestations in the order they are first
        /// seen, and returns an empty list when there are no prestations; add is set to true when
        /// the rate is already in the list.
        /// </summary>
        public List<string> getListTVA()
        {
            List<string> tvas = new List<string>();
            bool add = false;

            foreach (Poste p in postes)
            {
                foreach (Prestation pr in p.getListPrestations())
                {
                    if(tvas.Count == 0)
                    {
                        tvas.Add(pr.DEVIS_POSTE_PREST_MAT_TVA);
                    } else
                    {
                        add = false;
                        foreach(string t in tvas)
                        {
                            if(t == pr.DEVIS_POSTE_PREST_MAT_TVA)
                            {
                                add = true;
                            }
                        }

                        if(!add)
                        {
                            tvas.Add(pr.DEVIS_POSTE_PREST_MAT_TVA);
                        }
                    }
                }
            }

            

            return tvas;
        }

        /// <summary>
        /// Runs the same de-duplication as getListTVA but only counts the rates, so it returns the
        /// same number as getListTVA().Count.
        /// </summary>
        public int getCountListTVA()
        {
            List<string> tvas = new List<string>();
            int count = 0;
            bool add = false;

            foreach (Poste p in postes)
            {
                foreach (Prestation pr in p.getListPrestations())
                {
                    if (tvas.Count == 0)
                    {
                        tvas.Add(pr.DEVIS_POSTE_PREST_MAT_TVA);
                        count++;
                    }
                    else
                    {
                        add = false;
                        foreach (string t in tvas)
                        {
                            if (t == pr.DEVIS_POSTE_PREST_MAT_TVA)
                            {
                                add = true;
                            }
                        }

                        if (!add)
                        {
                            tvas.Add(pr.DEVIS_POSTE_PREST_MAT_TVA);
                            count++;
                        }
                    }
                }
            }

            return count;
        }

        public Boolean getHasFraisRappel()
        {
            return this.hasFraisRappel;
        }

        public string getGeneralFactureInfoTotauxPerTVAHeader()
        {
            string res = "Code TVA:Régime TVA:M.HTVA:M.TVA:|";
            return res;
        }

        /// <summary>
        /// The filler cells line the total up under the last two columns of the table: two blank
        /// cells give 4 columns for the plain table, four empty cells give 6 for the reduced one.
        /// With a TVA of 210, reducGlobale 10 and PCReducFastAccepted 5, the cell shows 210 * 0.9 *
        /// 95 / 100 = 179.55.
        /// </summary>
        public string getGeneralFactureInfoTotauxMontantTotalTVA()
        {
            string res = "";
            if(reducGlobale == 0 && PCReducFastAccepted == 0)
            {
                res += " : :";
            } else
            {
                res += "::::";
            }
            res += "Total TVA:" + FormatMgr.FnFormatNumber((this.sumTVAC - this.sumHTVA) * (1 - reducGlobale / 100) * (100 - PCReducFastAccepted) / 100) + "€:|";
            return res;
        }

        /// <summary>
        /// Picks the 6-column or 4-column header on the same condition that
        /// getGeneralFactureInfoTotauxPerTVAWithReduc uses, so the header and the rows match.
        /// </summary>
        public string getGeneralFactureInfoTotauxPerTVAHeaderWithReduc()
        {
            if(PCReducFastAccepted != 0 || reducGlobale != 0)
            {
                return "Code TVA:Régime TVA:M.HTVA:Réduction:M.HTVA Réduit:M.TVA:|";
            } else
            {
                return "Code TVA:Régime TVA:M.HTVA:M.TVA:|";
            }          
        }

        /// <summary>
        /// Builds one row for a single TVA rate string, with the reduction columns included
        /// whenever any global reduction applies.
        /// </summary>
        public string getGeneralFactureInfoTotauxPerTVAWithReduc(string tva)
        {
            string res = "";
            decimal montant = 0;
            decimal montantTVA = 0;
            decimal montantTVAC = 0;


            foreach (Poste p in postes)
            {
                foreach (Prestation pr in p.getListPrestations())
                {
                    if (pr.DEVIS_POSTE_PREST_MAT_TVA == tva)
                    {
                        // The factor is computed in decimal, so a line reduction of 20 gives 0.8
                        // and 100 excluding TVA becomes 80.
                        montant += pr.MHTVA_Prestation_Complete * ((100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100);
                        montantTVA += pr.MTVA_Prestation_Complete * ((100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100);
                        montantTVAC += pr.MTVAC_Prestation_Complete * ((100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100);
                    }
                }
            }

            {           
                decimal reducPGlobaleUni = 0;               
                // Combines both reductions into one percentage: with 10 and 5, 100 - 90 * 95 / 100
                // = 14.5%.
                reducPGlobaleUni = 100 - (100 - reducGlobale) * (100 - PCReducFastAccepted) / 100;

                // A rate whose total is zero yields an empty string, so no row is printed for it.
                if (montant != 0)
                {
                    if (reducPGlobaleUni != 0)
                    {
                        // The TVA cell is derived as TVAC minus HTVA after both reductions; the
                        // montantTVA sum is not used.
                        res += tvaConverter.ConvertTVAtoCode(tva) + ":" + tva + "%:" + FormatMgr.FnFormatNumber(montant) + "€:" + FormatMgr.FnFormatNumber(reducPGlobaleUni) + "%:" + FormatMgr.FnFormatNumber(montant * (1 - reducGlobale / 100) * (100 - PCReducFastAccepted) / 100) + "€:" + FormatMgr.FnFormatNumber((montantTVAC - montant) * (1 - reducGlobale / 100) * (100 - PCReducFastAccepted) / 100) + "€:|";
                    }
                    else
                    {
                        res += tvaConverter.ConvertTVAtoCode(tva) + ":" + tva + "%:" + FormatMgr.FnFormatNumber(montant) + "€:" + FormatMgr.FnFormatNumber(montantTVAC - montant) + "€:|";
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// Plain 4-column row for one rate, using the same per-line reduction sums as the reduced
        /// version but without the global reductions.
        /// </summary>
        public string getGeneralFactureInfoTotauxPerTVA(string tva)
        {
            string res = "";
            decimal montant = 0;
            decimal montantTVA = 0;
            decimal montantTVAC = 0;

            foreach (Poste p in postes) {
                foreach (Prestation pr in p.getListPrestations()) {
                    if (pr.DEVIS_POSTE_PREST_MAT_TVA == tva) {
                        montant += pr.MHTVA_Prestation_Complete * ((100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100);
                        montantTVA += pr.MTVA_Prestation_Complete * ((100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100);
                        montantTVAC += pr.MTVAC_Prestation_Complete * ((100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100);
                    }
                }
            }

            if (montant != 0)
            {
                res += tvaConverter.ConvertTVAtoCode(tva) + ":" + tva + "%:" + FormatMgr.FnFormatNumber(montant) + "€:" + FormatMgr.FnFormatNumber(montantTVAC - montant) + "€:|";           
            }

            return res;
        }

        /// <summary>
        /// Only reducGlobale is checked; a non-zero PCReducFastAccepted alone still returns false.
        /// </summary>
        public bool hasAReducTotal()
        {
            if (reducGlobale != 0)
            {
                return true;
            }
            return false;
        }

        public string getGeneralFactureInfoTotauxWithReduc()
        {
            string res = "";

            string type = typeFacture;
            if (PCMontantDevis != 100)
            {
                type += " - " + PCMontantDevis + "%";
            }

            // The sums are reset here, so repeated calls do not add up.
            this.sumHTVA = 0;
            this.sumTVA = 0;
            this.sumTVAC = 0;
            foreach (Poste p in postes)
            {
                foreach (Prestation pr in p.getListPrestations())
                {
                    sumHTVA += pr.MHTVA_Prestation_Complete * ((100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100);
                    sumTVA += pr.MTVA_Prestation_Complete * ((100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100);
                    sumTVAC += pr.MTVAC_Prestation_Complete * ((100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100);
                }
            }

            {
                string estPaye = "Acquitté";

                // The amount already paid on the quote before this invoice; when it is zero, both
                // the paid label and its value are blanked, and the empty cells this leaves are
                // removed by the final colon collapse.
                string alreadyPaid = FormatMgr.FnFormatNumber(FactureMgr.getMontantAlreadyPaidForDevisBeforeFacture(DBIDDevis, DBIDFacture));
                if (decimal.Parse(alreadyPaid) == 0)
                {
                    alreadyPaid = estPaye = "";
                }
                else
                {
                    alreadyPaid += "€";
                }

                if (reducGlobale != 0 || this.PCReducFastAccepted != 0)
                {
                    decimal reducPGlobaleUni = 0;
                    reducPGlobaleUni = 100 - (100 - reducGlobale) * (100 - this.PCReducFastAccepted) / 100;
                    res += "Totaux:Montant TVAC:% Réduction:Montant Réduction:Montant TVAC Réduit:Type facture:" + estPaye+":A payer:";

                    if(this.hasFraisRappel)
                    {
                        res += "Frais Rappel:A payer:";
                    }

                    res += "|";

                    // The reduction amount is the rounded TVAC minus the rounded reduced TVAC; for
                    // example 1210 with reducGlobale 10 and no fast reduction gives 1089, so the
                    // reduction shown is 121.
                    decimal sumTATCTmp = FormatMgr.FnRoundNumber(this.sumTVAC);

                    decimal sumTATCRed = FormatMgr.FnRoundNumber(sumTATCTmp * (1 - reducGlobale / 100) * (100 - this.PCReducFastAccepted) / 100);

                    string aPayer = "";
                    // For a "solde" invoice the stored MontantFactureTVAC is shown unchanged; for
                    // other types both global reductions are applied to it.
                    if (typeFacture.ToLower().Contains("solde"))
                    {
                        aPayer = FormatMgr.FnFormatNumber("" + MontantFactureTVAC + "€");
                    }
                    else
                    {
                        aPayer = FormatMgr.FnFormatNumber(MontantFactureTVAC * (1 - reducGlobale / 100) * (100 - this.PCReducFastAccepted) / 100) + "€";
                    }

                    res += " :" + FormatMgr.FnFormatNumber(sumTATCTmp) + "€:" + FormatMgr.FnFormatNumber(reducPGlobaleUni) + "%:" + FormatMgr.FnFormatNumber(sumTATCTmp - sumTATCRed) + "€:" + FormatMgr.FnFormatNumber(sumTATCTmp * (1 - reducGlobale / 100) * (100 - this.PCReducFastAccepted) / 100) + "€:" + type + ":" + alreadyPaid + ":" + aPayer + ":";

                    // The reminder-fee cells are added only when the fee amount is non-zero, and
                    // the amount to pay is then raised by that fee.
                    if(this.hasFraisRappel && this.montantFraisRappel != 0)
                    {
                        if (typeFacture.ToLower().Contains("solde"))
                        {
                            aPayer = FormatMgr.FnFormatNumber("" + (MontantFactureTVAC + this.montantFraisRappel) + "€");
                        }
                        else
                        {
                            aPayer = FormatMgr.FnFormatNumber(MontantFactureTVAC * (1 - reducGlobale / 100) * (100 - this.PCReducFastAccepted) / 100 + this.montantFraisRappel) + "€";
                        }
                        res += FormatMgr.FnFormatNumber(this.montantFraisRappel) + "€:" + aPayer + ":";
                    }

                    res += "|";                   
                } else
                {
                    res += "Totaux:Montant TVAC:Type facture:" + estPaye + ":A payer:";
                    if(this.hasFraisRappel)
                    {
                        res += "Frais Rappel:A payer:";
                    }
                    res += "|";
                    // montantUnk takes the rounded TVAC before the sums themselves are rounded in
                    // place below.
                    decimal montantUnk = FormatMgr.FnRoundNumber(this.sumTVAC);

                    sumTVAC = FormatMgr.FnRoundNumber(sumTVAC);
                    sumHTVA = FormatMgr.FnRoundNumber(sumHTVA);
                    sumTVA = FormatMgr.FnRoundNumber(sumTVA);

                    // This branch also rounds the invoice amounts in place and raises them to the
                    // computed sums when those are larger, so later readers of these fields see
                    // the adjusted values.
                    MontantFactureTVAC = FormatMgr.FnRoundNumber(MontantFactureTVAC);
                    MontantFactureHTVA = FormatMgr.FnRoundNumber(MontantFactureHTVA);

                    if (sumTVAC > MontantFactureTVAC)
                    {
                        MontantFactureTVAC = sumTVAC;
                    }

                    if (sumHTVA > MontantFactureHTVA)
                    {
                        MontantFactureHTVA = sumHTVA;
                    }

                    // In this branch the amount to pay is the rounded sumTVAC, while the fee total
                    // adds the fee to the possibly raised MontantFactureTVAC.
                    res += " :" + FormatMgr.FnFormatNumber(montantUnk) + "€:" + type + ":" + alreadyPaid + ":" + FormatMgr.FnFormatNumber(sumTVAC) + "€:";
                    if(this.hasFraisRappel && this.montantFraisRappel != 0)
                    {
                        res += FormatMgr.FnFormatNumber(this.montantFraisRappel) + "€:" + FormatMgr.FnFormatNumber(MontantFactureTVAC + this.montantFraisRappel) + "€:";
                    }
                    res += "|";
                }

                // Each Replace pass shrinks every run of colons by only part of its length, e.g.
                // "a:::b" becomes "a::b", so the loop repeats until no empty cells are left.
                while(res.Contains("::"))
                {
                    res = res.Replace("::", ":");
                }

                return res;
            }  
        }

        /// <summary>
        /// Returns the list itself, so changes made by the caller change this invoice.
        /// </summary>
        public List<Poste> getListPostes() {
            return postes;
        }


        public string getInfoClient()
        {
            return client.ToString();
        }
        
        /// <summary>
        /// Client text first, then each poste on its own line.
        /// </summary>
        public override string ToString()
        {
            string fact = "";

            fact += client.ToString();

            foreach (Poste p in postes) {
                fact += ("\r\n" + p.ToString());
            }
                        
            return fact;
        }


        public string getAdresseChantier()
        {
            return devis.getAdresseChantier();
        }

        public string getConditionsGenerales()
        {
            // Puts the URL from the settings in place of the placeholder in the general-conditions
            // text.
            return myTextLibrary.getMailFactureConditionsGenerales().Replace("#URL_COND_GEN#", settingMgr.getwebURLCondGenerales());
        }

        public string getMentionsLegales()
        {
            // The payment term is 15 days, or 30 when the quote's client counts as professional.
            string jours = "15";
            if (clientMgr.isClientAProfessionnel(devis.DBIDClient))
            {
                jours = "30";
            }

            return (myTextLibrary.getMentionsLegales().Replace("#JOURS#", jours));
        }

        public string getGeneralFactureInfoExtra()
        {
            string res = "";
            if(res == null)
            {
                res = "";
            }
            // The free text is appended only when it is not empty and not the default "texte
            // libre" in any letter case; it is preceded by the four literal characters \r\n, not a
            // real line break.
            if(txtLibre != "" && txtLibre.ToLower() != "texte libre")
            {
                res = res + "\\r\\n" + txtLibre;
            }
            return res;
        }

    }
}
