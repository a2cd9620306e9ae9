/*
 * Fetches one ADRESSE_CHANTIER row by ID, escaping the ID before quoting it, and returns
 * SQLQuery's text result for Chantier.ToString.
 */
namespace ValvoTo
{
    public static class ChantierMgr
    {
        public static string getChantierInfo(string DBIDChantier)
        {
            string query = "SELECT ID as IdChantier, AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite, Attest6pcRecue FROM ADRESSE_CHANTIER WHERE ADRESSE_CHANTIER.ID='" + SqlText.Escape(DBIDChantier) + "'  ; ";
            return SQLQuery.FnExecSelectQuery(query, 0);
        }
    }
}
