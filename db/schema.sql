-- Schéma de la base ValvoTo (MariaDB / InnoDB, utf8mb4).
--
-- Écrit d'après le SQL envoyé par src/ : chaque table et chaque colonne vient d'une requête du
-- programme. Une seule base sert tous les identifiants de connexion.
--
-- Ordre des colonnes : plusieurs fiches lisent INFORMATION_SCHEMA.COLUMNS et SELECT * par
-- position (constantes index... dans FrmFicheClient, FrmFicheFournisseur, FrmFicheAdresseChantier,
-- FrmFicheMO, FrmFicheMateriaux, FrmFicheLocation, FrmConfig) : ne pas réordonner ces tables.
--
-- Types : les dates sont écrites et relues en yyyy-MM-dd (DATE) ; les montants en DECIMAL, relus
-- avec Replace('.', ',') ; les booléens en TINYINT 0/1 (relus par int.Parse et myBoolParser) ;
-- les taux de TVA en DOUBLE, pour qu'ils reviennent tels que les listes les écrivent ("21", "5.5").
-- Les quelques valeurs que le programme écrit et relit dans la culture courante (sans remplacer la
-- virgule) sont en VARCHAR ; elles sont signalées sur leur colonne.
--
-- Le programme écrit des valeurs vides dans des colonnes numériques et des dates ('' -> 0 et
-- 0000-00-00) : le serveur (stubs/server) travaille en sql_mode non strict, comme le faisait MySQL.
--
-- Ce fichier se charge dans la base courante : mariadb valvoto < db/schema.sql

SET NAMES utf8mb4;

-- Réglages de l'entreprise : une seule ligne. FrmConfig cache les trois premières colonnes.
CREATE TABLE GENERAL_SETTINGS (
  ID INT NOT NULL AUTO_INCREMENT,
  APPVERSION INT NOT NULL DEFAULT 0,            -- comparé à MainWindow.version (mise à jour disponible)
  DBVERSION INT NOT NULL DEFAULT 0,
  NomSoc VARCHAR(255) DEFAULT NULL,
  TypeSoc VARCHAR(50) DEFAULT NULL,
  TVA VARCHAR(50) DEFAULT NULL,
  Nom VARCHAR(100) DEFAULT NULL,
  Prenom VARCHAR(100) DEFAULT NULL,
  email VARCHAR(255) DEFAULT NULL,
  GSM VARCHAR(50) DEFAULT NULL,
  AdrRue VARCHAR(255) DEFAULT NULL,
  AdrNumero VARCHAR(20) DEFAULT NULL,
  AdrCP VARCHAR(20) DEFAULT NULL,
  AdrLoc VARCHAR(100) DEFAULT NULL,
  AdrPays VARCHAR(100) DEFAULT NULL,
  NomBanque VARCHAR(100) DEFAULT NULL,
  CompteBanque VARCHAR(50) DEFAULT NULL,
  MontantRappel VARCHAR(20) NOT NULL DEFAULT '0', -- saisi dans FrmConfig, lu par Decimal.Parse (culture courante)
  PrintCoordDefault TINYINT NOT NULL DEFAULT 0,
  PrintDevisNrOnFacture TINYINT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Textes personnalisés (onglet Textes de FrmConfig, myTextLibrary) : SELECT * lu comme ID|CLE|TEXTE.
CREATE TABLE TEXT_LIBRARY (
  ID INT NOT NULL AUTO_INCREMENT,
  CLE VARCHAR(100) NOT NULL DEFAULT '',
  TEXTE TEXT,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Textes d'origine, pour le bouton Réinitialiser de FrmConfig (recherche par CLE).
CREATE TABLE TEXT_LIBRARY_BACKUP (
  ID INT NOT NULL AUTO_INCREMENT,
  CLE VARCHAR(100) NOT NULL DEFAULT '',
  TEXTE TEXT,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Clients : ordre lu par FrmFicheClient (indexID = 0 ... indexParrain = 17, indexBonusParrain = 18)
-- et par FrmFicheDevis / FrmFicheFacture / FrmFicheFactureWithoutDevis (indexTitre = 2 ... indexActive = 15).
CREATE TABLE CLIENT (
  ID INT NOT NULL AUTO_INCREMENT,
  IDClient VARCHAR(50) DEFAULT NULL,
  Titre VARCHAR(50) DEFAULT NULL,
  Nom VARCHAR(100) DEFAULT NULL,
  Prenom VARCHAR(100) DEFAULT NULL,
  NomSociete VARCHAR(255) DEFAULT NULL,
  TypeSociete VARCHAR(50) DEFAULT NULL,
  Telephone VARCHAR(50) DEFAULT NULL,
  GSM VARCHAR(50) DEFAULT NULL,
  Email VARCHAR(255) DEFAULT NULL,
  AdrFactRue VARCHAR(255) DEFAULT NULL,
  AdrFactNo VARCHAR(20) DEFAULT NULL,
  AdrFactCP VARCHAR(20) DEFAULT NULL,
  AdrFactLoc VARCHAR(100) DEFAULT NULL,
  TVA VARCHAR(50) DEFAULT NULL,
  Active TINYINT NOT NULL DEFAULT 1,            -- absent de l'INSERT de FrmFicheClient
  AdrFactPays VARCHAR(100) DEFAULT NULL,
  IDCliParrain INT NOT NULL DEFAULT 0,          -- 0 (ou '') : pas de parrain
  NbrBonusParrain INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Adresses de chantier : ordre lu par FrmFicheAdresseChantier (indexAttestRecu = 7, indexAdrPays = 8).
CREATE TABLE ADRESSE_CHANTIER (
  ID INT NOT NULL AUTO_INCREMENT,
  IDClient INT NOT NULL DEFAULT 0,
  AdrChantRue VARCHAR(255) DEFAULT NULL,
  AdrChantNo VARCHAR(20) DEFAULT NULL,
  AdrChantCP VARCHAR(20) DEFAULT NULL,
  AdrChantLocalite VARCHAR(100) DEFAULT NULL,
  Active TINYINT NOT NULL DEFAULT 1,
  Attest6pcRecue TINYINT NOT NULL DEFAULT 0,    -- index de la liste NON/OUI
  AdrChantPays VARCHAR(100) DEFAULT NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Fournisseurs : ordre lu par FrmFicheFournisseur (indexID = 0 ... indexTauxTVADefaut = 17).
CREATE TABLE FOURNISSEUR (
  ID INT NOT NULL AUTO_INCREMENT,               -- FournisseurMgr insère ' ' : 0 en mode non strict, donc auto
  IDFournisseur VARCHAR(50) DEFAULT NULL,
  Titre VARCHAR(50) DEFAULT NULL,
  Nom VARCHAR(100) DEFAULT NULL,
  Prenom VARCHAR(100) DEFAULT NULL,
  NomSociete VARCHAR(255) DEFAULT NULL,
  TypeSociete VARCHAR(50) DEFAULT NULL,
  Telephone VARCHAR(50) DEFAULT NULL,
  GSM VARCHAR(50) DEFAULT NULL,
  Email VARCHAR(255) DEFAULT NULL,
  AdrFactRue VARCHAR(255) DEFAULT NULL,
  AdrFactNo VARCHAR(20) DEFAULT NULL,
  AdrFactCP VARCHAR(20) DEFAULT NULL,
  AdrFactLoc VARCHAR(100) DEFAULT NULL,
  TVA VARCHAR(50) DEFAULT NULL,
  Active TINYINT NOT NULL DEFAULT 1,
  AdrFactPays VARCHAR(100) DEFAULT NULL,
  TauxTVADefaut VARCHAR(10) NOT NULL DEFAULT '0', -- double écrit et relu (double.Parse) dans la culture courante
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Unités des matériaux. La ligne au libellé vide est celle des locations (FrmFicheLocation).
CREATE TABLE TYPE_UNITE_MATERIAUX (
  ID INT NOT NULL AUTO_INCREMENT,
  Libelle VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Unités de la main d'oeuvre.
CREATE TABLE TYPE_UNITE_MAINOEUVRE (
  ID INT NOT NULL AUTO_INCREMENT,
  Libelle VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Types de matériaux, choisis par leur nom (Base, Location, Prestation Unique) ou par leur ID :
-- FrmFicheAddComponent prend les composants de type 1 ou 2 ; FrmFicheMateriaux liste les autres
-- types dans l'ordre de la table, 0 = fini (MF), 1 = composé (MC).
CREATE TABLE TYPE_MATERIAUX (
  ID INT NOT NULL AUTO_INCREMENT,
  Type VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Matériaux : ordre lu par FrmFicheMateriaux / FrmFicheLocation (indexIDTypeMateriaux = 3 ...
-- indexActive = 8, indexColMarque = 9 ... indexColFourn = 13).
CREATE TABLE MATERIAUX (
  ID INT NOT NULL AUTO_INCREMENT,
  Reference VARCHAR(20) DEFAULT NULL,           -- MB/MC/MF/ML/PU + 4 chiffres (RefMgr)
  Libelle VARCHAR(255) DEFAULT NULL,
  IDTypeMateriaux INT NOT NULL DEFAULT 0,
  IDTypeUnite INT NOT NULL DEFAULT 0,
  PrixAchat DECIMAL(12,2) NOT NULL DEFAULT 0,
  PCMarge DECIMAL(8,2) NOT NULL DEFAULT 0,
  PrixVente DECIMAL(12,2) NOT NULL DEFAULT 0,
  Active TINYINT NOT NULL DEFAULT 1,            -- absent des INSERT
  Marque VARCHAR(100) DEFAULT NULL,
  Description TEXT,
  Code VARCHAR(50) DEFAULT NULL,
  ReferenceFournisseur VARCHAR(100) DEFAULT NULL,
  Fournisseur VARCHAR(255) DEFAULT NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Composition des matériaux composés.
CREATE TABLE MATERIAUX_COMPOSANT (
  ID INT NOT NULL AUTO_INCREMENT,
  IDMatParent INT NOT NULL DEFAULT 0,
  IDMatFils INT NOT NULL DEFAULT 0,
  Pourcentage DECIMAL(8,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Main d'oeuvre : ordre lu par FrmFicheMO (indexIDTypeUnite = 3, indexPrixUnitaire = 4, indexActive = 5).
CREATE TABLE MAINOEUVRE (
  ID INT NOT NULL AUTO_INCREMENT,
  Reference VARCHAR(20) DEFAULT NULL,           -- MO + 4 chiffres (RefMgr)
  Libelle VARCHAR(255) DEFAULT NULL,
  IDTypeUnite INT NOT NULL DEFAULT 0,
  PrixUnitaire DECIMAL(12,2) NOT NULL DEFAULT 0,
  Active TINYINT NOT NULL DEFAULT 1,            -- absent de l'INSERT
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Devis (NumeroDevis D-yyyNNNN ; Z-yyyNNNN pour les factures sans devis).
CREATE TABLE DEVIS (
  ID INT NOT NULL AUTO_INCREMENT,
  IDClient INT NOT NULL DEFAULT 0,
  NumeroDevis VARCHAR(20) DEFAULT NULL,
  DateDebutValidite DATE DEFAULT NULL,
  DateFinValidite DATE DEFAULT NULL,
  RegimeTVA DOUBLE NOT NULL DEFAULT 0,          -- texte de la liste des taux ("21", "5.5")
  Accepte TINYINT NOT NULL DEFAULT 0,
  Attestation6PC TINYINT NOT NULL DEFAULT 0,
  Reduction TINYINT NOT NULL DEFAULT 0,
  DateInterventionFixee TINYINT NOT NULL DEFAULT 0,
  DateIntervention DATE DEFAULT NULL,
  TexteLibre TEXT,
  MontantTVAC DECIMAL(12,2) NOT NULL DEFAULT 0,
  FactureAcompte TINYINT NOT NULL DEFAULT 0,
  FactureIntermediare TINYINT NOT NULL DEFAULT 0,
  EnlevClient TINYINT NOT NULL DEFAULT 0,
  MontantHTVA DECIMAL(12,2) NOT NULL DEFAULT 0,
  DatePremierRappel DATE DEFAULT NULL,
  DateSecondRappel DATE DEFAULT NULL,
  IDAddresseChantier INT NOT NULL DEFAULT 0,
  MontantAcompteHTVA VARCHAR(20) NOT NULL DEFAULT '0', -- décimal écrit et relu (decimal.Parse) dans la culture courante
  NumPCReducGlobale DECIMAL(5,2) NOT NULL DEFAULT 0,
  ReferenceClient VARCHAR(255) DEFAULT NULL,
  PrintAdrChantier TINYINT NOT NULL DEFAULT 0,
  PrintCoordonnees TINYINT NOT NULL DEFAULT 0,
  DateAcceptation DATE DEFAULT NULL,
  DatePrintEnvoi DATE DEFAULT NULL,
  PCAcompte DECIMAL(5,2) NOT NULL DEFAULT 0,
  EtatDevis INT NOT NULL DEFAULT 0,             -- 0 en cours, 1 prêt, 2 travaux terminés, 3 refusé, 4 accepté
  CanHaveReducFastAccepted TINYINT NOT NULL DEFAULT 0,
  PCReducFastAccepted DECIMAL(5,2) NOT NULL DEFAULT 0,
  isReducFastAcceptedValid TINYINT NOT NULL DEFAULT 0,
  DateForReducFast DATE DEFAULT (CURRENT_DATE), -- relu par DevisGenerator (yyyy-MM-dd) ; absent de l'INSERT du devis caché (Z-) de FrmFicheFactureWithoutDevis
  Active TINYINT NOT NULL DEFAULT 1,            -- absent des INSERT
  DateRappelMailSent01 DATE DEFAULT NULL,       -- NULL : rappel pas encore envoyé (RappelsMgr)
  DateRappelMailSent02 DATE DEFAULT NULL,
  DateRappelCourrier DATE DEFAULT NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Postes d'un devis.
CREATE TABLE DEVIS_POSTE (
  ID INT NOT NULL AUTO_INCREMENT,
  IDDevis INT NOT NULL DEFAULT 0,
  Libelle VARCHAR(255) DEFAULT NULL,
  Description TEXT,
  DescriptionDevis TEXT,
  DescriptionFacture TEXT,
  ShowDescriptionFacture TINYINT NOT NULL DEFAULT 0,
  PosteOptionOrdre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Options d'un devis (même numérotation PosteOptionOrdre que les postes).
CREATE TABLE DEVIS_OPTION (
  ID INT NOT NULL AUTO_INCREMENT,
  IDDevis INT NOT NULL DEFAULT 0,
  Libelle VARCHAR(255) DEFAULT NULL,
  Description TEXT,
  DescriptionDevis TEXT,
  PosteOptionOrdre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Prestations (matériaux / main d'oeuvre) des postes et des options.
CREATE TABLE DEVIS_POSTE_PREST_MAT (
  ID INT NOT NULL AUTO_INCREMENT,
  IDMateriaux INT NOT NULL DEFAULT 0,
  IDPoste INT NOT NULL DEFAULT 0,
  Nombre DECIMAL(12,2) NOT NULL DEFAULT 0,
  Reduction DECIMAL(5,2) NOT NULL DEFAULT 0,
  PrixVente DECIMAL(12,2) NOT NULL DEFAULT 0,
  TVA DOUBLE NOT NULL DEFAULT 0,
  LibVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrixVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrestationOrdre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE DEVIS_POSTE_PREST_MO (
  ID INT NOT NULL AUTO_INCREMENT,
  IDMO INT NOT NULL DEFAULT 0,
  IDPoste INT NOT NULL DEFAULT 0,
  Nombre DECIMAL(12,2) NOT NULL DEFAULT 0,
  Reduction DECIMAL(5,2) NOT NULL DEFAULT 0,
  PrixVente DECIMAL(12,2) NOT NULL DEFAULT 0,
  TVA DOUBLE NOT NULL DEFAULT 0,
  LibVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrixVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrestationOrdre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE DEVIS_OPTION_PREST_MAT (
  ID INT NOT NULL AUTO_INCREMENT,
  IDMateriaux INT NOT NULL DEFAULT 0,
  IDOption INT NOT NULL DEFAULT 0,
  Nombre DECIMAL(12,2) NOT NULL DEFAULT 0,
  Reduction DECIMAL(5,2) NOT NULL DEFAULT 0,
  PrixVente DECIMAL(12,2) NOT NULL DEFAULT 0,
  TVA DOUBLE NOT NULL DEFAULT 0,
  LibVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrixVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrestationOrdre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE DEVIS_OPTION_PREST_MO (
  ID INT NOT NULL AUTO_INCREMENT,
  IDMO INT NOT NULL DEFAULT 0,
  IDOption INT NOT NULL DEFAULT 0,
  Nombre DECIMAL(12,2) NOT NULL DEFAULT 0,
  Reduction DECIMAL(5,2) NOT NULL DEFAULT 0,
  PrixVente DECIMAL(12,2) NOT NULL DEFAULT 0,
  TVA DOUBLE NOT NULL DEFAULT 0,
  LibVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrixVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrestationOrdre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Types de facture, choisis par leur nom (Type='Solde', Text.Contains("acompte"/"inter"/"solde"))
-- et par leur ID (FactureMgr : TypeFacture='1' acompte, '3' solde).
CREATE TABLE TYPE_FACTURE (
  ID INT NOT NULL AUTO_INCREMENT,
  Type VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Factures (NumeroFacture F-yyyNNNN).
CREATE TABLE FACTURE (
  ID INT NOT NULL AUTO_INCREMENT,
  IDDevis INT NOT NULL DEFAULT 0,
  IDClient INT NOT NULL DEFAULT 0,
  NumeroFacture VARCHAR(20) DEFAULT NULL,
  DateFacturation DATE DEFAULT NULL,
  AddrFactRue VARCHAR(255) DEFAULT NULL,
  AddrFactNo VARCHAR(20) DEFAULT NULL,
  AddrFactCP VARCHAR(20) DEFAULT NULL,
  AddrFactLocalite VARCHAR(100) DEFAULT NULL,
  MontantHTVA DECIMAL(12,2) NOT NULL DEFAULT 0,
  MontantTVAC DECIMAL(12,2) NOT NULL DEFAULT 0,
  Paye TINYINT NOT NULL DEFAULT 0,
  TypeFacture INT NOT NULL DEFAULT 0,
  DateEcheance DATE DEFAULT NULL,
  PCsurTotal DOUBLE NOT NULL DEFAULT 0,         -- relu aussi sans Replace('.', ',') (FactureGenerator) : "50", pas "50.00"
  PrintAdrChantier TINYINT NOT NULL DEFAULT 0,
  TexteLibre TEXT,
  PrintCoordonnees TINYINT NOT NULL DEFAULT 0,
  DatePaiement DATE DEFAULT NULL,
  DatePrintEnvoi DATE DEFAULT NULL,
  Reduction DECIMAL(5,2) NOT NULL DEFAULT 0,
  PrintNoDevis TINYINT NOT NULL DEFAULT 0,
  MontantDevisTVAC DECIMAL(12,2) DEFAULT NULL,      -- (SELECT MontantTVAC FROM DEVIS ...) dans les INSERT
  PCReducFastAccepted DECIMAL(5,2) NOT NULL DEFAULT 0,
  Active TINYINT NOT NULL DEFAULT 1,            -- absent des INSERT
  Locked TINYINT NOT NULL DEFAULT 0,
  DateRappelMail DATE DEFAULT NULL,             -- NULL : rappel pas encore envoyé (RappelsMgr)
  DateRappelCourrier DATE DEFAULT NULL,
  DateRappelNotifLate DATE DEFAULT NULL,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Frais de rappel ajoutés à une facture.
CREATE TABLE FACTURE_FRAIS_RAPPEL (
  ID INT NOT NULL AUTO_INCREMENT,
  Montant VARCHAR(20) NOT NULL DEFAULT '0',     -- décimal écrit dans la culture courante (FactureMgr.addPrestationFraisRappel)
  DateAjoutFrais DATE DEFAULT NULL,
  IDFacture INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Postes d'une facture : copie d'un poste de devis (IDDevisPoste) pour une facture (IDFacture).
CREATE TABLE DEVIS_POSTE_FACTURE (
  ID INT NOT NULL AUTO_INCREMENT,
  IDDevisPoste INT NOT NULL DEFAULT 0,
  IDFacture INT NOT NULL DEFAULT 0,
  Libelle VARCHAR(255) DEFAULT NULL,
  Description TEXT,
  DescriptionDevis TEXT,
  DescriptionFacture TEXT,
  ShowDescriptionFacture TINYINT NOT NULL DEFAULT 0,
  PosteOptionOrdre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Lignes facturées d'une prestation de devis (IDPrestation), Pourcent de son montant.
CREATE TABLE DEVIS_POSTE_PREST_MAT_FACTURE (
  ID INT NOT NULL AUTO_INCREMENT,
  IDFacture INT NOT NULL DEFAULT 0,
  IDPrestation INT NOT NULL DEFAULT 0,
  Pourcent DECIMAL(5,2) NOT NULL DEFAULT 0,
  Montant DECIMAL(12,2) NOT NULL DEFAULT 0,
  IDPosteFacture INT NOT NULL DEFAULT 0,
  LibMat VARCHAR(255) DEFAULT NULL,
  Marque VARCHAR(100) DEFAULT NULL,
  Description TEXT,
  Code VARCHAR(50) DEFAULT NULL,
  ReferenceFournisseur VARCHAR(100) DEFAULT NULL,
  Fournisseur VARCHAR(255) DEFAULT NULL,
  LibelleUnite VARCHAR(50) DEFAULT NULL,
  Nombre DECIMAL(12,2) NOT NULL DEFAULT 0,
  Reduction DECIMAL(5,2) NOT NULL DEFAULT 0,
  PrixVente DECIMAL(12,2) NOT NULL DEFAULT 0,
  TVA DOUBLE NOT NULL DEFAULT 0,
  FactLibVisibleDevis TINYINT NOT NULL DEFAULT 1, -- jamais écrit par le programme, lu par FactureGenerator
  FactPrixVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrestationOrdre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

CREATE TABLE DEVIS_POSTE_PREST_MO_FACTURE (
  ID INT NOT NULL AUTO_INCREMENT,
  IDFacture INT NOT NULL DEFAULT 0,
  IDPrestation INT NOT NULL DEFAULT 0,
  Pourcent DECIMAL(5,2) NOT NULL DEFAULT 0,
  Montant DECIMAL(12,2) NOT NULL DEFAULT 0,
  IDPosteFacture INT NOT NULL DEFAULT 0,
  LibMO VARCHAR(255) DEFAULT NULL,
  LibelleUnite VARCHAR(50) DEFAULT NULL,
  Nombre DECIMAL(12,2) NOT NULL DEFAULT 0,
  Reduction DECIMAL(5,2) NOT NULL DEFAULT 0,
  PrixVente DECIMAL(12,2) NOT NULL DEFAULT 0,
  TVA DOUBLE NOT NULL DEFAULT 0,
  FactLibVisibleDevis TINYINT NOT NULL DEFAULT 1,
  FactPrixVisibleDevis TINYINT NOT NULL DEFAULT 1,
  PrestationOrdre INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Notifications de la fenêtre principale (types de MainWindow : 1 devis, 2 facture,
-- 3 facture en retard, 5 extra, 6 bonus parrainage). IDDevisToRappel : devis, facture ou client.
CREATE TABLE NOTIF (
  ID INT NOT NULL AUTO_INCREMENT,
  DateNotif DATE DEFAULT NULL,
  Texte TEXT,
  TypeNotif INT NOT NULL DEFAULT 0,
  IDDevisToRappel INT NOT NULL DEFAULT 0,
  Active TINYINT NOT NULL DEFAULT 1,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_unicode_ci;

-- Lignes que le programme ne crée pas et qu'il lit par valeur fixe.

INSERT INTO GENERAL_SETTINGS (ID, APPVERSION, DBVERSION, NomSoc, TypeSoc, TVA, Nom, Prenom, email, GSM,
  AdrRue, AdrNumero, AdrCP, AdrLoc, AdrPays, NomBanque, CompteBanque, MontantRappel, PrintCoordDefault, PrintDevisNrOnFacture)
VALUES (1, 20190604, 1, 'Entreprise Exemple', 'SRL', 'BE0000000000', 'Exemple', 'Utilisateur', 'info@demo.example', '0470000000',
  'Rue Exemple', '1', '0000', 'Exempleville', 'Belgique', 'Banque Exemple', 'BE00 0000 0000 0000', '10', 1, 1);

-- Textes des mails et des courriers (myTextLibrary lit TEXT_LIBRARY par CLE, FrmConfig les montre et
-- les modifie par ID) ; TEXT_LIBRARY_BACKUP en garde la version d'origine pour Réinitialiser.
INSERT INTO TEXT_LIBRARY (ID, CLE, TEXTE) VALUES
  (1, 'MailDevisTitleDefaultMessage', 'Votre devis #NUMERO_DEVIS#'),
  (2, 'MailDevisDefaultMessage', 'Bonjour #TITRE# #NAME#,\r\n\r\nVeuillez trouver ci-joint notre devis n° #NUMERO_DEVIS#, valable du #DATEDEBUTVALIDITE# au #DATEFINVALIDITE#.\r\nIl est également consultable en ligne : #DOC_URL#\r\n#DEVISFASTREDUC##6PCATTEST#\r\nNous restons à votre disposition pour toute question.'),
  (3, 'MailDevisFastReducLine', '\r\nEn acceptant ce devis avant le #DATEFASTREDUC#, vous bénéficiez d''une réduction de #PCFASTREDUC# %, soit un montant de #MTVACFASTREDUC# € TVAC.\r\n'),
  (4, 'MailDevis6PCAttestationLine', '\r\nLe taux de TVA de 6 % est appliqué sous réserve de l''attestation signée par vos soins : montant de #MTVAC6PC# € TVAC. Sans attestation, la TVA de 21 % s''applique : montant de #MTVAC21PC# € TVAC.\r\n'),
  (5, 'MailRappelDevisTitleDefaultMessage', 'Rappel : votre devis #NUMERO_DEVIS#'),
  (6, 'MailDevisRappel01DefaultMessage', 'Bonjour #TITRE# #NAME#,\r\n\r\nNous vous avons transmis notre devis n° #NUMERO_DEVIS#, valable jusqu''au #DATEFINVALIDITE#.\r\nAvez-vous pu en prendre connaissance ? Nous sommes à votre disposition pour en discuter.'),
  (7, 'MailDevisRappel02DefaultMessage', 'Bonjour #TITRE# #NAME#,\r\n\r\nNotre devis n° #NUMERO_DEVIS# arrive à échéance le #DATEFINVALIDITE#.\r\nPour en bénéficier, merci de nous le retourner signé avant cette date.'),
  (8, 'CourrierDevisTitleDefaultMessage', 'Rappel concernant notre devis'),
  (9, 'CourrierDevisDefaultMessage', '#TITRE# #SURNAME# #NAME#,\r\n\r\nNous nous permettons de revenir vers vous au sujet de notre devis n° #NUMERO_DEVIS# du #DATEDEBUTVALIDITE#, valable jusqu''au #DATEFINVALIDITE#.\r\nNous restons à votre disposition pour tout renseignement complémentaire.'),
  (10, 'PourAccordMessage', 'Pour accord, date et signature du client précédées de la mention « lu et approuvé » :'),
  (11, 'MailFactureTitleDefaultMessage', 'Votre facture #NUMERO_FACTURE#'),
  (12, 'MailFactureDefaultMessage', 'Bonjour #TITRE# #NAME#,\r\n\r\nVeuillez trouver ci-joint notre facture n° #NUMERO_FACTURE# du #DATEFACTURATION#, d''un montant de #MONTANTTVAC# € TVAC, payable au plus tard le #DATEECHEANCE#.\r\nElle est également consultable en ligne : #DOC_URL#'),
  (13, 'MailRappelFactureTitleDefaultMessage', 'Rappel de paiement'),
  (14, 'MailRappelFactureDefaultMessage', 'Bonjour #TITRE# #NAME#,\r\n\r\nSauf erreur de notre part, notre facture n° #NUMERO_FACTURE# du #DATEFACTURATION#, d''un montant de #MONTANTTVAC# € TVAC, échue le #DATEECHEANCE#, reste impayée.\r\nNous vous remercions de bien vouloir procéder à son règlement dans les meilleurs délais. Si le paiement a été effectué entre-temps, veuillez ne pas tenir compte de ce rappel.'),
  (15, 'CourrierRappelFactureDefaultMessage', '#TITRE# #SURNAME# #NAME#,\r\n\r\nSauf erreur de notre part, notre facture n° #NUMERO_FACTURE# du #DATEFACTURATION#, d''un montant de #MONTANTTVAC# € TVAC, échue le #DATEECHEANCE#, reste impayée.\r\nNous vous prions de bien vouloir procéder à son règlement dans les meilleurs délais. Si le paiement a été effectué entre-temps, veuillez ne pas tenir compte de ce courrier.'),
  (16, 'MailFactureConditionsGenerales', 'Nos conditions générales sont consultables à l''adresse #URL_COND_GEN#'),
  (17, 'MentionsLegales', 'Facture payable dans les #JOURS# jours à compter de sa date. Tout retard de paiement pourra entraîner des frais de rappel.'),
  (18, 'Signature', 'Avec nos salutations distinguées,\r\nLa direction'),
  (19, 'Footer', 'Nous vous remercions de votre confiance.');
INSERT INTO TEXT_LIBRARY_BACKUP (ID, CLE, TEXTE) SELECT ID, CLE, TEXTE FROM TEXT_LIBRARY;

INSERT INTO TYPE_MATERIAUX (ID, Type) VALUES
  (1, 'Base'),
  (2, 'Fini'),
  (3, 'Composé'),
  (4, 'Location'),
  (5, 'Prestation Unique');

INSERT INTO TYPE_FACTURE (ID, Type) VALUES
  (1, 'Acompte'),
  (2, 'Intermédiaire'),
  (3, 'Solde');

INSERT INTO TYPE_UNITE_MATERIAUX (ID, Libelle) VALUES
  (1, '');
