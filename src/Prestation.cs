/*
 * Formats one prestation line of an invoice or quote as a row of colon-separated cells, and also
 * builds the matching header rows. The static header methods and the instance ToString take the
 * same three flags. Without showLib the result is empty, without showPrix only the label cell is
 * emitted, and showReduc adds a percentage cell. Which constructor built the object decides the
 * branch ToString takes, because only the three-argument form sets idPrestFacture. Amounts go
 * through FormatMgr.FnFormatNumber and the VAT rate through tvaConverter.ConvertTVAtoCode.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace ValvoTo
{
    public class Prestation
    {
        private string TYPE_MAT = "MAT";
        private string TYPE_MO = "MO";

       
        public Prestation(string idPrestFacture, string idPrest, string MATERIAUX_Libelle)
        {
            this.idPrestFacture = idPrestFacture;
            this.idPrest = idPrest;
            this.MATERIAUX_Libelle = MATERIAUX_Libelle;
        }
        public Prestation( string idPrest, string MATERIAUX_Libelle)
        {
            this.idPrest = idPrest;
            this.MATERIAUX_Libelle = MATERIAUX_Libelle;
        }

        /// <summary>
        /// Returns 7 whatever the flags are, which is the cell count of the header with a reduction
        /// column (Libellé, Nombre, Unité, Prix Unitaire, Réduction, MHTVA, Code TVA).
        /// </summary>
        public static int getColumnCountForFacture(bool showReduc, bool showLib, bool showPrix)
        {
            return 7;
        }

        /// <summary>
        /// Every cell ends in a colon, including the last one. When showPrix is false only
        /// "Libellé:" is returned, and when showLib is false the string stays empty.
        /// </summary>
        public static string getHeaderForFacture(bool showReduc, bool showLib, bool showPrix)
        {
            string tableRow = "";

            if (showLib)
            {
                tableRow += "Libellé:";
                if (showPrix && showReduc != false) { tableRow += "Nombre:Unité:Prix Unitaire:Réduction:MHTVA:Code TVA:"; }
                else if (showPrix && !showReduc) { tableRow += "Nombre:Unité:Prix Unitaire:MHTVA:Code TVA:"; }
            }

            return tableRow;
        }

        public static int getColumnCountForDevis(bool showReduc, bool showLib, bool showPrix)
        {
            return 7;
        }

        /// <summary>
        /// Builds the same cells as getHeaderForFacture for quotes. The else branch tests only
        /// showPrix because the reduction case has already been taken by the first test.
        /// </summary>
        public static string getHeaderForDevis(bool showReduc, bool showLib, bool showPrix)
        {
            string tableRow = "";

            if (showLib)
            {
                tableRow = "Libellé:";
                if (showPrix && showReduc != false) { tableRow += "Nombre:Unité:Prix Unitaire:Réduction:MHTVA:Code TVA:"; }
                else if (showPrix) { tableRow += "Nombre:Unité:Prix Unitaire:MHTVA:Code TVA:"; };
            }
            return tableRow;
        }

        // Variables needed to build this Prestation display
        private string idPrestFacture;
        private string idPrest;
        private string MATERIAUX_Libelle;
        public string DEVIS_POSTE_PREST_MAT_FACTURE_Pourcent;
        public string DEVIS_POSTE_PREST_MAT_TVA;
        public decimal MTVA_Percent_fact;
        public decimal MTVAC_Percent_fact;
        public decimal MTVA_Prestation_Complete;
        public decimal MTVAC_Prestation_Complete;
        public bool LibVisibleDevis;
        public bool PrixVisibleDevis;

        public decimal DEVIS_POSTE_PREST_MAT_Reduction;
        public decimal DEVIS_POSTE_PREST_MAT_Nombre; // If type == "MAT"
        public string MATERIAUX_idMATMO;    // If type == "MO" => MO.idMO
        public string TypeMATMO;    // If type == "MO" => MO.Unite
        public decimal DEVIS_POSTE_PREST_MAT_PrixVente;
        public decimal MHTVA_Percent_fact;
        public decimal MHTVA_Prestation_Complete;
        public string Marque;
        public string Description;
        public int codeTVA;

        // Takes into account whether we should display reductions and so on
        // This is meant ONLY to display in the facture section
        public string ToString(bool showReduc, bool showLib, bool showPrix)
        {
            // idPrestFacture is set only by the three-argument constructor, so objects built with
            // the two-argument constructor always take the second branch below.
            string tableRow = "";

            //    PRESTATIONS DES FACTURES
            if (idPrestFacture != null && idPrestFacture != "")
            {
                if (showLib)
                {
                    tableRow = MATERIAUX_Libelle + ":";
                    // The amount cell applies the reduction to the full prestation amount: 200
                    // with a reduction of 10 gives 200 * (100 - 10) / 100 = 180. Without
                    // showReduc, MHTVA_Prestation_Complete is shown unreduced.
                    if (showPrix && showReduc != false) { tableRow += DEVIS_POSTE_PREST_MAT_Nombre + ":" + TypeMATMO + ":" + FormatMgr.FnFormatNumber(DEVIS_POSTE_PREST_MAT_PrixVente) + "€:" + DEVIS_POSTE_PREST_MAT_Reduction + "%:" + FormatMgr.FnFormatNumber(MHTVA_Prestation_Complete * (((decimal)(100) - DEVIS_POSTE_PREST_MAT_Reduction) / (decimal)(100))) + "€:" + tvaConverter.ConvertTVAtoCode(DEVIS_POSTE_PREST_MAT_TVA) + ":"; }
                    else if (showPrix && !showReduc) { tableRow += DEVIS_POSTE_PREST_MAT_Nombre + ":" + TypeMATMO + ":" + FormatMgr.FnFormatNumber(DEVIS_POSTE_PREST_MAT_PrixVente) + "€:" + FormatMgr.FnFormatNumber(MHTVA_Prestation_Complete) + "€:" + tvaConverter.ConvertTVAtoCode(DEVIS_POSTE_PREST_MAT_TVA) + ":"; }
                }
                else
                {
                    // Hiding the label hides the whole row: an empty string is returned instead of
                    // any cells.
                    return "";
                }
            }
            else// This is exclusively used for the print in excel posteForFacture
            {
                if (showLib)
                {
                    tableRow = MATERIAUX_Libelle + ":";

                    // This branch shows MHTVA_Percent_fact as stored. Unlike the invoice branch,
                    // it does not apply DEVIS_POSTE_PREST_MAT_Reduction to that amount.
                    if (showPrix && showReduc != false) { tableRow += DEVIS_POSTE_PREST_MAT_Nombre + ":" + TypeMATMO + ":" + FormatMgr.FnFormatNumber(DEVIS_POSTE_PREST_MAT_PrixVente) + "€:" + DEVIS_POSTE_PREST_MAT_Reduction + "%:" + FormatMgr.FnFormatNumber(MHTVA_Percent_fact) + ":" + tvaConverter.ConvertTVAtoCode(DEVIS_POSTE_PREST_MAT_TVA) + ":"; }
                    else if (showPrix && !showReduc) { tableRow += DEVIS_POSTE_PREST_MAT_Nombre + ":" + TypeMATMO + ":" + FormatMgr.FnFormatNumber(DEVIS_POSTE_PREST_MAT_PrixVente) + "€:" + FormatMgr.FnFormatNumber(MHTVA_Percent_fact) + "€:" + tvaConverter.ConvertTVAtoCode(DEVIS_POSTE_PREST_MAT_TVA) + ":"; }

                }
                else
                {
                    return "";
                }
            }
            return tableRow;
        }

        /// <summary>
        /// Builds an indented sub-line of brand and description. It returns empty only when both
        /// are empty strings, so a single empty field still yields five spaces, the other value and
        /// a separating space.
        /// </summary>
        public string getMarqueDescription()
        {
            if(Marque == "" && Description == "") { return ""; }
            return "     " + Marque + " " + Description;
        }
    }
}
