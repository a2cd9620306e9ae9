using System;
using System.Collections.Generic;

namespace ValvoTo
{
    /// <summary>
    /// Libellés français des noms de colonnes (ou d'alias) de la base, pour les étiquettes des
    /// fiches et les en-têtes des grilles. Un nom absent de la table est rendu tel quel.
    ///
    /// Plusieurs appelants cherchent leurs colonnes dans l'en-tête APRÈS la traduction
    /// (FrmFicheDevis et FrmFicheFactureWithoutDevis : "libelle", "libvisibledevis",
    /// "prixvisibledevis", "pctva", "catégorie", "htva", "po", "idposte" ; MainWindow : "date",
    /// "type", "iddevis", "text" ; les listings : "aperçu"). Ces noms-là restent donc tels quels
    /// (Libelle, pcTVA, PO, IDPOSTE, IDDevisToRappel, Texte...) ou gardent le mot cherché
    /// (HTVA, DateNotif, TypeNotif), et aucun autre libellé ne contient un de ces mots.
    /// </summary>
    static class TranslateColumnText
    {
        private static readonly Dictionary<string, string> libelles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            // Personnes et sociétés (CLIENT, FOURNISSEUR)
            { "Prenom", "Prénom" },
            { "NomSociete", "Société" },
            { "TypeSociete", "Forme juridique" },
            { "Telephone", "Téléphone" },
            { "Email", "E-mail" },
            { "AdrFactRue", "Rue" },
            { "AdrFactNo", "Numéro" },
            { "AdrFactCP", "Code postal" },
            { "AdrFactLoc", "Localité" },
            { "AdrFactPays", "Pays" },
            { "Active", "Actif" },
            { "IDCliParrain", "Parrain" },
            { "NbrBonusParrain", "Bonus de parrainage" },
            { "TauxTVADefaut", "Taux de TVA par défaut" },

            // Chantiers (ADRESSE_CHANTIER)
            { "AdrChantRue", "Rue du chantier" },
            { "AdrChantNo", "Numéro" },
            { "AdrChantCP", "Code postal" },
            { "AdrChantLocalite", "Localité" },
            { "AdrChantPays", "Pays" },
            { "Attest6pcRecue", "Attestation 6% reçue" },

            // Matériaux et main d'oeuvre
            { "Reference", "Référence" },
            { "Libelle2", "Libelle" },
            { "IDTypeUnite", "Unité" },
            { "IDTypeMateriaux", "Type de matériau" },
            { "TypeUnite", "Unité" },
            { "LibelleUnite", "Unité" },
            { "libmo", "Unité" },
            { "libmat", "Unité" },
            { "PrixAchat", "Prix d'achat" },
            { "PCMarge", "Marge (%)" },
            { "PrixVente", "Prix de vente" },
            { "PrixUnitaire", "Prix unitaire" },
            { "Prix", "Prix unitaire" },
            { "ReferenceFournisseur", "Référence fournisseur" },
            { "Pourcentage", "Pourcentage" },

            // Prestations des devis et factures
            { "Nbr", "Nombre" },
            { "Reduc", "Réduction (%)" },
            { "Reduction", "Réduction (%)" },
            { "HTVA", "Montant HTVA" },
            { "MHTVA", "Montant HTVA" },
            { "MTVA", "Montant TVA" },
            { "MTVAC", "Montant TVAC" },
            { "Pourcent", "% facturé" },

            // Devis et factures
            { "NumeroDevis", "N° devis" },
            { "NumeroFacture", "N° facture" },
            { "NumFact", "N° facture" },
            { "DateDebutValidite", "Début de validité" },
            { "DateFinValidite", "Fin de validité" },
            { "MontantHTVA", "Montant HTVA" },
            { "MontantTVAC", "Montant TVAC" },
            { "Accepte", "Accepté" },
            { "EtatDevis", "État" },
            { "Paye", "Payée" },
            { "DateFacturation", "Date de facturation" },
            { "DateEcheance", "Échéance" },

            // Rappels et notifications
            { "DateRappelCourrier", "Rappel par courrier" },
            { "DateRappelMail", "Rappel par mail" },
            { "DateRappelMailSent01", "1er rappel par mail" },
            { "DateRappelMailSent02", "2e rappel par mail" },
            { "DateRappelNotifLate", "Rappel à 15 jours" },
            { "DateNotif", "Date" },
            { "TypeNotif", "Type" },
            { "IDClientToRappel", "Client" },

            // Options (GENERAL_SETTINGS)
            { "APPVERSION", "Version" },
            { "MontantRappel", "Frais de rappel" },
            { "NomSoc", "Société" },
            { "TypeSoc", "Forme juridique" },
            { "AdrRue", "Rue" },
            { "AdrNumero", "Numéro" },
            { "AdrCP", "Code postal" },
            { "AdrLoc", "Localité" },
            { "AdrPays", "Pays" },
            { "NomBanque", "Banque" },
            { "CompteBanque", "Compte bancaire" },
            { "PrintCoordDefault", "Imprimer les coordonnées par défaut" },
            { "PrintDevisNrOnFacture", "Imprimer le n° de devis sur la facture" },

            // Textes (TEXT_LIBRARY, colonne CLE)
            { "MailDevisTitleDefaultMessage", "Mail devis : objet" },
            { "MailDevisDefaultMessage", "Mail devis : message" },
            { "MailDevisFastReducLine", "Mail devis : ligne réduction acceptation rapide" },
            { "MailDevis6PCAttestationLine", "Mail devis : ligne attestation 6%" },
            { "MailRappelDevisTitleDefaultMessage", "Mail rappel devis : objet" },
            { "MailDevisRappel01DefaultMessage", "Mail 1er rappel devis : message" },
            { "MailDevisRappel02DefaultMessage", "Mail 2e rappel devis : message" },
            { "CourrierDevisTitleDefaultMessage", "Courrier devis : titre" },
            { "CourrierDevisDefaultMessage", "Courrier devis : message" },
            { "PourAccordMessage", "Mention pour accord" },
            { "MailFactureTitleDefaultMessage", "Mail facture : objet" },
            { "MailFactureDefaultMessage", "Mail facture : message" },
            { "MailRappelFactureTitleDefaultMessage", "Rappel facture : objet" },
            { "MailRappelFactureDefaultMessage", "Mail rappel facture : message" },
            { "CourrierRappelFactureDefaultMessage", "Courrier rappel facture : message" },
            { "MailFactureConditionsGenerales", "Conditions générales" },
            { "MentionsLegales", "Mentions légales" },
            { "Signature", "Signature" },
            { "Footer", "Pied de page" },
        };

        public static string getTextForDBColumnName(string DBColumnName)
        {
            string libelle;
            if (libelles.TryGetValue(DBColumnName, out libelle))
            {
                return libelle;
            }
            return DBColumnName;
        }
    }
}
