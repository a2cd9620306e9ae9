using System;

namespace ValvoTo
{
    /// <summary>
    /// Élément de liste déroulante : le texte affiché et l'ID de l'enregistrement. Le drapeau
    /// facultatif porte une information en plus (pour un chantier : attestation 6% reçue).
    /// </summary>
    class myCBItem
    {
        private string texte;
        private string id;
        private bool flag;

        public myCBItem(string texte, string id)
        {
            this.texte = texte;
            this.id = id;
        }

        public myCBItem(string texte, string id, bool flag)
        {
            this.texte = texte;
            this.id = id;
            this.flag = flag;
        }

        public string getID()
        {
            return id;
        }

        public bool getFlag()
        {
            return flag;
        }

        // La liste déroulante affiche ToString.
        public override string ToString()
        {
            return texte;
        }
    }
}
