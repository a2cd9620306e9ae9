/*
 * Returns the TYPE_FACTURE ID whose Type is 'Solde', via FnExecSelectIDQuery.
 */
using System;

namespace ValvoTo
{
    public static class TypeFactureMgr
    {

        public static string getTypeFactureSoldeID()
        {
            return SQLQuery.FnExecSelectIDQuery("SELECT ID FROM TYPE_FACTURE WHERE Type='Solde' ; ") ;
        }
    }
}
