/*
 * Generates the next sequential reference for quotes, direct-invoice quotes, invoices, materials,
 * labour and single services. Each method reads the highest existing reference with a given prefix
 * and adds one to its four-digit counter. The steps are: fetch the top row with ORDER BY DESC
 * LIMIT 1, take the first '|'-separated piece of the result, cut out the counter with Substring,
 * increment it, and pad it back to four digits. Quote and invoice numbers also embed the last
 * three digits of the current year, so their counters restart at 0001 each year.
 */
using System;
using System.Linq;

namespace ValvoTo
{
    public static class RefMgr
    {
        /// <summary>
        /// When true, each generator prints the number it produced to the console; it is false here
        /// and nothing in this class changes it.
        /// </summary>
        static bool DEBUG = false;
        
        /// <summary>
        /// Builds 'Z-' numbers with the same layout as getNewNumeroDevis but with a separate
        /// counter, because the LIKE filter only sees 'Z-' rows of the current year.
        /// </summary>
        public static string getNewNumeroDevisForDirectFacture()
        {
            // DESC ordering on text picks the highest counter only because counters are
            // zero-padded to four digits, which makes string order match numeric order within one
            // prefix and year.
            string strQuery = "SELECT NumeroDevis from DEVIS WHERE NumeroDevis like 'Z-" + DateTime.Today.ToString("yyyy").Substring(1,3) + "%' ORDER BY NumeroDevis DESC LIMIT 1 ; ";


            string strList = SQLQuery.FnExecSelectQuery(strQuery, 0);

            int j = strList.Length - strList.Replace("|", "").Length;
            j = j / "|".Length;

            string strAutoincrement = "0";
            // No matching row yields an empty string, which leaves the counter at 0, so the first
            // number of the year ends in 0001.
            if (strList != "")
            {
                string[] resultRow = strList.Split('|')[0].Split('|');

                // Characters 0-1 are the prefix and 2-4 the year digits, so Substring(5, 4) reads
                // the counter. A stored number ending in 0041 gives "0041", which becomes 42 and
                // is written back as 0042.
                strAutoincrement = resultRow[0].Substring(5, 4);
            }

            int autoincrement = int.Parse(strAutoincrement) + 1;
            // Substring(1, 3) on the four-digit year drops its first digit and keeps the last
            // three. PadLeft(4, '0') restores the zero padding but does not shorten values longer
            // than four digits.
            string n = "Z-" + DateTime.Today.ToString("yyyy").Substring(1, 3) + autoincrement.ToString().PadLeft(4, '0');

            if (DEBUG)
                Console.WriteLine(n);

            return n;
        }

        /// <summary>
        /// Quote numbers use the prefix 'D-'; the steps match getNewNumeroDevisForDirectFacture.
        /// </summary>
        public static string getNewNumeroDevis()
        {
            string strQuery = "SELECT NumeroDevis from DEVIS WHERE NumeroDevis like 'D-" + DateTime.Today.ToString("yyyy").Substring(1, 3) + "%' ORDER BY NumeroDevis DESC LIMIT 1 ; ";


            string strList = SQLQuery.FnExecSelectQuery(strQuery, 0);

            int j = strList.Length - strList.Replace("|", "").Length;
            j = j / "|".Length;

            string strAutoincrement = "0";
            if (strList != "")
            {
                string[] resultRow = strList.Split('|')[0].Split('|');

                strAutoincrement = resultRow[0].Substring(5, 4);
            }

            int autoincrement = int.Parse(strAutoincrement) + 1;
            string n = "D-" + DateTime.Today.ToString("yyyy").Substring(1,3) + autoincrement.ToString().PadLeft(4, '0');

            if (DEBUG)
                Console.WriteLine(n);

            return n;
        }

        /// <summary>
        /// Invoice numbers use the prefix 'F-' from FACTURE.NumeroFacture, with the same year and
        /// counter layout.
        /// </summary>
        public static string getNewNumeroFacture()
        {
            string strQuery = "SELECT NumeroFacture from FACTURE WHERE NumeroFacture like 'F-" + DateTime.Today.ToString("yyyy").Substring(1, 3) + "%' ORDER BY NumeroFacture DESC LIMIT 1 ; ";
            
            string strList = SQLQuery.FnExecSelectQuery(strQuery, 0);

            int j = strList.Length - strList.Replace("|", "").Length;
            j = j / "|".Length;

            string strAutoincrement = "0";
            if (strList != "")
            {
                string[] resultRow = strList.Split('|')[0].Split('|');

                strAutoincrement = resultRow[0].Substring(5, 4);
            }

            int autoincrement = int.Parse(strAutoincrement) + 1;
            string n = "F-" + DateTime.Today.ToString("yyyy").Substring(1, 3) + autoincrement.ToString().PadLeft(4, '0');

            if (DEBUG)
                Console.WriteLine(n);

            return n;

        }


        /// <summary>
        /// Material references have no year part: 'MB-' plus four digits, so Substring(3, 4) starts
        /// after the dash. A top reference MB-0007 yields MB-0008, and the counter does not reset
        /// by year.
        /// </summary>
        public static string getNewNumeroMateriauxBase()
        {
            string strQuery = "SELECT Reference from MATERIAUX WHERE Reference LIKE 'MB%' ORDER BY Reference DESC LIMIT 1 ; ";

            string strList = SQLQuery.FnExecSelectQuery(strQuery, 0);

            int j = strList.Length - strList.Replace("|", "").Length;
            j = j / "|".Length;

            string strAutoincrement = "0";
            if (strList != "")
            {
                string[] resultRow = strList.Split('|')[0].Split('|');

                strAutoincrement = resultRow[0].Substring(3, 4);
            }

            int autoincrement = int.Parse(strAutoincrement) + 1;
            string n = "MB-" + autoincrement.ToString().PadLeft(4, '0');

            if (DEBUG)
                Console.WriteLine(n);

            return n;
        }

        /// <summary>
        /// Works like getNewNumeroMateriauxBase with the 'MC' prefix. The material prefixes share
        /// the MATERIAUX table, but each keeps its own counter because of the LIKE filter.
        /// </summary>
        public static string getNewNumeroMateriauxCompo()
        {
            string strQuery = "SELECT Reference from MATERIAUX WHERE Reference LIKE 'MC%' ORDER BY Reference DESC LIMIT 1 ; ";

            string strList = SQLQuery.FnExecSelectQuery(strQuery, 0);

            int j = strList.Length - strList.Replace("|", "").Length;
            j = j / "|".Length;

            string strAutoincrement = "0";
            if (strList != "")
            {
                string[] resultRow = strList.Split('|')[0].Split('|');

                strAutoincrement = resultRow[0].Substring(3, 4);
            }

            int autoincrement = int.Parse(strAutoincrement) + 1;
            string n = "MC-" + autoincrement.ToString().PadLeft(4, '0');

            if (DEBUG)
                Console.WriteLine(n);

            return n;
        }

        /// <summary>
        /// 'MF' variant of the material reference generator.
        /// </summary>
        public static string getNewNumeroMateriauxFini()
        {
            string strQuery = "SELECT Reference from MATERIAUX WHERE Reference LIKE 'MF%' ORDER BY Reference DESC LIMIT 1 ; ";

            string strList = SQLQuery.FnExecSelectQuery(strQuery, 0);

            int j = strList.Length - strList.Replace("|", "").Length;
            j = j / "|".Length;

            string strAutoincrement = "0";
            if (strList != "")
            {
                string[] resultRow = strList.Split('|')[0].Split('|');

                strAutoincrement = resultRow[0].Substring(3, 4);
            }

            int autoincrement = int.Parse(strAutoincrement) + 1;
            string n = "MF-" + autoincrement.ToString().PadLeft(4, '0');

            if (DEBUG)
                Console.WriteLine(n);

            return n;
        }


        /// <summary>
        /// 'ML' variant of the material reference generator.
        /// </summary>
        public static string getNewNumeroMateriauxLocation()
        {
            string strQuery = "SELECT Reference from MATERIAUX WHERE Reference LIKE 'ML%' ORDER BY Reference DESC LIMIT 1 ; ";

            string strList = SQLQuery.FnExecSelectQuery(strQuery, 0);

            int j = strList.Length - strList.Replace("|", "").Length;
            j = j / "|".Length;

            string strAutoincrement = "0";
            if (strList != "")
            {
                string[] resultRow = strList.Split('|')[0].Split('|');

                strAutoincrement = resultRow[0].Substring(3, 4);
            }

            int autoincrement = int.Parse(strAutoincrement) + 1;
            string n = "ML-" + autoincrement.ToString().PadLeft(4, '0');

            if (DEBUG)
                Console.WriteLine(n);

            return n;

        }

        /// <summary>
        /// Labour references read the MAINOEUVRE table with the prefix 'MO-'.
        /// </summary>
        public static string getNewNumeroMainOeuvre()
        {
            string strQuery = "SELECT Reference from MAINOEUVRE WHERE Reference LIKE 'MO%' ORDER BY Reference DESC LIMIT 1 ; ";

            string strList = SQLQuery.FnExecSelectQuery(strQuery, 0);

            int j = strList.Length - strList.Replace("|", "").Length;
            j = j / "|".Length;

            string strAutoincrement = "0";
            if (strList != "")
            {
                string[] resultRow = strList.Split('|')[0].Split('|');

                strAutoincrement = resultRow[0].Substring(3, 4);
            }

            int autoincrement = int.Parse(strAutoincrement) + 1;
            string n = "MO-" + autoincrement.ToString().PadLeft(4, '0');

            if (DEBUG)
                Console.WriteLine(n);

            return n;
        }

        /// <summary>
        /// Single-service references use the prefix 'PU-' but are looked up in MATERIAUX, so their
        /// counter follows the existing 'PU' rows in that table.
        /// </summary>
        public static string getNewNumeroPrestationUnique()
        {
            string strQuery = "SELECT Reference from MATERIAUX WHERE Reference LIKE 'PU%' ORDER BY Reference DESC LIMIT 1 ; ";

            string strList = SQLQuery.FnExecSelectQuery(strQuery, 0);

            int j = strList.Length - strList.Replace("|", "").Length;
            j = j / "|".Length;

            string strAutoincrement = "0";
            if (strList != "")
            {
                string[] resultRow = strList.Split('|')[0].Split('|');

                strAutoincrement = resultRow[0].Substring(3, 4);
            }

            int autoincrement = int.Parse(strAutoincrement) + 1;
            string n = "PU-" + autoincrement.ToString().PadLeft(4, '0');

            if (DEBUG)
                Console.WriteLine(n);

            return n;

        }
    }
}
