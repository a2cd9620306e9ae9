/*
 * Ties an article row, identified by the key passed in, to the Fournisseur given to the
 * constructor; its price, VAT, deduction and name fields have no accessors in this class.
 */
namespace ValvoTo.Objects
{
    public class Fournisseur_article
    {
        private string DBIDFournisseur_article;

        public Fournisseur_article(string DBIDFournisseur_article, Fournisseur f)
        {
            this.DBIDFournisseur_article = DBIDFournisseur_article;
            this.fournisseur = f;
        }

        #region GET/SET

        Fournisseur fournisseur;

        private double PrixUnitaireHTVA;
        private double TauxTVA;
        private double PourcentageDeduction;
        private string Nom;
        #endregion
    }
}
