namespace ValvoTo
{
    /// <summary>
    /// Numéros de colonne de la grille des factures d'une fiche (SELECT ID as IdFacture, IDDevis
    /// as IdDevis, IDClient as IdClient, ...) : la colonne 1 porte l'ID du devis.
    /// </summary>
    enum NoColDevis
    {
        IDDevis = 1
    }
}
