using System;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Étiquette qui porte l'ID d'un enregistrement et le nom de la colonne de la base qu'elle
    /// présente (les listings lisent DBColumnName pour construire leur recherche).
    /// </summary>
    class myLabel : Label
    {
        public int ID;
        public string DBColumnName = String.Empty;

        public myLabel()
        {
            // -1 : étiquette sans enregistrement derrière elle.
            ID = -1;
        }

        public myLabel(int ID, string text)
        {
            this.ID = ID;
            this.Text = text;
        }
    }
}
