using System;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Liste déroulante qui porte l'index du champ et le nom de la colonne de la base. Ses
    /// éléments sont des myCBItem quand on la cherche par ID.
    /// </summary>
    class myComboBox : ComboBox
    {
        public int ID;
        public string DBColumnName = String.Empty;

        public myComboBox()
        {
            // -1 : liste sans enregistrement derrière elle.
            ID = -1;
        }

        public myComboBox(int ID)
        {
            this.ID = ID;
        }

        public myComboBox(int ID, string DBColumnName)
        {
            this.ID = ID;
            this.DBColumnName = DBColumnName;
        }

        /// <summary>
        /// Index du myCBItem dont l'ID vaut id. Sans élément trouvé, rend 0 : le premier élément,
        /// vide chez tous les appelants.
        /// </summary>
        public int getIndexForID(string id)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (((myCBItem)this.Items[i]).getID() == id)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Index du myCBItem qui a le plus grand ID numérique, c'est-à-dire l'enregistrement créé
        /// en dernier (les ID viennent d'un AUTO_INCREMENT). Les éléments sans ID numérique
        /// (l'élément vide) sont ignorés ; sans aucun, rend 0.
        /// </summary>
        public int getIndexForLastIDCreated()
        {
            int index = 0;
            long idMax = long.MinValue;
            for (int i = 0; i < this.Items.Count; i++)
            {
                long id;
                if (long.TryParse(((myCBItem)this.Items[i]).getID(), out id) && id > idMax)
                {
                    idMax = id;
                    index = i;
                }
            }
            return index;
        }
    }
}
