using System;
using System.Windows.Forms;
using System.Globalization;

namespace ValvoTo
{
    public static class matmoMgr
    {
        /// <summary>
        /// Escape a value for use inside a quoted SQL literal
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string escapeSql(string value)
        {
            // A null value stays null. Once concatenated into the query it becomes an empty
            // literal ''.
            if (value == null)
            {
                return value;
            }

            // Doubling backslashes stops them being read as escapes in dialects that use backslash
            // escapes. Doubling quotes keeps ' inside the literal. Example: O'B\ becomes O''B\\.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Get units text for a material
        /// </summary>
        /// <param name="DBID"></param>
        /// <returns></returns>
        public static string getTypeUniteForMat(string DBID)
        {
            // Every ';' and '|' is removed from the result, including any that belong to the label
            // itself.
            string strReturn = SQLQuery.FnExecSelectQuery("SELECT Libelle FROM `TYPE_UNITE_MATERIAUX` WHERE `ID` = '" + escapeSql(DBID) + "' ;", 0).Replace(";", "").Replace("|", "");
            return strReturn;
        }

        /// <summary>
        /// Get units text for  works
        /// </summary>
        /// <param name="DBID"></param>
        /// <returns></returns>
        public static string getTypeUniteForMO(string DBID)
        {
            string strReturn = SQLQuery.FnExecSelectQuery("SELECT Libelle FROM `TYPE_UNITE_MAINOEUVRE` WHERE `ID` = '" + escapeSql(DBID) + "' ;", 0).Replace(";", "").Replace("|", "");
            return strReturn;
        }

        /// <summary>
        /// internal material insert
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="lib">libelle</param>
        /// <param name="idTypeUnite"></param>
        /// <param name="prixAchat"></param>
        /// <param name="PCMarge"></param>
        /// <returns></returns>
        public static int insertNewMateriauxPrestationUnique(string reference, string lib, string idTypeUnite, decimal prixAchat, decimal PCMarge, string iDTypeMat, string prixVente)
        {
            int ID = 0;

            // ID is NULL so the database assigns the key. prixAchat and PCMarge are written with
            // the invariant culture's decimal separator. prixVente goes in as the text given.
            string strQuery = " INSERT INTO `MATERIAUX` (`ID`, `Reference`, `Libelle`, `IDTypeUnite`, `PrixAchat`, `PCMarge`, `IDTypeMateriaux`,  `PrixVente`) VALUES (NULL, '" + escapeSql(reference) + "','" + escapeSql(lib) + "','"
                + escapeSql(idTypeUnite) + "','" + prixAchat.ToString(CultureInfo.InvariantCulture) + "','" + PCMarge.ToString(CultureInfo.InvariantCulture) + "','" + escapeSql(iDTypeMat) + "' ,'" + escapeSql(prixVente) + "');";
            int IDReturn = SQLQuery.FnExecInsertQueryREturnID(strQuery);

            // Any negative result is returned as 0, so callers see 0 when no ID came back.
            if (IDReturn >= 0)
            {
                ID = IDReturn;
            }

            return ID;
        }


    }
}
