/*
 * Reads and writes supplier rows in the FOURNISSEUR table by building SQL text and passing it to
 * SQLQuery. GetFournisseur only assembles an in-memory Fournisseur from loose values.
 * AddNewFournisseur and UpdateFournisseur write such an object back, and the two listing methods
 * return XML for rows whose Active column is '1'. Deletion only clears Active, so removed
 * suppliers drop out of both listings but remain in the table and can still be updated.
 */
using ValvoTo.Objects;
namespace ValvoTo.Managers
{
    public static class FournisseurMgr
    {
        /// <summary>
        /// Maps the short parameters onto fields by position: t Titre, n Nom, p Prenom, ns
        /// NomSociete, ts TypeSociete, g GSM, e email, and ar, an, ac, al the street, number,
        /// postcode and locality. ap, the country, comes after tva and ttva in the initializer.
        /// Nothing is read from the database here.
        /// </summary>
        public static Fournisseur GetFournisseur(string DBIDFournisseur, 
                                                string IDFournisseur, 
                                                string t, 
                                                string n, 
                                                string p,
                                                string ns,
                                                string ts, 
                                                string tel, 
                                                string g, 
                                                string e, 
                                                string ar, 
                                                string an, 
                                                string ac, 
                                                string al,
                                                string ap, 
                                                string tva, 
                                                double ttva, 
                                                bool active)
        {
            return new Fournisseur(DBIDFournisseur)
            {
                _IDFournisseur = IDFournisseur,
                _Titre = t,
                _Nom = n,
                _Prenom = p,
                _NomSociete =ns,
                _TypeSociete = ts,
                _Telephone = tel,
                _GSM = g,
                _email = e,
                _AdrFactRue = ar,
                _AdrFactNo = an,
                _AdrFactCP = ac,
                _AdrFactLoc = al,
                _TauxTVADefaut = ttva,
                _TVA = tva,
                _Active = active,
                _AdrFactPays = ap
            };
        }



        public static int AddNewFournisseur(Fournisseur f)
        {
            // The bool is stored as '0' or '1', matching the Active='1' filters used by the
            // listing queries.
            int Active = 0;
            if (f._Active == true) Active = 1;
            // Every text field goes through SqlText.Escape before it is quoted. The numeric rate
            // and the 0/1 flag are written in as text without escaping. The column list and the
            // VALUES list must stay aligned position by position when a field is added.
            string queryInsertNewFournisseur = "INSERT INTO `FOURNISSEUR` (`ID`, `IDFournisseur`," +
                 " `Titre`, `Nom`, `Prenom`, `NomSociete`,`TypeSociete`, `Telephone`, `GSM`,`email`, `AdrFactRue`, `AdrFactNo`, `AdrFactCP`, `AdrFactLoc`," +
                                                                                        " `AdrFactPays`, " +
                                                                                        "`TVA`, `TauxTVADefaut`, `Active`) \r\n" +
                     "                                                     VALUES (' ', '" + SqlText.Escape(f._IDFournisseur) + "', '" + SqlText.Escape(f._Titre) + "', '" + SqlText.Escape(f._Nom) +
                                                                        "', '" + SqlText.Escape(f._Prenom) + "', '" + SqlText.Escape(f._NomSociete) + "', '" + SqlText.Escape(f._TypeSociete) + "', '" + SqlText.Escape(f._Telephone) + "' ,'" + SqlText.Escape(f._GSM) + "' ,'" + SqlText.Escape(f._email) + "','" +
                                                                        SqlText.Escape(f._AdrFactRue) + "','" + SqlText.Escape(f._AdrFactNo) + "','" +
                                                                        SqlText.Escape(f._AdrFactCP) + "','" + SqlText.Escape(f._AdrFactLoc) + "','" + 
                                                                        SqlText.Escape(f._AdrFactPays) + "','" + SqlText.Escape(f._TVA) + "','" + f._TauxTVADefaut + "','" + Active + "' )";
            // The returned int is whatever FnExecInsertQueryREturnID reports for this insert.
            int ret=SQLQuery.FnExecInsertQueryREturnID(queryInsertNewFournisseur);
            return ret;


        }

        public static string GetActiveFournisseurs()
        {
            string rows="";
            // Only suppliers with Active='1' are returned, sorted by Nom. ID is aliased to id, and
            // these columns are the fields callers get back in the XML.
            string queryListFournisseur = "SELECT FOURNISSEUR.ID as id, FOURNISSEUR.Titre, FOURNISSEUR.Nom, FOURNISSEUR.Prenom, FOURNISSEUR.NomSociete, FOURNISSEUR.TypeSociete, FOURNISSEUR.TVA as TVA, FOURNISSEUR.AdrFactRue, FOURNISSEUR.AdrFactNo, FOURNISSEUR.AdrFactCP, FOURNISSEUR.AdrFactLoc,  FOURNISSEUR.Telephone, FOURNISSEUR.GSM, FOURNISSEUR.Email  "+
                                        "    FROM FOURNISSEUR  "+
                                        "    WHERE FOURNISSEUR.Active='1'  "+
                                        "ORDER BY FOURNISSEUR.Nom  ";

            rows = SQLQuery.FnExecSelectQueryXML(queryListFournisseur);
               
            return rows;
        }

        public static string GetActiveFournisseursForSearchArguments(string search)
        {
            string rows="";
            // search is pasted between FROM FOURNISSEUR and the Active test with no separator
            // added. It must therefore supply the WHERE keyword and a trailing AND, for example "
            // WHERE FOURNISSEUR.Nom LIKE 'A%' AND ".
            string queryListFournisseur = "SELECT FOURNISSEUR.ID as id, FOURNISSEUR.Titre, FOURNISSEUR.Nom, FOURNISSEUR.Prenom, FOURNISSEUR.NomSociete, FOURNISSEUR.TypeSociete, FOURNISSEUR.TVA as TVA, FOURNISSEUR.AdrFactRue, FOURNISSEUR.AdrFactNo, FOURNISSEUR.AdrFactCP, FOURNISSEUR.AdrFactLoc,  FOURNISSEUR.Telephone, FOURNISSEUR.GSM, FOURNISSEUR.Email  " +
                                        "    FROM FOURNISSEUR  "+search+ 
                                        "    FOURNISSEUR.Active='1'  " +
                                        "ORDER BY FOURNISSEUR.Nom  ";

            rows = SQLQuery.FnExecSelectQueryXML(queryListFournisseur);
               
            return rows;
        }

        public static bool UpdateFournisseur(Fournisseur f)
        {
            int Active = 0;
            if (f._Active == true) Active = 1;
            // Overwrites every stored column, including Active, for the row whose ID equals
            // f._DBIDFournisseur. Escape turns null into an empty string, so any field left null
            // on the object is saved as ''.
            string queryUpdateFournisseur = "UPDATE `FOURNISSEUR` SET  `IDFournisseur` = '" + SqlText.Escape(f._IDFournisseur) + "', `Titre` = '" + SqlText.Escape(f._Titre) + "', `Nom` = '" + SqlText.Escape(f._Nom) + "', `Prenom` = '" + SqlText.Escape(f._Prenom) + "', `Telephone` = '" + SqlText.Escape(f._Telephone) + "', `GSM` = '" + SqlText.Escape(f._GSM) + "', `Email` = '" + SqlText.Escape(f._email) + "', `AdrFactRue` = '" + SqlText.Escape(f._AdrFactRue) + "', `AdrFactNo` = '" + SqlText.Escape(f._AdrFactNo) + "', `AdrFactCP` = '" + SqlText.Escape(f._AdrFactCP) + "', `AdrFactLoc` = '" + SqlText.Escape(f._AdrFactLoc) + "' , `TVA` = '" + SqlText.Escape(f._TVA) + "' , `TypeSociete` = '" + SqlText.Escape(f._TypeSociete) + "' , `NomSociete` = '" + SqlText.Escape(f._NomSociete) + "' ,    AdrFactPays='" + SqlText.Escape(f._AdrFactPays) + "' , TauxTVADefaut='" + f._TauxTVADefaut + "', Active='" + Active + "' WHERE `FOURNISSEUR`.`ID` = '" + SqlText.Escape(f._DBIDFournisseur) + "'  ;";
           
            // The bool result is whatever FnExecUpdateQuery reports.
            return SQLQuery.FnExecUpdateQuery(queryUpdateFournisseur);
        }

        
        


        public static bool deleteFournisseur(string DBIDFournisseur)
        {
            // The row is kept with Active='0', which both listing queries exclude.
            // UpdateFournisseur with _Active true makes it active again.
            string queryDelete = "UPDATE `FOURNISSEUR` SET `Active` = '0' WHERE `FOURNISSEUR`.`ID`='"+SqlText.Escape(DBIDFournisseur)+"';";
            return SQLQuery.FnExecUpdateQuery(queryDelete); ;
        }
    }
}
