/*
 * Loads a quote from the database into a Devis object and renders its figures as text tables for
 * display. DevisGenerator.getDevis does the loading in this order: it reads a '|'-separated quote
 * record into a static Devis, attaches the site and client, and can then load the quote's items
 * and their material and labour lines. Query results are parsed as ';'-terminated rows of
 * '|'-separated columns. Devis keeps those items with the quote-level amounts and builds tables
 * where ':' separates cells and '|' ends a row; its per-rate method also raises the quote totals
 * to its sums. ClientLight keeps a running average of day counts per client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Builds Devis objects from the database; both public entry points reach the same loader,
    /// which writes into the static field below.
    /// </summary>
    public static class DevisGenerator
    {
        #region Attribut
        /// <summary>
        /// Quote being built; getDevis replaces it on every call and FnLoadPostesOptions fills
        /// whichever object it holds, so the loader only works after getDevis has assigned it.
        /// </summary>
        private static Devis devis;
        #endregion
        #region methode



        /// <summary>
        /// Loads a quote with its items and lines, the same as calling the overload with
        /// completeDevis set to true.
        /// </summary>
        public static Devis getDevis(string DBIDDevis)
        {

            return getDevis(DBIDDevis, true);
        }

        /// <summary>
        /// Splits the quote record on '|' and maps fields by position into a new Devis, then
        /// attaches site and client; with completeDevis false the item list stays empty. A missing
        /// field throws from the index, and a non-numeric flag throws from int.Parse.
        /// </summary>
        public static Devis getDevis(string DBIDDevis, bool completeDevis)
        {
            devis = new Devis(DBIDDevis);

            // The chained assignment stores the client id on the quote and keeps it for the Client
            // built after the fields are read.
            string DBIDClient = devis.DBIDClient =  DevisMgr.getDBIDClient(DBIDDevis);
            
            string infoDevis = DevisMgr.getDevisInfo(DBIDDevis);

            

            // Fields are picked by index, so the order of the record is a fixed contract; indices
            // 16, 22 and 23 are not read here.
            devis.numeroDevis = infoDevis.Split('|')[0];
            devis.dateDevis = infoDevis.Split('|')[1];
            devis.dateValidite =infoDevis.Split('|')[2];
            devis.TVAGlobale =infoDevis.Split('|')[3];
            // Flags arrive as integers; Convert.ToBoolean maps 0 to false and any other value to
            // true.
            devis.accepte =Convert.ToBoolean(int.Parse(infoDevis.Split('|')[4]));
            devis.attestation6PC =Convert.ToBoolean(int.Parse(infoDevis.Split('|')[5]));
            devis.DateInterventionFixee =Convert.ToBoolean(int.Parse(infoDevis.Split('|')[6]));
            devis.DateIntervention =infoDevis.Split('|')[7];
            devis.enlevClient =Convert.ToBoolean(int.Parse(infoDevis.Split('|')[8]));
            devis.reduction = Convert.ToBoolean(int.Parse(infoDevis.Split('|')[9]));
            devis.factureAccompte =Convert.ToBoolean(int.Parse(infoDevis.Split('|')[10]));
            devis.factureIntermediaire =Convert.ToBoolean(int.Parse(infoDevis.Split('|')[11]));
            devis.txtLibre =infoDevis.Split('|')[12];
            // The dot becomes a comma before decimal.Parse, which reads with the current culture,
            // so this expects a culture whose decimal separator is the comma.
            devis.MontantDevisTVAC =decimal.Parse(infoDevis.Split('|')[13].Replace(".", ","));
            devis.addChantier(new Chantier(infoDevis.Split('|')[14]));
            devis.montantAccompteHTVA = decimal.Parse(infoDevis.Split('|')[15]);
            devis.devisRefClient = infoDevis.Split('|')[17];
            devis.MontantDevisHTVA = decimal.Parse(infoDevis.Split('|')[18].Replace(".", ","));
            devis.NumPCReducGlobale = decimal.Parse(infoDevis.Split('|')[19].Replace(".", ","));
            devis.NumPCReducGlobale = FormatMgr.FnRoundNumber(devis.NumPCReducGlobale);
            // The VAT amount is derived, not read: with 1210 TVAC and 1000 HTVA it is 210.
            devis.MontantDevisTVA =devis.MontantDevisTVAC  - devis.MontantDevisHTVA;
            devis.PCAcompte = decimal.Parse(infoDevis.Split('|')[24].Replace(".", ","));
            devis.PrintAdrChantier = myBoolParser.Parse(infoDevis.Split('|')[20]);
            devis.PrintCoordonnees = myBoolParser.Parse(infoDevis.Split('|')[21]);
            devis.EtatDevis = myBoolParser.Parse(infoDevis.Split('|')[25]);
            devis.CanHaveReducFastAccepted = myBoolParser.Parse(infoDevis.Split('|')[26]);
            devis.PCReducFastAccepted=decimal.Parse(infoDevis.Split('|')[27].Replace('.',','));
            devis.isReducFastAcceptedValid = myBoolParser.Parse(infoDevis.Split('|')[28]);
            // Characters 0–3 are read as the year, 5–6 as the month and 8–9 as the day, so field
            // 29 must be in year-month-day order with one-character separators; shorter text
            // throws from Substring.
            devis.DateForReducFast = new DateTime(int.Parse(infoDevis.Split('|')[29].Substring(0,4)), int.Parse(infoDevis.Split('|')[29].Substring(5, 2)), int.Parse(infoDevis.Split('|')[29].Substring(8, 2)));

            devis.addClient(new Client(DBIDClient));
            // Items and lines need the quote already assigned to the static field, which is why
            // loading comes last.
            if (completeDevis){
                  FnLoadPostesOptions(DBIDDevis);
            }

      
            return devis;

          
        }

        /// <summary>
        /// Prepares a value for embedding between single quotes in SQL: backslashes are doubled
        /// first, then each quote becomes two, so x'y gives x''y and a\ gives a\\. Doing quotes
        /// first would double the backslashes added for them.
        /// </summary>
        private static string FnEscapeSql(object value)
        {
            string text = Convert.ToString(value);
            if (text == null)
            {
                return "";
            }
            return text.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// One UNION query returns the quote's items and options tagged 'POSTE' or 'OPTION' and
        /// sorted by their shared order column poo; each item then gets its own query for its
        /// material and labour lines. Both kinds go through addPoste, so the postes list holds
        /// options too.
        /// </summary>
        private static void FnLoadPostesOptions(String DBIDDevis)
        {   string reqPostesOptions = SQLQuery.FnExecSelectQuery("SELECT ID as IdPosteOption, Libelle, 'POSTE' as typePoste, Description, DescriptionDevis, DescriptionFacture, PosteOptionOrdre as poo FROM `DEVIS_POSTE` WHERE DEVIS_POSTE.IDDevis = '" + FnEscapeSql(DBIDDevis) + "' UNION SELECT ID as IdPosteOption, Libelle , 'OPTION' as typePoste, Description, DescriptionDevis, ' ' as DescriptionFacture, PosteOptionOrdre as poo FROM `DEVIS_OPTION` WHERE DEVIS_OPTION.IDDevis = '" + FnEscapeSql(DBIDDevis) + "'  ORDER BY poo ASC ; ", 0);
                // Each row ends with ';', so splitting gives one more piece than rows: "a|b;c|d;"
                // gives 3 pieces and 2 rows, and an empty result gives 0.
                int countPostesOptions = reqPostesOptions.Split(';').Length - 1;



            for (int i = 0; i < countPostesOptions; i++)
            {
                Poste p;
                // Columns 0 and 1 give the id and label; addPoste returns the same Poste so the
                // remaining fields can be set on it.
                p = devis.addPoste(new Poste(reqPostesOptions.Split(';')[i].Split('|')[0], reqPostesOptions.Split(';')[i].Split('|')[1]));


              

                // Column 2 holds the tag set by the query, which chooses the line query below.
                p.type_poste = reqPostesOptions.Split(';')[i].Split('|')[2];
                
                p.Description = reqPostesOptions.Split(';')[i].Split('|')[3];
                p.DescriptionDevis = reqPostesOptions.Split(';')[i].Split('|')[4];
                p.DescriptionFacture = reqPostesOptions.Split(';')[i].Split('|')[5];

                String reqPrestations = "";

                // Per line the query computes MHTVA = Nombre × PrixVente × (1 − Reduction/100) and
                // MTVA = MHTVA × TVA/100: 2 × 50 at 21% with 10% reduction gives 90 and 18.9.
                // Labour rows return empty Marque and Description so both halves of the UNION have
                // the same columns.
                if (p.type_poste == "POSTE")
                {
                    reqPrestations = SQLQuery.FnExecSelectQuery("SELECT DEVIS_POSTE_PREST_MAT.ID as idPrest, MATERIAUX.Libelle, DEVIS_POSTE_PREST_MAT.TVA, ( DEVIS_POSTE_PREST_MAT.Nombre * DEVIS_POSTE_PREST_MAT.PrixVente * DEVIS_POSTE_PREST_MAT.TVA / 100 * ( 1 - DEVIS_POSTE_PREST_MAT.Reduction/100  ) ) as 'MTVA' , ( DEVIS_POSTE_PREST_MAT.Nombre * DEVIS_POSTE_PREST_MAT.PrixVente * (1 µ DEVIS_POSTE_PREST_MAT.TVA/100 )* ( 1 - DEVIS_POSTE_PREST_MAT.Reduction/100  )) as 'MTVAC',  LibVisibleDevis, PrixVisibleDevis, DEVIS_POSTE_PREST_MAT.Reduction, DEVIS_POSTE_PREST_MAT.Nombre, MATERIAUX.IDTypeUnite as idMATMO, 'MAT' as 'TypeMATMO' , DEVIS_POSTE_PREST_MAT.PrixVente, ( DEVIS_POSTE_PREST_MAT.Nombre * DEVIS_POSTE_PREST_MAT.PrixVente * ( 1 - DEVIS_POSTE_PREST_MAT.Reduction/100  ) ) as 'MHTVA'  , MATERIAUX.Marque, MATERIAUX.Description, DEVIS_POSTE_PREST_MAT.PrestationOrdre as poo FROM DEVIS_POSTE_PREST_MAT, MATERIAUX , DEVIS_POSTE WHERE DEVIS_POSTE.IDDevis='" + FnEscapeSql(DBIDDevis) + "' AND MATERIAUX.ID = DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.IDPoste = DEVIS_POSTE.ID AND DEVIS_POSTE.ID = '" + FnEscapeSql(p.getDBID()) + "' UNION SELECT DEVIS_POSTE_PREST_MO.ID as idPrest, MAINOEUVRE.Libelle, DEVIS_POSTE_PREST_MO.TVA, ( DEVIS_POSTE_PREST_MO.Nombre * DEVIS_POSTE_PREST_MO.PrixVente * DEVIS_POSTE_PREST_MO.TVA / 100 * ( 1 - DEVIS_POSTE_PREST_MO.Reduction/100  ) ) as 'MTVA' , ( DEVIS_POSTE_PREST_MO.Nombre * DEVIS_POSTE_PREST_MO.PrixVente * (1 µ DEVIS_POSTE_PREST_MO.TVA/100 )* ( 1 - DEVIS_POSTE_PREST_MO.Reduction/100  )) as 'MTVAC',  LibVisibleDevis, PrixVisibleDevis, DEVIS_POSTE_PREST_MO.Reduction, DEVIS_POSTE_PREST_MO.Nombre, MAINOEUVRE.IDTypeUnite as idMATMO, 'MO' as 'TypeMATMO' , DEVIS_POSTE_PREST_MO.PrixVente,  ( DEVIS_POSTE_PREST_MO.Nombre * DEVIS_POSTE_PREST_MO.PrixVente * ( 1 - DEVIS_POSTE_PREST_MO.Reduction/100  ) ) as 'MHTVA' , '', '', DEVIS_POSTE_PREST_MO.PrestationOrdre as poo FROM DEVIS_POSTE_PREST_MO, MAINOEUVRE , DEVIS_POSTE WHERE DEVIS_POSTE.IDDevis='" + FnEscapeSql(DBIDDevis) + "' AND MAINOEUVRE.ID = DEVIS_POSTE_PREST_MO.IDMO AND DEVIS_POSTE_PREST_MO.IDPOSTE = DEVIS_POSTE.ID AND DEVIS_POSTE.ID = '" + FnEscapeSql(p.getDBID()) + "' ORDER BY poo ;     ");
                }
                else if (p.type_poste == "OPTION")
                {
                    // Same column layout as the item query, read from the option tables and joined
                    // on IDOPTION.
                    reqPrestations = SQLQuery.FnExecSelectQuery("SELECT DEVIS_OPTION_PREST_MAT.ID as idPrest, MATERIAUX.Libelle, DEVIS_OPTION_PREST_MAT.TVA, ( DEVIS_OPTION_PREST_MAT.Nombre * DEVIS_OPTION_PREST_MAT.PrixVente * DEVIS_OPTION_PREST_MAT.TVA / 100 * ( 1 - DEVIS_OPTION_PREST_MAT.Reduction/100  ) ) as 'MTVA' , ( DEVIS_OPTION_PREST_MAT.Nombre * DEVIS_OPTION_PREST_MAT.PrixVente * (1 µ DEVIS_OPTION_PREST_MAT.TVA/100 )* ( 1 - DEVIS_OPTION_PREST_MAT.Reduction/100  )) as 'MTVAC',  LibVisibleDevis, PrixVisibleDevis, DEVIS_OPTION_PREST_MAT.Reduction, DEVIS_OPTION_PREST_MAT.Nombre, MATERIAUX.IDTypeUnite as idMATMO, 'MAT' as 'TypeMATMO' , DEVIS_OPTION_PREST_MAT.PrixVente, ( DEVIS_OPTION_PREST_MAT.Nombre * DEVIS_OPTION_PREST_MAT.PrixVente * ( 1 - DEVIS_OPTION_PREST_MAT.Reduction/100  ) ) as 'MHTVA' , MATERIAUX.Marque, MATERIAUX.Description, DEVIS_OPTION_PREST_MAT.PrestationOrdre as poo   FROM DEVIS_OPTION_PREST_MAT, MATERIAUX , DEVIS_OPTION WHERE DEVIS_OPTION.IDDevis='" + FnEscapeSql(DBIDDevis) + "' AND MATERIAUX.ID = DEVIS_OPTION_PREST_MAT.IDMateriaux AND DEVIS_OPTION_PREST_MAT.IDOPTION = DEVIS_OPTION.ID AND DEVIS_OPTION.ID = '" + FnEscapeSql(p.getDBID()) + "' UNION SELECT DEVIS_OPTION_PREST_MO.ID as idPrest, MAINOEUVRE.Libelle, DEVIS_OPTION_PREST_MO.TVA, ( DEVIS_OPTION_PREST_MO.Nombre * DEVIS_OPTION_PREST_MO.PrixVente * DEVIS_OPTION_PREST_MO.TVA / 100 * ( 1 - DEVIS_OPTION_PREST_MO.Reduction/100  ) ) as 'MTVA' , ( DEVIS_OPTION_PREST_MO.Nombre * DEVIS_OPTION_PREST_MO.PrixVente * (1 µ DEVIS_OPTION_PREST_MO.TVA/100 )* ( 1 - DEVIS_OPTION_PREST_MO.Reduction/100  )) as 'MTVAC',  LibVisibleDevis, PrixVisibleDevis, DEVIS_OPTION_PREST_MO.Reduction, DEVIS_OPTION_PREST_MO.Nombre, MAINOEUVRE.IDTypeUnite as idMATMO, 'MO' as 'TypeMATMO' , DEVIS_OPTION_PREST_MO.PrixVente,  ( DEVIS_OPTION_PREST_MO.Nombre * DEVIS_OPTION_PREST_MO.PrixVente * ( 1 - DEVIS_OPTION_PREST_MO.Reduction/100  ) ) as 'MHTVA' , '', '', DEVIS_OPTION_PREST_MO.PrestationOrdre as poo  FROM DEVIS_OPTION_PREST_MO, MAINOEUVRE , DEVIS_OPTION WHERE DEVIS_OPTION.IDDevis='" + FnEscapeSql(DBIDDevis) + "' AND MAINOEUVRE.ID = DEVIS_OPTION_PREST_MO.IDMO AND DEVIS_OPTION_PREST_MO.IDOPTION = DEVIS_OPTION.ID AND DEVIS_OPTION.ID = '" + FnEscapeSql(p.getDBID()) + "'  ORDER BY poo ; ");
                }
                else
                {
                    return;
                }



                // Null columns and zero dates become empty text in the whole result before it is
                // split.
                reqPrestations = reqPrestations.Replace("null", "");
                reqPrestations = reqPrestations.Replace("0000-00-00", "");


                // Same trailing-';' row count as for the items.
                int countPrestations = reqPrestations.Split(';').Length - 1;

                Prestation pr;
                for (int j = 0; j < countPrestations; j++)
                {
                  // Column 0 is the line id and column 1 its label; addPrestation returns the
                  // object so its fields can be filled.
                  pr = p.addPrestation(new Prestation( reqPrestations.Split(';')[j].Split('|')[0],  reqPrestations.Split(';')[j].Split('|')[1]));



                    //popultation des champs
                  pr.DEVIS_POSTE_PREST_MAT_TVA=reqPrestations.Split(';')[j].Split('|')[2];
                  // Columns 3 and 4 are the VAT and VAT-included amounts computed in SQL, with the
                  // same dot-to-comma change as above.
                  pr.MTVA_Percent_fact =decimal.Parse(reqPrestations.Split(';')[j].Split('|')[3].Replace(".", ","));
                  pr.MTVAC_Percent_fact =decimal.Parse(reqPrestations.Split(';')[j].Split('|')[4].Replace(".", ","));
                  // Visibility flags are 0 or nonzero; a flag emptied by the null replacement
                  // above makes int.Parse throw.
                  pr.LibVisibleDevis =Convert.ToBoolean(int.Parse(reqPrestations.Split(';')[j].Split('|')[5]));
                  pr.PrixVisibleDevis =Convert.ToBoolean(int.Parse(reqPrestations.Split(';')[j].Split('|')[6]));
                  pr.DEVIS_POSTE_PREST_MAT_Reduction =decimal.Parse(reqPrestations.Split(';')[j].Split('|')[7].Replace(".", ","));
                  pr.DEVIS_POSTE_PREST_MAT_Nombre =decimal.Parse(reqPrestations.Split(';')[j].Split('|')[8].Replace(".", ","));
                  pr.MATERIAUX_idMATMO = reqPrestations.Split(';')[j].Split('|')[9];
                    // Column 10 is the 'MAT' or 'MO' tag, lowercased and tested for "mat" first;
                    // the unit type is then looked up from the id in column 9, and a line with
                    // neither tag keeps TypeMATMO unset.
                    if(reqPrestations.Split(';')[j].Split('|')[10].ToLower().Contains("mat"))
                  {
                      pr.TypeMATMO = matmoMgr.getTypeUniteForMat(reqPrestations.Split(';')[j].Split('|')[9]);
                  }
                    else if (reqPrestations.Split(';')[j].Split('|')[10].ToLower().Contains("mo"))
                    {
                        pr.TypeMATMO = matmoMgr.getTypeUniteForMO(reqPrestations.Split(';')[j].Split('|')[9]);
                    }
                  // Column 11 is the unit price and column 12 the reduced amount before VAT that
                  // the per-rate totals add up.
                  pr.DEVIS_POSTE_PREST_MAT_PrixVente = decimal.Parse(reqPrestations.Split(';')[j].Split('|')[11].Replace(".", ","));
                  pr.MHTVA_Percent_fact = decimal.Parse(reqPrestations.Split(';')[j].Split('|')[12].Replace(".", ","));
                  // Empty for labour lines, whose query returns '' in these two columns; the order
                  // column poo at index 15 is not read.
                  pr.Marque = reqPrestations.Split(';')[j].Split('|')[13];
                  pr.Description = reqPrestations.Split(';')[j].Split('|')[14];


                }
            }

        
        }

        #endregion
    }

    /// <summary>
    /// Holds a client id and name with the day counts added for it, keeping averageDays equal to
    /// the mean of every count added so far.
    /// </summary>
    class ClientLight
    {
        public List<double> lstDaysBetweenFacturationAndPayment;
        public string DBID;
        public string Name;
        public double averageDays;

        public ClientLight(string DBID, string Name)
        {
            this.lstDaysBetweenFacturationAndPayment = new List<double>();
            this.DBID = DBID;
            this.Name = Name;
        }

        /// <summary>
        /// The mean is recomputed over the whole list on each call: adding 10 then 20 leaves
        /// averageDays at 15.
        /// </summary>
        public void addDays(double d)
        {
            lstDaysBetweenFacturationAndPayment.Add(d);
            averageDays = lstDaysBetweenFacturationAndPayment.Average();
        }

        /// <summary>
        /// Computes the mean on demand; Enumerable.Average throws InvalidOperationException on an
        /// empty list, while averageDays stays 0 until the first addDays.
        /// </summary>
        public double getAverage()
        {
            return lstDaysBetweenFacturationAndPayment.Average();
        }

    }


    /// <summary>
    /// Holds one quote's items, invoices, site, client and amounts, and renders them as
    /// ':'-separated cells in '|'-terminated rows. Several renderers drop empty cells by collapsing
    /// "::" into ":".
    /// </summary>
    public class Devis
    {
        #region attributs

        //NoScopeAttributs
        private string DBIDDevis;
        /// <summary>
        /// Filled with both items and options by DevisGenerator, told apart by type_poste.
        /// </summary>
        private List<Poste> postes;
        private List<Poste> options;
        private List<Poste> posteOptionsOrdered;
        private List<Facture> factures;
        private Chantier chantier;
        private Client client;
        public Boolean EtatDevis;
        private String DBIDFacture;

        //scopeAttributs

        public Boolean attestation6PC;
        public Boolean enlevClient;
        public Boolean DateInterventionFixee;
        public Boolean reduction;
        public decimal NumPCReducGlobale;
        public string DateIntervention;
        public string DBIDClient;
        public string numeroDevis;
        public string dateDevis;
        public string dateValidite;
        public Boolean accepte;
        /// <summary>
        /// Rounded per-rate sums left by the last getGeneralFactureInfoTotauxPerTVAWithReduc call.
        /// </summary>
        public decimal sumTVA;
        public decimal sumHTVA;
        public decimal sumTVAC;

        //autres
        public Boolean factureIntermediaire;
        public Boolean factureAccompte;
        public decimal montantAccompteHTVA;
        public string txtLibre;
        public decimal PCMontantDevis;
        public string TVAGlobale;
        public decimal MontantDevisHTVA;
        public decimal MontantDevisTVAC;
        public decimal MontantDevisTVA;
        public string devisRefClient;
        public Boolean PrintAdrChantier;
        public Boolean PrintCoordonnees;
        public decimal PCAcompte;
        public Boolean CanHaveReducFastAccepted;
        public decimal PCReducFastAccepted;
        public Boolean isReducFastAcceptedValid;
        public DateTime DateForReducFast;



        #endregion

        #region methodes
        /// <summary>
        /// Site and client stay null until addChantier and addClient run, and the methods returning
        /// their text need them set first.
        /// </summary>
        public Devis(string DBIDDevis)
        {
            this.DBIDDevis = DBIDDevis;
            postes = new List<Poste>();
            options = new List<Poste>();
            factures = new List<Facture>();

        }

        public void addChantier(Chantier c)
        {
            this.chantier = c;
        }

        public string getAdresseChantier()
        {
            return chantier.ToString();
        }

        public void addClient(Client c)
        {
            this.client = c;

        }

        public string getInfoChantier()
        {
            return this.chantier.ToString();
        }

        public Poste addPoste(Poste p)
        {
            this.postes.Add(p);
            return p;
        }

        public Facture addFacture(Facture f)
        {
            this.factures.Add(f);
            return f;
        }


        public string getInfoClient()
        {
            return client.ToString();
        }

        public List<Poste> getListPostes()
        {

            return postes;
        }

        public List<Facture> getListFactures()
        {

            return factures;
        }


        public List<Poste> getListOptions()
        {
            return options;
        }

        /// <summary>
        /// The header has two '|'-ended rows, so splitting gives 3 pieces and the count is 2.
        /// </summary>
        public int getCountHeaderLines()
        {
            return getGeneralDevisInfoHeader().Split('|').Length - 1;
        }

        public int getCountHeaderColumns()
        {
            // Three labels and three values give 6 colons, so 7 pieces, minus 1, divided by 2 rows
            // gives 3 columns.
            return (getGeneralDevisInfoHeader().Split(':').Length - 1) / this.getCountHeaderLines();
        }

        public string getPourAccordMessage()
        {
            return myTextLibrary.getPourAccordMessage();
        }

        public string getGeneralDevisInfoHeader()
        {
            String result = "";


            result += "Numéro Devis:Date Devis:Date Echéance:|";



            result = result + this.numeroDevis + ":" + FormatMgr.FnFormatDate(this.dateDevis) + ":" + FormatMgr.FnFormatDate(this.dateValidite) + ":|";

            return result;
        }

        public string getGeneralDevisInfoTotaux()
        {
            String result = "";


            // With more than one rate, the regime cell is left empty and then removed by the "::"
            // collapse.
            if (getCountListTVA() > 1)
            {
                result += "Montant HTVA::Montant TVA:Montant TVAC:|";



                result = result + FormatMgr.FnFormatNumber(this.MontantDevisHTVA) + "€::" + FormatMgr.FnFormatNumber(this.MontantDevisTVAC - this.MontantDevisHTVA) + "€:" + FormatMgr.FnFormatNumber(this.MontantDevisTVAC) + "€:|";
            }
            else
            {
                result += "Montant HTVA:Régime TVA:Montant TVA:Montant TVAC:|";



                // The single regime comes from DevisMgr.getDevisTVAGlobale for this quote id, not
                // from the TVAGlobale field.
                result = result + FormatMgr.FnFormatNumber(this.MontantDevisHTVA) + "€:" + DevisMgr.getDevisTVAGlobale(DBIDDevis) + "%:" + FormatMgr.FnFormatNumber(this.MontantDevisTVAC - this.MontantDevisHTVA) + "€:" + FormatMgr.FnFormatNumber(this.MontantDevisTVAC) + "€:|";
            }

            // One pass is enough here because each row has only one empty cell.
            result = result.Replace("::",":");
            return result;
        }

        /// <summary>
        /// Each optional line is prefixed with a carriage return, so the caller gets one text block
        /// with a line per enabled flag.
        /// </summary>
        public string getGeneralDevisInfoExtra()
        {
            String result = "";

            result = result ?? "";


            if (this.factureAccompte)
            {
                // PCAcompte is written with decimal's default ToString while the amount goes
                // through FnFormatNumber.
                result += "\rFacture d'acompte " + this.PCAcompte + "% :" + FormatMgr.FnFormatNumber(this.montantAccompteHTVA) + "€ HTVA";
            }




            if (this.factureIntermediaire)
            {
                result += "\rFactures intermédiaires en fonction de l'avancement";
            }


            if (this.reduction)
            {
                result += "\rRéduction client:" + this.NumPCReducGlobale.ToString() + "%";
            }

            if (this.attestation6PC)
            {
                result += "\rAttestation à signer par le propriétaire afin de valider le taux de 6%";
            }


            if (this.enlevClient)
            {
                result += "\rEnlèvement par le client";
            }

            if (this.DateInterventionFixee)
            {
                result = result + "\rDate d'intervention : " + FormatMgr.FnFormatDate(this.DateIntervention);
            }




            // Free text is skipped when empty or still the placeholder "texte libre", compared in
            // lowercase.
            if (this.txtLibre != "" && this.txtLibre.ToLower() != "texte libre")
            {
                // Appended without a leading carriage return, unlike the lines above.
                result += this.txtLibre;
            }


            return result;
        }

        public bool hasAReducTotal()
        {
            // Any nonzero percentage counts, negative included.
            if (this.NumPCReducGlobale != 0)
            {
                return true;
            }
            return false;
        }

        public string getMontantReducTotal()
        {
            String result = "";

            if (this.NumPCReducGlobale != 0)
            {
                // With 1000 HTVA, 1210 TVAC and 10%, the cells are 1000, 10%, 100, 900, 189 and
                // 1089.
                result += "Montant HTVA:% Réduction:Montant Réduction:Montant HTVA:Montant TVA:Montant TVAC:|";



                result = result + FormatMgr.FnFormatNumber(this.MontantDevisHTVA) + "€:" + this.NumPCReducGlobale + "%:" + FormatMgr.FnFormatNumber(this.MontantDevisHTVA * (this.NumPCReducGlobale / 100)) + "€:" + FormatMgr.FnFormatNumber(this.MontantDevisHTVA * (1 - this.NumPCReducGlobale / 100)) + "€:" + FormatMgr.FnFormatNumber((this.MontantDevisTVAC - this.MontantDevisHTVA) * (1 - (this.NumPCReducGlobale / 100))) + "€:" + FormatMgr.FnFormatNumber(this.MontantDevisTVAC * (1 - this.NumPCReducGlobale / 100)) + "€:|";
            }

            return result;
        }


        /// <summary>
        /// Gathers the rates of every line of every entry in postes, options included, in
        /// first-seen order; a rate is treated as already present when a stored rate's text
        /// contains it.
        /// </summary>
        public List<string> getListTVA()
        {
            List<string> result = new List<String>();


            foreach (Poste p in this.postes)
            {
                foreach (Prestation pr in p.getListPrestations())
                {
                    if (result.Count == 0)
                    {
                        result.Add(pr.DEVIS_POSTE_PREST_MAT_TVA);
                    }
                    else
                    {
                        Boolean tvaFound = false;
                        foreach (string t in result)
                        {
                            if (t.Contains(pr.DEVIS_POSTE_PREST_MAT_TVA))
                            {
                                tvaFound = true;
                            }
                        }

                        if (!tvaFound)
                        {
                            result.Add(pr.DEVIS_POSTE_PREST_MAT_TVA);
                        }

                    }


                }
            }

            return result;
        }


        /// <summary>
        /// Same scan and matching rule as getListTVA, returning only the count; the totals methods
        /// compare it with 1 to decide whether to show a single VAT regime.
        /// </summary>
        public int getCountListTVA()
        {
            List<string> result = new List<String>();

            int count=0;

            foreach (Poste p in this.postes)
            {
                foreach (Prestation pr in p.getListPrestations())
                {
                    if (result.Count == 0)
                    {
                        result.Add(pr.DEVIS_POSTE_PREST_MAT_TVA);

                        count++;
                    }
                    else
                    {
                        Boolean tvaFound = false;
                        foreach (string t in result)
                        {
                            if (t.Contains(pr.DEVIS_POSTE_PREST_MAT_TVA))
                            {
                                tvaFound = true;
                            }
                        }

                        if (!tvaFound)
                        {
                            result.Add(pr.DEVIS_POSTE_PREST_MAT_TVA);

                            count++;
                        }

                    }


                }
            }

            return count;
        }

        public string getGeneralFactureInfoTotauxPerTVAHeaderWithReduc()
        {
            // Adds the reduction and reduced-amount columns, matching the six cells of the
            // per-rate row with reduction.
            if (this.hasAReducTotal() || this.isReducFastAcceptedValid) // si il y a une reduc => columns montant reduit
            {
                return "Code TVA:Régime TVA:M.HTVA:Réduction:M.HTVA Réduit:M.TVA:|";
            }
            else
            {
                return "Code TVA:Régime TVA:M.HTVA:M.TVA:|";
            }
        }


        /// <summary>
        /// Builds the one-row total for a single VAT rate and, as a side effect, leaves the rounded
        /// sums in the sum fields and may raise the quote-level amounts. Returns an empty string
        /// when the rate has no amount before VAT.
        /// </summary>
        public string getGeneralFactureInfoTotauxPerTVAWithReduc(string tva)
        {
            String result = "";
            // Reset so that each call sums only its own rate rather than adding to the previous
            // call.
            this.sumHTVA = 0;
            this.sumTVA = 0;
            this.sumTVAC = 0;
            foreach (Poste p in this.postes)
            {
                // Only entries tagged POSTE count toward the totals; options are skipped.
                if (p.type_poste == "POSTE")
                {
                    foreach (Prestation pr in p.getListPrestations())
                    {
                        // Exact text match, unlike the containment test in getListTVA.
                        if (pr.DEVIS_POSTE_PREST_MAT_TVA == tva)
                        {
                            this.sumHTVA += pr.MHTVA_Percent_fact;
                            this.sumTVA += pr.MTVA_Percent_fact;
                            this.sumTVAC += pr.MTVAC_Percent_fact;

                        }

                    }
                }
            }


            decimal reducGlobale = this.NumPCReducGlobale;

            // Rounded before the comparisons below so the raised quote amounts hold rounded
            // values.
            sumTVAC = FormatMgr.FnRoundNumber(sumTVAC);
            sumTVA = FormatMgr.FnRoundNumber(sumTVA);
            sumHTVA = FormatMgr.FnRoundNumber(sumHTVA);

            // Each quote-level amount is raised to the rounded per-rate sum whenever that sum is
            // larger, so MontantDevisTVAC, MontantDevisTVA and MontantDevisHTVA are never below it.
            if (sumTVAC > MontantDevisTVAC)
            {
                MontantDevisTVAC = sumTVAC;
            }

            if (sumTVA > MontantDevisTVA)
            {
                MontantDevisTVA = sumTVA;
            }

            if (sumHTVA > MontantDevisHTVA)
            {
                MontantDevisHTVA = sumHTVA;
            }

            if (isReducFastAcceptedValid)
            {
                // Two reductions combine multiplicatively: 10% and 5% give 100 − 90 × 95 / 100 =
                // 14.5%.
                reducGlobale = 100 - (((100 - NumPCReducGlobale) * (100 - PCReducFastAccepted) / 100));
            }

            if (this.sumHTVA != 0)
            {
                if (this.hasAReducTotal() || this.isReducFastAcceptedValid)
                {
                    // The VAT cell is derived from sumTVAC − sumHTVA, reduced like the amount: 500
                    // HTVA at 14.5% gives a reduced amount of 427.5.
                    result = result + tvaConverter.ConvertTVAtoCode(tva) + ":" + tva + "%:" + FormatMgr.FnFormatNumber(this.sumHTVA) + "€:" + FormatMgr.FnFormatNumber(reducGlobale) + "%:" + FormatMgr.FnFormatNumber(this.sumHTVA * (100 - reducGlobale) / 100) + "€:" + FormatMgr.FnFormatNumber((this.sumTVAC - this.sumHTVA) * (100 - reducGlobale) / 100) + "€:|";

                }
                else
                {
                    result = result + tvaConverter.ConvertTVAtoCode(tva) + ":" + tva + "%:" + FormatMgr.FnFormatNumber(this.sumHTVA) + "€:" + FormatMgr.FnFormatNumber(this.sumTVAC - this.sumHTVA) + "€:|";
                }


            }

            return result;
        }


        /// <summary>
        /// Four-column header for rows built without a reduction.
        /// </summary>
        public string getGeneralFactureInfoTotauxPerTVAHeader()
        {

            return "Code TVA:Régime TVA:M.HTVA:M.TVA:|";

        }


        /// <summary>
        /// Builds the quote totals table, with reduction columns when a global or fast-acceptance
        /// reduction applies.
        /// </summary>
        public string getGeneralDevisInfoTotauxWithReduc()
        {
            String result = "";

            String tvaRegime = "Régime TVA";
            String tvapcent = this.TVAGlobale + "%";

            // With several rates, both regime cells become empty and are removed by the collapse
            // at the end.
            if (this.getCountListTVA() > 1)
            {
                tvaRegime = "";
                tvapcent = "";
            }

            String MontantPayed = "Acquitté";
            String MontantPayedAmount = "0";

            // A zero paid amount blanks both the label and the value so their column disappears
            // after the collapse.
            if (decimal.Parse(MontantPayedAmount) == 0)
            {
                MontantPayedAmount = MontantPayed = "";
            }
            else
            {
                MontantPayedAmount = MontantPayedAmount + "€";
            }


            if (this.hasAReducTotal() || this.isReducFastAcceptedValid) //en cas de reduction, il ya plus de colonnes au tableau et nouvelles valeurs
            {
                decimal reducGlobale = NumPCReducGlobale;
                if (isReducFastAcceptedValid)
                {
                    reducGlobale = 100 - (((100 - NumPCReducGlobale) * (100 - PCReducFastAccepted) / 100));
                }

                // Holds the reduced amount before VAT, rounded: 1000 at 14.5% gives 855.
                decimal reducValue = FormatMgr.FnRoundNumber(MontantDevisHTVA * (100 - (reducGlobale)) / 100);
                
                result = result + "Totaux:Montant HTVA:% Réduction:Montant Réduction:Montant HTVA:" + tvaRegime + ":Montant TVA:A payer:|";



                // The reduction cell is HTVA minus the reduced amount, 1000 − 855 = 145, while VAT
                // and the amount to pay are scaled by the same factor.
                result = result + " :" + FormatMgr.FnFormatNumber(this.MontantDevisHTVA) + "€:" + FormatMgr.FnFormatNumber(reducGlobale) + "%:" + FormatMgr.FnFormatNumber(this.MontantDevisHTVA - reducValue) + "€:" + FormatMgr.FnFormatNumber(this.MontantDevisHTVA * (100 - reducGlobale) / 100) + "€:" + tvapcent + ":" + FormatMgr.FnFormatNumber((this.MontantDevisTVAC - this.MontantDevisHTVA) * (100 - reducGlobale) / 100) + "€:" + FormatMgr.FnFormatNumber(this.MontantDevisTVAC * (100 - reducGlobale) / 100) + "€:|";
            }
            else// sinon pareil qu'avant 
            {


                result = result + "Totaux:Montant HTVA:" + tvaRegime + ":Montant TVA::" + MontantPayed + ":A payer:|";



                result = result + " :" + FormatMgr.FnFormatNumber(this.MontantDevisHTVA) + "€:" + tvapcent + ":" + FormatMgr.FnFormatNumber(this.MontantDevisTVAC - this.MontantDevisHTVA) + "€::" + MontantPayedAmount + ":" + FormatMgr.FnFormatNumber(this.MontantDevisTVAC) + "€:|";

            }
            // A loop is needed because runs of empty cells leave ":::", which one Replace pass
            // only turns into "::".
            while (result.Contains("::"))
            {
                result = result.Replace("::", ":");
            }
            return result;
        }
        #endregion
    }
}
