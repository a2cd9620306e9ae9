/*
 * Formats grid cell values, strings and decimals as numbers rounded to two decimals, and rewrites
 * ISO-style dates as day/month/year. Each number formatter scales by 100, rounds to a whole
 * number, then divides by 100. The string and cell overloads keep a trailing "€" or "%" and output
 * a dot separator. The decimal overloads output a comma separator with exactly two fraction
 * digits.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ValvoTo
{
    public static class FormatMgr
    {
        public static object FnFormatNumber(DataGridViewCell p)
        {
            // Null, DBNull or empty values return "" and leave the cell untouched.
            if (p.Value == null || p.Value == DBNull.Value || p.Value == (object)"")
            { return ""; }

            String containseuro = "";
            if (p.Value.ToString().Contains('€'))
                containseuro = "€";

            // '%' is checked after '€', so a value holding both keeps only "%" as its suffix.
            if (p.Value.ToString().Contains('%'))
                containseuro = "%";

            // Dots become commas before parsing, so parsing depends on the current culture reading
            // a comma as the decimal separator; text that still fails to parse throws
            // FormatException.
            decimal ff = decimal.Parse(p.Value.ToString().Replace("€", "").Replace("%", "").Replace(".", ","));
            decimal df = ff * 100;
            // For example, 12,345 becomes 1234,5, rounds away from zero to 1235, then becomes
            // 12,35.
            df = Math.Round(df, 0, MidpointRounding.AwayFromZero);
            df = df / 100;
            // The formatted text is also written back into the cell, so the caller's grid changes.
            p.Value = df.ToString().Replace(",", ".") + containseuro;
            
            return p.Value;
        }
        public static string FnFormatNumber(string p)
        {
            if (p == "")
            { return ""; }

            String containseuro = "";
            if (p.Contains('€'))
                containseuro = "€";

            if (p.Contains('%'))
                containseuro = "%";

            // Same parsing and culture dependence as the cell overload.
            decimal ff = decimal.Parse(p.Replace("€", "").Replace("%", "").Replace(".", ","));
            decimal df = ff * 100;
            df = Math.Round(df, 0, MidpointRounding.AwayFromZero);
            df = df / 100;

            return df.ToString().Replace(",", ".") + containseuro;

        }
        public static string FnFormatNumber(decimal ff )
        {

            decimal df = ff * 100;
            df = Math.Round(df, 0, MidpointRounding.AwayFromZero);
            df = df / 100;
            string p = df.ToString();

            String containseuro = "";
            if (p.Contains('€'))
                containseuro = "€";

            if (p.Contains('%'))
                containseuro = "%";


            // The fraction is padded or cut to two digits, so 2.5 becomes "2,50".
            if (p.ToString().Contains("."))
            {
                string s1 = p.ToString().Split('.')[0];
                return s1 + "," + p.ToString().Split('.')[1].PadRight(2, '0').Substring(0, 2) + containseuro;
            }
            else if (p.ToString().Contains(","))
            {
                string s1 = p.ToString().Split(',')[0];
                return s1 + "," + p.ToString().Split(',')[1].PadRight(2, '0').Substring(0, 2) + containseuro;
            }
            else
            return p.ToString().Replace(",", ".") + containseuro;

        }

        public static string FnFormatDate(string p)
        {
            // Only the ten-character yyyy-MM-dd shape is rewritten to dd/MM/yyyy; any other input
            // is returned unchanged.
            if (p.Length ==10 && p.Substring(4, 1) == "-" && p.Substring(7, 1) == "-")
            { 
                p = p.Substring(8, 2) + "/" + p.Substring(5, 2) + "/" + p.Substring(0,4);
            }
 
            return p;
        }

        internal static decimal FnRoundNumber(decimal ff)
        {
            decimal df = ff * 100;
            df = Math.Round(df, 0, MidpointRounding.AwayFromZero);
            df = df / 100; 

            return df;
        }

        internal static string FnFormatNumberForReduc(decimal pp)
        {
            decimal df = pp * 100;
            // Without a rounding mode, Math.Round rounds midpoints to even, so 0.125 gives 0,12
            // here but 0,13 in FnFormatNumber.
            df = Math.Round(df);
            df = df / 100;
            string p = df.ToString();

            String containseuro = "";
            if (p.Contains('€'))
                containseuro = "€";

            if (p.Contains('%'))
                containseuro = "%";


            if (p.ToString().Contains("."))
            {
                string s1 = p.ToString().Split('.')[0];
                return s1 + "," + p.ToString().Split('.')[1].PadRight(2, '0').Substring(0, 2) + containseuro;
            }
            else if (p.ToString().Contains(","))
            {
                string s1 = p.ToString().Split(',')[0];
                return s1 + "," + p.ToString().Split(',')[1].PadRight(2, '0').Substring(0, 2) + containseuro;
            }
            else
                return p.ToString().Replace(",", ".") + containseuro;
        }
    }
}
