using System;
using System.Collections.Generic;

namespace ValvoTo
{
    /// <summary>
    /// Un poste (ou une option, type_poste "OPTION") d'un devis ou d'une facture, avec ses
    /// prestations. docxMgr en tire le titre, les colonnes à montrer, le nombre de lignes du
    /// tableau et le sous-total.
    /// </summary>
    public class Poste
    {
        private string DBID;
        private string Libelle;
        private List<Prestation> prestations = new List<Prestation>();

        // "POSTE" ou "OPTION" (devis seulement).
        public string type_poste;
        public string Description;
        public string DescriptionDevis;
        public string DescriptionFacture;
        public bool ShowDescriptionFacture;

        public Poste(string DBID, string Libelle)
        {
            this.DBID = DBID;
            this.Libelle = Libelle;
        }

        public string getDBID()
        {
            return DBID;
        }

        public string getLibelle()
        {
            return Libelle;
        }

        public string getDescriptionDevis()
        {
            return DescriptionDevis;
        }

        public string getDescriptionFacture()
        {
            return DescriptionFacture;
        }

        public Prestation addPrestation(Prestation pr)
        {
            prestations.Add(pr);
            return pr;
        }

        public List<Prestation> getListPrestations()
        {
            return prestations;
        }

        /// <summary>
        /// Colonne Réduction : dès qu'une prestation du poste a une réduction.
        /// </summary>
        public bool showReduction()
        {
            foreach (Prestation pr in prestations)
            {
                if (pr.DEVIS_POSTE_PREST_MAT_Reduction != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Le tableau des prestations : dès qu'une prestation a son libellé visible (docxMgr ne met
        /// ensuite en lignes que celles-là).
        /// </summary>
        public bool showLibelle()
        {
            foreach (Prestation pr in prestations)
            {
                if (pr.LibVisibleDevis)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Les colonnes de prix : seulement si aucune prestation ne cache son prix, comme l'aperçu
        /// du devis (une seule prestation au prix caché cache les prix de tout le poste).
        /// </summary>
        public bool showPrix()
        {
            foreach (Prestation pr in prestations)
            {
                if (!pr.PrixVisibleDevis)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Lignes du tableau sous la ligne de titre : une par prestation au libellé visible, plus
        /// une pour chacune de celles qui ont une marque et une description (même règle que la
        /// boucle de docxMgr).
        /// </summary>
        public int getCountLinePrestationAndDescription()
        {
            int count = 0;
            foreach (Prestation pr in prestations)
            {
                if (pr.LibVisibleDevis)
                {
                    count++;
                    if (pr.Marque != "" && pr.Description != "")
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Sous-total HTVA d'un poste de devis : somme des montants HTVA (réduction déjà
        /// déduite par la requête), mis en forme.
        /// </summary>
        public string getMontantHTVA_Percent_fact()
        {
            decimal total = 0;
            foreach (Prestation pr in prestations)
            {
                total += pr.MHTVA_Percent_fact;
            }
            return FormatMgr.FnFormatNumber(total);
        }

        /// <summary>
        /// Sous-total HTVA d'un poste de facture : somme des montants des prestations complètes
        /// après leur réduction, soit la somme de la colonne MHTVA des lignes
        /// (Prestation.ToString), mise en forme.
        /// </summary>
        public string getMontantHTVA_Prestation_Complete()
        {
            decimal total = 0;
            foreach (Prestation pr in prestations)
            {
                total += pr.MHTVA_Prestation_Complete * (100 - pr.DEVIS_POSTE_PREST_MAT_Reduction) / 100;
            }
            return FormatMgr.FnFormatNumber(total);
        }

        // Le libellé puis une ligne par prestation, aux colonnes du poste.
        public override string ToString()
        {
            string res = Libelle;
            foreach (Prestation pr in prestations)
            {
                res += "\r\n" + pr.ToString(showReduction(), showLibelle(), showPrix());
            }
            return res;
        }
    }
}
