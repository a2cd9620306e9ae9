/*
 * Builds SQL reminder queries for quotes (DEVIS) and invoices (FACTURE) from today's local date
 * and returns what SQLQuery gives back unchanged. Dates are inlined as 'yyyy-MM-dd' text and
 * compared strictly, so a date equal to today only qualifies from the next day. Quotes have two
 * reminder windows: the first while today lies between DatePremierRappel and DateSecondRappel, the
 * second after DateSecondRappel. Both apply only between DateDebutValidite and DateFinValidite.
 * Invoices are flagged once DateEcheance has passed, and again for a late notice after more than
 * 15 days. Detail lists use FnExecSelectQueryXML, ID lists FnExecSelectQuery with 0, and counts
 * FnExecSelectCount.
 */
using System;

namespace ValvoTo
{
    /// <summary>
    /// Holds no state: each method rebuilds its query from DateTime.Today on every call, so results
    /// shift at local midnight with nothing cached to clear.
    /// </summary>
    public static class RappelsMgr
    {
        /// <summary>
        /// Selects client contact and quote details for quotes due a second reminder. A quote must
        /// be active, have EtatDevis '1', have a DateSecondRappel before today, still be inside its
        /// validity period and have no DateRappelMailSent02 yet. Once DateRappelMailSent02 is
        /// written for a quote, it drops out of this list. Rows are sorted by client title, surname
        /// and first name. The join through DEVIS.IDClient means a quote with no matching CLIENT
        /// row is not returned.
        /// </summary>
        public static string get_2nd_RappelsDevis()
        {
            string strQuery = " SELECT " +
                            " CLIENT.ID as ClientId, DEVIS.ID as DevisId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.AdrFactRue, CLIENT.AdrFactNo, CLIENT.AdrFactCP, CLIENT.AdrFactLoc, CLIENT.Telephone, CLIENT.GSM, CLIENT.Email, " +
                            "  DEVIS.NumeroDevis , DEVIS.MontantHTVA, DEVIS.DateDebutValidite, DEVIS.DateFinValidite , " +
                            " DEVIS.DateRappelMailSent01, " +
                            " DEVIS.DateRappelMailSent02, " +
                            " DEVIS.DateRappelCourrier " +
                            " FROM `CLIENT` , `DEVIS` " +
                            " WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='1' " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateRappelMailSent02 IS NULL " +
                            " ORDER BY CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom ;";


            string ret = SQLQuery.FnExecSelectQueryXML(strQuery);

            return ret;
        }

        /// <summary>
        /// Uses the same columns and ordering as get_2nd_RappelsDevis, but for the first reminder
        /// window: DatePremierRappel before today and DateSecondRappel after today, with
        /// DateRappelMailSent01 still null. The two windows are split by DateSecondRappel, so on
        /// the day equal to DateSecondRappel a quote matches neither query. It moves to the second
        /// list the following day.
        /// </summary>
        public static string get_1st_RappelsDevis()
        {
            string strQuery = " SELECT " +
                            " CLIENT.ID as ClientId, DEVIS.ID as DevisId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.AdrFactRue, CLIENT.AdrFactNo, CLIENT.AdrFactCP, CLIENT.AdrFactLoc, CLIENT.Telephone, CLIENT.GSM, CLIENT.Email, " +
                            "  DEVIS.NumeroDevis , DEVIS.MontantHTVA, DEVIS.DateDebutValidite, DEVIS.DateFinValidite , " +
                            " DEVIS.DateRappelMailSent01, " +
                            " DEVIS.DateRappelMailSent02, " +
                            " DEVIS.DateRappelCourrier " +
                            " FROM `CLIENT` , `DEVIS` " +
                            " WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='1' " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DatePremierRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateRappelMailSent01 IS NULL " +
                            " ORDER BY CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom ;";


            string ret = SQLQuery.FnExecSelectQueryXML(strQuery);

            return ret;
        }

        /// <summary>
        /// Combines the pending first-reminder quotes (same conditions as get_1st_RappelsDevis)
        /// with quotes past DateSecondRappel whose second mail is unsent. The second branch filters
        /// on Accepte '0' instead of EtatDevis. The branches cannot overlap on the same quote,
        /// since one needs DateSecondRappel after today and the other before it. UNION also drops
        /// exact duplicate rows. With no ORDER BY, row order is whatever the database returns.
        /// </summary>
        public static string get_Active_RappelsDevisNotSent()
        {
            string strQuery = " SELECT " +
                            " CLIENT.ID as ClientId, DEVIS.ID as DevisId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.AdrFactRue, CLIENT.AdrFactNo, CLIENT.AdrFactCP, CLIENT.AdrFactLoc, CLIENT.Telephone, CLIENT.GSM, CLIENT.Email, " +
                            "  DEVIS.NumeroDevis , DEVIS.MontantHTVA, DEVIS.DateDebutValidite, DEVIS.DateFinValidite , " +
                            " DEVIS.DateRappelMailSent01, " +
                            " DEVIS.DateRappelMailSent02, " +
                            " DEVIS.DateRappelCourrier " +
                            " FROM `CLIENT` , `DEVIS` " +
                            " WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='1' " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DatePremierRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateRappelMailSent01 IS NULL " +
                            " UNION " +
                            " SELECT " +
                            " CLIENT.ID as ClientId, DEVIS.ID as DevisId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.AdrFactRue, CLIENT.AdrFactNo, CLIENT.AdrFactCP, CLIENT.AdrFactLoc, CLIENT.Telephone, CLIENT.GSM, CLIENT.Email, " +
                            "  DEVIS.NumeroDevis , DEVIS.MontantHTVA, DEVIS.DateDebutValidite, DEVIS.DateFinValidite , " +
                            " DEVIS.DateRappelMailSent01, " +
                            " DEVIS.DateRappelMailSent02, " +
                            " DEVIS.DateRappelCourrier " +
                            " FROM `CLIENT` , `DEVIS` " +
                            " WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.Accepte='0' " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateRappelMailSent02 IS NULL " +
                            "  ";


            string ret = SQLQuery.FnExecSelectQueryXML(strQuery);

            return ret;
        }

        /// <summary>
        /// Returns only the IDs of quotes in the first-reminder window whose DateRappelMailSent01
        /// is null. There is no CLIENT join, so a quote is listed even if its IDClient matches no
        /// client row. The result is the string FnExecSelectQuery produces when called with 0.
        /// </summary>
        public static string get_Active_RappelsDevisNotSent01_DevisID()
        {
            string strQuery = " SELECT " +
                            "   DEVIS.ID as DevisId  " +
                            " FROM " +
                            "  `DEVIS`  WHERE  DEVIS.Active='1' AND DEVIS.EtatDevis='1'  " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DatePremierRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateRappelMailSent01 IS NULL " +
                            "  ";


            string ret = SQLQuery.FnExecSelectQuery(strQuery,0);

            return ret;
        }
        /// <summary>
        /// This is the ID-only query for the second reminder: quotes with EtatDevis '1', past
        /// DateSecondRappel, still valid, and without DateRappelMailSent02. Unlike the second
        /// branch of get_Active_RappelsDevisNotSent, it filters on EtatDevis rather than Accepte
        /// and has no CLIENT join, so the two can list different quotes.
        /// </summary>
        public static string get_Active_RappelsDevisNotSent02_DevisID()
        {
            string strQuery = " SELECT " +
                            "   DEVIS.ID as DevisId  " +
                            " FROM " +
                            "  `DEVIS` WHERE  " +
                            "   DEVIS.Active='1' AND DEVIS.EtatDevis='1'  " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateRappelMailSent02 IS NULL " +
                            "  ";


            string ret = SQLQuery.FnExecSelectQuery(strQuery, 0);

            return ret;
        }

        /// <summary>
        /// Mirrors get_Active_RappelsDevisNotSent with IS NOT NULL. It returns first-window quotes
        /// whose first mail date is recorded, plus quotes past DateSecondRappel (Accepte '0') whose
        /// second mail date is recorded. A quote mailed once that has since passed
        /// DateSecondRappel, with no second mail date, is not listed here. When its Accepte is '0',
        /// it appears in the second branch of the not-sent list instead.
        /// </summary>
        public static string get_Active_RappelsDevisSent()
        {
            string strQuery = " SELECT " +
                            " CLIENT.ID as ClientId, DEVIS.ID as DevisId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.AdrFactRue, CLIENT.AdrFactNo, CLIENT.AdrFactCP, CLIENT.AdrFactLoc, CLIENT.Telephone, CLIENT.GSM, CLIENT.Email, " +
                            "  DEVIS.NumeroDevis , DEVIS.MontantHTVA, DEVIS.DateDebutValidite, DEVIS.DateFinValidite , " +
                            " DEVIS.DateRappelMailSent01, " +
                            " DEVIS.DateRappelMailSent02, " +
                            " DEVIS.DateRappelCourrier " +
                            " FROM `CLIENT` , `DEVIS` " +
                            " WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='1' " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DatePremierRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateRappelMailSent01 IS NOT NULL " +
                            " UNION " +
                            " SELECT " +
                            " CLIENT.ID as ClientId, DEVIS.ID as DevisId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.AdrFactRue, CLIENT.AdrFactNo, CLIENT.AdrFactCP, CLIENT.AdrFactLoc, CLIENT.Telephone, CLIENT.GSM, CLIENT.Email, " +
                            "  DEVIS.NumeroDevis , DEVIS.MontantHTVA, DEVIS.DateDebutValidite, DEVIS.DateFinValidite , " +
                            " DEVIS.DateRappelMailSent01, " +
                            " DEVIS.DateRappelMailSent02, " +
                            " DEVIS.DateRappelCourrier " +
                            " FROM `CLIENT` , `DEVIS` " +
                            " WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.Accepte='0' " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateRappelMailSent02 IS NOT NULL " +
                            " ";

            string ret = SQLQuery.FnExecSelectQueryXML(strQuery);

            return ret;
        }

        /// <summary>
        /// Uses the same two windows as the sent and not-sent lists but places no condition on the
        /// mail-sent dates. It therefore returns every quote currently in either reminder window,
        /// whatever was already mailed. The first branch needs EtatDevis '1', the second Accepte
        /// '0'.
        /// </summary>
        public static string get_Active_RappelsDevis_All()
        {

            string strQuery = " SELECT " +
                            " CLIENT.ID as ClientId, DEVIS.ID as DevisId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.AdrFactRue, CLIENT.AdrFactNo, CLIENT.AdrFactCP, CLIENT.AdrFactLoc, CLIENT.Telephone, CLIENT.GSM, CLIENT.Email, " +
                            "  DEVIS.NumeroDevis , DEVIS.MontantHTVA, DEVIS.DateDebutValidite, DEVIS.DateFinValidite , " +
                            " DEVIS.DateRappelMailSent01, " +
                            " DEVIS.DateRappelMailSent02, " +
                            " DEVIS.DateRappelCourrier " +
                            " FROM `CLIENT` , `DEVIS` " +
                            " WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='1' " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DatePremierRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            "   UNION " +
                            " SELECT " +
                            " CLIENT.ID as ClientId, DEVIS.ID as DevisId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.AdrFactRue, CLIENT.AdrFactNo, CLIENT.AdrFactCP, CLIENT.AdrFactLoc, CLIENT.Telephone, CLIENT.GSM, CLIENT.Email, " +
                            "  DEVIS.NumeroDevis , DEVIS.MontantHTVA, DEVIS.DateDebutValidite, DEVIS.DateFinValidite , " +
                            " DEVIS.DateRappelMailSent01, " +
                            " DEVIS.DateRappelMailSent02, " +
                            " DEVIS.DateRappelCourrier " +
                            " FROM `CLIENT` , `DEVIS` " +
                            " WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.Accepte='0' " +
                            " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateSecondRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            "  ";

            string ret = SQLQuery.FnExecSelectQueryXML(strQuery);

            return ret;
        }

        /// <summary>
        /// Lists every active unpaid invoice whose DateEcheance is before today, whatever reminders
        /// were already sent. The site address comes from ADRESSE_CHANTIER, reached through the
        /// invoice's quote: FACTURE.IDDevis, then DEVIS.IDAddresseChantier. These are inner joins,
        /// so an invoice without a linked quote or address row is left out. The amount returned is
        /// MontantHTVA.
        /// </summary>
        public static string get_Active_RappelsFacture_All()
        {
  
            string strQuery = " SELECT " +
                            " CLIENT.ID as ClientId, FACTURE.ID as FactureId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, ADRESSE_CHANTIER.AdrChantRue, ADRESSE_CHANTIER.AdrChantNo, ADRESSE_CHANTIER.AdrChantCP, ADRESSE_CHANTIER.AdrChantLocalite,  CLIENT.GSM, CLIENT.Email, " +
                            "  FACTURE.NumeroFacture , FACTURE.MontantHTVA, FACTURE.DateFacturation, FACTURE.DateEcheance , " +
                            " FACTURE.DateRappelMail, " +
                            " FACTURE.DateRappelCourrier, FACTURE.DateRappelNotifLate" +
                            " FROM `CLIENT` , `FACTURE`, `ADRESSE_CHANTIER`, `DEVIS` " +
                            " WHERE FACTURE.IDClient=CLIENT.ID   AND FACTURE.IDDevis = DEVIS.ID AND DEVIS.IDAddresseChantier = ADRESSE_CHANTIER.ID AND FACTURE.Active='1' AND FACTURE.Paye='0' " +
                            "  AND FACTURE.DateEcheance < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                            "; ";


            string ret = SQLQuery.FnExecSelectQueryXML(strQuery);

            return ret;
        }

        /// <summary>
        /// Narrows get_Active_RappelsFacture_All to invoices with no DateRappelNotifLate and a due
        /// date before today minus 15 days. On day 20 of a month the cutoff is day 5. An invoice
        /// due on day 5 is excluded, while one due on day 4, 16 days overdue, is included.
        /// </summary>
        public static string get_RappelsFacture_Late15Days()
        {
  
            string strQuery = " SELECT " +
                            " CLIENT.ID as ClientId, FACTURE.ID as FactureId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, ADRESSE_CHANTIER.AdrChantRue, ADRESSE_CHANTIER.AdrChantNo, ADRESSE_CHANTIER.AdrChantCP, ADRESSE_CHANTIER.AdrChantLocalite,  CLIENT.GSM, CLIENT.Email, " +
                            "  FACTURE.NumeroFacture , FACTURE.MontantHTVA, FACTURE.DateFacturation, FACTURE.DateEcheance , " +
                            " FACTURE.DateRappelMail, " +
                            " FACTURE.DateRappelCourrier, FACTURE.DateRappelNotifLate" +
                            " FROM `CLIENT` , `FACTURE`, `ADRESSE_CHANTIER`, `DEVIS` " +
                            " WHERE FACTURE.IDClient=CLIENT.ID   AND FACTURE.IDDevis = DEVIS.ID AND DEVIS.IDAddresseChantier = ADRESSE_CHANTIER.ID AND FACTURE.Active='1' AND FACTURE.Paye='0' AND DateRappelNotifLate IS NULL   " +
                            "  AND FACTURE.DateEcheance < '" + DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd") + "' " +
                            "; ";


            string ret = SQLQuery.FnExecSelectQueryXML(strQuery);

            return ret;
        }

        /// <summary>
        /// Counts the quote IDs picked by the two branches of get_Active_RappelsDevisNotSent, with
        /// the same filters, through a derived table named rappels. UNION removes duplicate IDs
        /// before COUNT(*), so each quote counts once. NOTIF is not consulted, so the count can
        /// exceed the rows getListNewRappelDevisToNotification returns, since that query skips
        /// quotes already notified.
        /// </summary>
        public static int getCountNewRappelDevisToNotification()
        {
            string strQuery = "SELECT COUNT(*) FROM ( " +
                                "SELECT DEVIS.ID FROM `CLIENT` , `DEVIS` WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='1' " +
                                                    " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DatePremierRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateSecondRappel > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateRappelMailSent01 IS NULL " +
                                                    "UNION " +
                                                    "SELECT DEVIS.ID FROM `CLIENT` , `DEVIS` WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.Accepte='0' " +
                                                    " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateSecondRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateRappelMailSent02 IS NULL " +
                            " ) as rappels " +
                            " ;";

            int ret = SQLQuery.FnExecSelectCount(strQuery);

            return ret;
        }

        /// <summary>
        /// Returns each quote ID with a constant label column, '1er Rappel' or '2e Rappel', for the
        /// same two windows. It excludes any quote whose ID already appears in
        /// NOTIF.IDDevisToRappel with a Texte matching that level's LIKE patterns. In LIKE, %
        /// matches any run of characters and _ exactly one, so each __ needs at least two
        /// characters at that spot. Both branches return two columns, as UNION requires.
        /// </summary>
        public static string getListNewRappelDevisToNotification()
        {
            string strQuery = "SELECT DEVIS.ID, '1er Rappel' FROM `CLIENT` , `DEVIS` WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='1' " +
                                                    " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DatePremierRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateSecondRappel > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateRappelMailSent01 IS NULL " +
                                                   " AND DEVIS.ID NOT IN ( SELECT DISTINCT NOTIF.IDDevisToRappel FROM NOTIF WHERE Texte LIKE 'DEVIS%__' AND Texte LIKE '%__1er Rappel%__' ) " +
                                                    "UNION " +
                                                    "SELECT DEVIS.ID, '2e Rappel' FROM `CLIENT` , `DEVIS` WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.Accepte='0' " +
                                                    " AND DEVIS.DateDebutValidite<'" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateSecondRappel < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateFinValidite > '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND DEVIS.DateRappelMailSent02 IS NULL " +
                                                    " AND DEVIS.ID NOT IN ( SELECT DISTINCT NOTIF.IDDevisToRappel FROM NOTIF WHERE Texte LIKE 'DEVIS%__ %__2e Rappel%__' ) " + 
                            " ;";

            string ret = SQLQuery.FnExecSelectQuery(strQuery,0);

            return ret;
        }

        /// <summary>
        /// Lists overdue active unpaid invoices where at least one reminder is recorded:
        /// DateRappelMail or DateRappelNotifLate is set. Unlike get_Active_RappelsFacture_All, it
        /// returns MontantTVAC instead of MontantHTVA. The due-date test is strict, so an invoice
        /// due today is not yet included.
        /// </summary>
        public static string get_Active_RappelsFacturesSent()
        {
            string strQuery = " SELECT " +
                            " CLIENT.ID as ClientId, FACTURE.ID as FactureId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom,  ADRESSE_CHANTIER.AdrChantRue, ADRESSE_CHANTIER.AdrChantNo, ADRESSE_CHANTIER.AdrChantCP, ADRESSE_CHANTIER.AdrChantLocalite, CLIENT.GSM, CLIENT.Email, " +
                            "  FACTURE.NumeroFacture , FACTURE.MontantTVAC, FACTURE.DateFacturation , FACTURE.DateEcheance  " +
                            " , FACTURE.DateRappelMail, FACTURE.DateRappelCourrier , FACTURE.DateRappelNotifLate " +
                            " FROM `CLIENT` ,  `FACTURE` , `ADRESSE_CHANTIER`, `DEVIS` " +
                            " WHERE FACTURE.IDClient=CLIENT.ID AND FACTURE.Active='1'  AND FACTURE.IDDevis = DEVIS.ID AND DEVIS.IDAddresseChantier = ADRESSE_CHANTIER.ID " + 
                            " AND FACTURE.Paye='0' AND FACTURE.DateEcheance < '" + DateTime.Today.ToString("yyyy-MM-dd") + "'   " +
                            " AND  ( FACTURE.DateRappelMail IS NOT NULL OR DateRappelNotifLate IS NOT NULL  ) " +
                            "; ";
                          

            string ret = SQLQuery.FnExecSelectQueryXML(strQuery);

            return ret;
        }

        /// <summary>
        /// An overdue invoice qualifies when it still lacks a first reminder mail, or when it is
        /// more than 15 days overdue with no late notice yet. An invoice 20 days overdue with
        /// DateRappelMail set and DateRappelNotifLate null matches the second branch. The same
        /// invoice at 10 days overdue matches neither. Such an invoice can also appear in
        /// get_Active_RappelsFacturesSent, because the two lists overlap.
        /// </summary>
        public static string get_Active_RappelsFacturesNotSent()
        {
            string strQuery = " SELECT " +
                            " CLIENT.ID as ClientId, FACTURE.ID as FactureId, " +
                            " CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom,  ADRESSE_CHANTIER.AdrChantRue, ADRESSE_CHANTIER.AdrChantNo, ADRESSE_CHANTIER.AdrChantCP, ADRESSE_CHANTIER.AdrChantLocalite, CLIENT.GSM, CLIENT.Email, " +
                            "  FACTURE.NumeroFacture , FACTURE.MontantTVAC, FACTURE.DateFacturation , FACTURE.DateEcheance  " +
                            " FROM `CLIENT` ,  `FACTURE`, `ADRESSE_CHANTIER`, `DEVIS` " +
                            " WHERE FACTURE.IDClient=CLIENT.ID AND FACTURE.Active='1'  AND FACTURE.IDDevis = DEVIS.ID AND DEVIS.IDAddresseChantier = ADRESSE_CHANTIER.ID " +
                            " AND FACTURE.Paye='0' AND " + 
                            " ( ( FACTURE.DateEcheance < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' AND FACTURE.DateRappelMail IS NULL ) OR  " + 
                            " ( FACTURE.DateEcheance < '" + DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd") + "' AND DateRappelNotifLate IS NULL  )  " + 
                            " ) " +
                            "; ";


            string ret = SQLQuery.FnExecSelectQueryXML(strQuery);

            return ret;
        }

        /// <summary>
        /// Counts invoices meeting the same two conditions as get_Active_RappelsFacturesNotSent,
        /// but joins only CLIENT. An invoice is therefore counted even without a linked quote or
        /// site address row. NOTIF is not checked.
        /// </summary>
        public static int getCountNewRappelFactureToNotification()
        {
            string strQuery = "SELECT COUNT(*) FROM `CLIENT` ,  `FACTURE` " +
                            " WHERE FACTURE.IDClient=CLIENT.ID AND FACTURE.Active='1' " +
                            " AND FACTURE.Paye='0' AND  ( " + 
                            " ( FACTURE.DateEcheance < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' AND FACTURE.DateRappelMail IS NULL ) OR " +
                            " (  FACTURE.DateEcheance < '" + DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd") + "' AND DateRappelNotifLate IS NULL )  " +
                            " ) " +
                            " ; ";

            int ret = SQLQuery.FnExecSelectCount(strQuery);

            return ret;
        }

        /// <summary>
        /// Returns IDs of overdue active unpaid invoices with no DateRappelMail, which covers only
        /// the first branch of the count above. The late-notice case is listed by
        /// getListNewRappelFactureLate15DaysToNotification. Invoices whose ID is already in
        /// NOTIF.IDDevisToRappel with a Texte matching 'FACTURE:%__' are excluded, so an invoice
        /// stays listed until such a row exists.
        /// </summary>
        public static string getListNewRappelFactureToNotification()
        {
            string strQuery = "SELECT FACTURE.ID FROM `CLIENT` , `FACTURE` WHERE FACTURE.IDClient=CLIENT.ID AND FACTURE.Active='1' " +
                                                    " AND FACTURE.Paye='0' " +
                                                    " AND FACTURE.DateEcheance < '" + DateTime.Today.ToString("yyyy-MM-dd") + "' " +
                                                    " AND FACTURE.DateRappelMail IS NULL " +
                                                   " AND FACTURE.ID NOT IN ( SELECT NOTIF.IDDevisToRappel FROM NOTIF WHERE Texte LIKE 'FACTURE:%__' ) " +
                                                   " ; ";

            string ret = SQLQuery.FnExecSelectQuery(strQuery, 0);

            return ret;
        }

        /// <summary>
        /// Returns IDs of active unpaid invoices due before today minus 15 days with no
        /// DateRappelNotifLate. It skips invoices whose ID already sits in NOTIF.IDDevisToRappel
        /// with a Texte matching the 15-day pattern. It reads FACTURE alone, so no client link is
        /// required.
        /// </summary>
        public static string getListNewRappelFactureLate15DaysToNotification()
        {
            string strQuery = "SELECT FACTURE.ID FROM  `FACTURE` WHERE FACTURE.Active='1' " +
                                                    " AND FACTURE.Paye='0' " +
                                                    " AND FACTURE.DateEcheance < '" + DateTime.Today.AddDays(-15).ToString("yyyy-MM-dd") + "' " +
                                                    " AND DateRappelNotifLate IS NULL " +
                                                   " AND FACTURE.ID NOT IN ( SELECT NOTIF.IDDevisToRappel FROM NOTIF WHERE Texte LIKE 'FACTURE%__15 jours%__' ) " +
                                                   " ; ";

            string ret = SQLQuery.FnExecSelectQuery(strQuery, 0);

            return ret;
        }
    }
}
