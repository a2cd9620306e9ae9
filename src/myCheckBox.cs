using System;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Case à cocher qui porte l'ID (texte) de l'enregistrement qu'elle représente et le chemin du
    /// document généré pour lui (mailings et courriers).
    /// </summary>
    class myCheckBox : CheckBox
    {
        public string ID = String.Empty;
        public string filePath = "";

        public myCheckBox()
        {
        }

        public myCheckBox(string ID)
        {
            this.ID = ID;
        }
    }
}
