/*
 * Holds one supplier's record in memory: a key given to the constructor, plus contact, company,
 * billing address, VAT and active-status values. Each value sits in a private field and is read or
 * written through a matching public property whose name adds a leading underscore. Nothing is
 * checked or converted on the way in or out, so callers fill the object after construction and
 * read back exactly what they set.
 */
namespace ValvoTo.Objects
{
    public class Fournisseur
    {
        /// <summary>
        /// Key passed to the constructor; it can also be replaced later through _DBIDFournisseur.
        /// </summary>
        private string DBIDFournisseur;

        public string _DBIDFournisseur
        {
            get { return DBIDFournisseur; }
            set { DBIDFournisseur = value; }
        }

        public Fournisseur(string DBIDFournisseur)
        {
            this.DBIDFournisseur = DBIDFournisseur;
        }

        #region GET/SET
        /// <summary>
        /// Apart from the key, every field starts at its default until a setter is called: null for
        /// text, 0 for the rate and false for Active.
        /// </summary>
        private string IDFournisseur;
        private string Titre;
        private string Nom;
        private string Prenom;
        private string NomSociete;
        private string TypeSociete;
        private string Telephone;
        private string GSM;
        private string email;
        private string AdrFactRue;
        private string AdrFactNo;
        private string AdrFactCP;
        private string AdrFactLoc;
        private string AdrFactPays;
        /// <summary>
        /// VAT value kept as text, separate from the numeric default rate below.
        /// </summary>
        private string TVA;
        /// <summary>
        /// Stored as a double with no range check, so any value set is returned unchanged.
        /// </summary>
        private double TauxTVADefaut;
        private bool Active;

        public bool _Active
        {
            get { return Active; }
            set { Active = value; }
        }

        public string _TVA
        {
            get { return TVA; }
            set { TVA = value; }
        }

        public string _AdrFactRue
        {
            get { return AdrFactRue; }
            set { AdrFactRue = value; }
        }

        public string _AdrFactCP
        {
            get { return AdrFactCP; }
            set { AdrFactCP = value; }
        }

        public string _Telephone
        {
            get { return Telephone; }
            set { Telephone = value; }
        }

        public string _Titre
        {
            get { return Titre; }
            set { Titre = value; }
        }

        public string _Nom
        {
            get { return Nom; }
            set { Nom = value; }
        }

        public string _Prenom
        {
            get { return Prenom; }
            set { Prenom = value; }
        }

        public string _NomSociete
        {
            get { return NomSociete; }
            set { NomSociete = value; }
        }

        public string _TypeSociete
        {
            get { return TypeSociete; }
            set { TypeSociete = value; }
        }

        public string _GSM
        {
            get { return GSM; }
            set { GSM = value; }
        }

        public string _email
        {
            get { return email; }
            set { email = value; }
        }

        public string _AdrFactNo
        {
            get { return AdrFactNo; }
            set { AdrFactNo = value; }
        }

        public string _AdrFactLoc
        {
            get { return AdrFactLoc; }
            set { AdrFactLoc = value; }
        }

        public string _AdrFactPays
        {
            get { return AdrFactPays; }
            set { AdrFactPays = value; }
        }

        public double _TauxTVADefaut
        {
            get { return TauxTVADefaut; }
            set { TauxTVADefaut = value; }
        }

        /// <summary>
        /// Kept separately from DBIDFournisseur; the two are never linked inside this class.
        /// </summary>
        public string _IDFournisseur
        {
            get { return IDFournisseur; }
            set { IDFournisseur = value; }
        }
        #endregion
    }
}
