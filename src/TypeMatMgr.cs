using System;

namespace ValvoTo
{
    /// <summary>
    /// Types de matériaux : table TYPE_MATERIAUX (ID, Type).
    /// </summary>
    public static class TypeMatMgr
    {
        //ID du type 'Prestation Unique' (prestations créées à la volée dans un devis)
        public static string getPrestationUniqueMatID()
        {
            return SQLQuery.FnExecSelectIDQuery("SELECT ID FROM TYPE_MATERIAUX WHERE Type='" + SqlText.Escape("Prestation Unique") + "' ; ");
        }
    }
}
