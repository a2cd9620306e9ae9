/*
 * Records a purchase entry keyed by the string passed in and linked to the Fournisseur_article
 * given. Alongside price, VAT, deduction and name it keeps a purchase date and a quantity, none
 * with accessors here.
 */
using System;

namespace ValvoTo.Objects
{
    public class Fournisseur_article_achat
    {
        string DBIDFournisseur_article_achat;

        public Fournisseur_article_achat(string DBIDFournisseur_article_achat, Fournisseur_article f)
        {
            this.DBIDFournisseur_article_achat = DBIDFournisseur_article_achat;
            this.fournisseur_article = f;
        }

        #region GET/SET

        Fournisseur_article fournisseur_article;

        private double PrixUnitaireHTVA;
        private double TauxTVA;
        private double PourcentageDeduction;
        private string Nom;

        DateTime DateAchat;
        int QTE;
        #endregion
    }
}
