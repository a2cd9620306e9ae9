using System;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Zone de texte qui porte un ID (index du champ ou ID de l'enregistrement) et le nom de la
    /// colonne de la base qu'elle édite. hasChanged dit si le texte diffère de celui reçu à la
    /// construction (FrmConfig n'enregistre que les textes modifiés).
    /// </summary>
    class myTextBox : TextBox
    {
        public int ID;
        public string DBColumnName = String.Empty;

        // Texte de départ, comparé par hasChanged.
        private string texteInitial = String.Empty;

        public myTextBox()
        {
            // -1 : zone sans enregistrement derrière elle.
            ID = -1;
        }

        public myTextBox(int ID)
        {
            this.ID = ID;
        }

        public myTextBox(int ID, string DBColumnName)
        {
            this.ID = ID;
            this.DBColumnName = DBColumnName;
        }

        public myTextBox(int ID, string DBColumnName, string text)
        {
            this.ID = ID;
            this.DBColumnName = DBColumnName;
            this.Text = text;
            this.texteInitial = text;
        }

        public bool hasChanged()
        {
            return this.Text != this.texteInitial;
        }
    }
}
