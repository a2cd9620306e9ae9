/*
 * Reads single values from GENERAL_SETTINGS through FnExecSelectQueryOneRecordReturn. Several
 * queries select literal strings alongside columns, so the returned text is already laid out for
 * printing, with '\\r' literals as line breaks. Boolean flags go through myBoolParser.Parse.
 */
using System;

namespace ValvoTo
{
    public static class configMgr
    {

        internal static decimal getMontantRappel()
        {
            decimal montant = 0;
            string ret = SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT MontantRappel FROM GENERAL_SETTINGS");
            // Decimal.Parse uses the current culture. On null, empty or malformed text, the
            // exception is written to the console and 0 is returned.
            try
            {
                montant = Decimal.Parse(ret);
            }
            catch(Exception e)
            {
                Console.WriteLine(e.ToString());
            }
             
            return montant;
        }

    internal static string getMyEmail()
        {
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT email FROM GENERAL_SETTINGS");
        }
    internal static string getNomPrenom()
        {
            // The ' ' literal column puts a space between Nom and Prenom.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT Nom,' ', Prenom FROM GENERAL_SETTINGS");
        }

 internal static bool getPrintDevisNrOnFactureDefault()
        {
            return myBoolParser.Parse(SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT PrintDevisNrOnFacture FROM GENERAL_SETTINGS"));
        }

 internal static bool getPrintNoDevisDefault()
        {
            return myBoolParser.Parse(SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT PrintDevisNrOnFacture FROM GENERAL_SETTINGS"));
        }

 internal static bool getPrintCoordDefault()
        {
            return myBoolParser.Parse(SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT PrintCoordDefault FROM GENERAL_SETTINGS"));
        }



    internal static string getBankInfo()
        {
            // Returns the bank name and the account separated by ': '.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT NomBanque, ': ', CompteBanque FROM GENERAL_SETTINGS");
        }

 internal static string getFactureInfoSociete()
        {
            // Puts the company name and type on one line, then 'TVA:' and the number on the next.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT NomSoc,' ', TypeSoc, '\\r', 'TVA:',TVA FROM GENERAL_SETTINGS");
        }
 internal static string getFactureInfoCoordonnees()
        {
            // Starts with a line break, then puts GSM and email, street and number, and postcode,
            // locality and country on separate lines.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT '\\r', GSM, ' ', email,'\\r', AdrRue,' ', AdrNumero,'\\r', AdrCP, ' ',AdrLoc, ', ',AdrPays FROM GENERAL_SETTINGS");
        }
 internal static string getFactureInfoCoordonneesContact()
        {
            // Returns only the contact part: GSM and email on two lines.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT GSM, '\\r', email FROM GENERAL_SETTINGS");
        }
 internal static string getFactureInfoCoordonneesAdresse()
        {
            // Returns only the address part of the block above, without the leading line break.
            return SQLQuery.FnExecSelectQueryOneRecordReturn("SELECT AdrRue,' ', AdrNumero,'\\r', AdrCP, ' ',AdrLoc, ', ',AdrPays FROM GENERAL_SETTINGS");
        }









    }
}
