namespace ValvoTo
{
    /// <summary>
    /// Valeurs passées en second paramètre de SQLQuery.FnExecSelectQuery, qui est le compteur de
    /// nouvelles tentatives : une requête démarre à 0.
    /// </summary>
    static class SQLProcess
    {
        public enum SQLAction
        {
            Select = 0
        }
    }
}
