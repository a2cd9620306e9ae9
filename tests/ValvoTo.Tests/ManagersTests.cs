/*
 * Exercises the manager classes through their real query path. Each test inserts its own rows with
 * Base.Exec, then calls DevisMgr, FactureMgr, RappelsMgr, NotifMgr, clientMgr, FournisseurMgr or
 * RefMgr and checks the amounts, flags, dates and IDs they return. Lignes splits text responses
 * into lines, LignesXml reads XML responses into DataRows, and Client inserts a bare client,
 * sponsored or not. Dates are built relative to Aujourdhui, so reminder windows and numbering hold
 * on whatever day the tests run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using ValvoTo.Managers;
using Xunit;

namespace ValvoTo.Tests
{
    // Les managers tels que les fiches et la fenêtre principale les appellent, par le vrai chemin
    // HTTP (SQLQuery -> pages PHP de remplacement -> MariaDB) : chaque test met ses lignes en base
    // avec de vrais paramètres, puis les fait lire et calculer par les managers.
    public class ManagersTests
    {
        /// <summary>
        /// Static, so it is set once when the class is first used and every test compares against
        /// the same day.
        /// </summary>
        private static readonly DateTime Aujourdhui = DateTime.Today;

        public ManagersTests() { Base.Connecter(); }

        // Lignes d'une réponse "champ|champ|;champ|champ|;" : une entrée par ';', comme la lit MainWindow
        private static List<string> Lignes(string reponse)
        {
            // Empty entries are dropped, including the one after the final ';': "a|;b|;" gives
            // "a|" and "b|".
            return reponse.Split(';').Where(l => l != "").ToList();
        }

        // Réponse XML lue comme la lisent MainWindow et FrmListingFournisseurs
        private static List<DataRow> LignesXml(string xml)
        {
            DataSet ds = new DataSet();
            // Every "null" and zero date in the text is removed before parsing, so those values
            // are read as empty strings.
            ds.ReadXml(XmlReader.Create(new StringReader(xml.Replace("null", "").Replace("0000-00-00", ""))));
            // A response with no rows yields no table, so it maps to an empty list instead of
            // failing.
            return ds.Tables.Count > 0 ? ds.Tables[0].Rows.Cast<DataRow>().ToList() : new List<DataRow>();
        }

        /// <summary>
        /// idParrain 0 is the default for a client with no sponsor.
        /// </summary>
        private static string Client(string nom, long idParrain = 0)
        {
            return Base.Exec("INSERT INTO CLIENT (Nom, IDCliParrain) VALUES (@nom, @parrain)", "@nom", nom, "@parrain", idParrain).ToString();
        }

        [Fact]
        public void LesTotauxDunDevisSontCalculesParLaBase()
        {
            string devis = Base.Exec("INSERT INTO DEVIS (NumPCReducGlobale) VALUES (10)").ToString();
            long poste = Base.Exec("INSERT INTO DEVIS_POSTE (IDDevis, Libelle) VALUES (@d, 'Salle de bain')", "@d", devis);
            // 3 x 33,33 = 99,99 HTVA à 21 % ; 3 x 12,34 - 15 % = 31,467 arrondi à 31,47 HTVA à 6 %
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MO (IDPoste, Nombre, Reduction, PrixVente, TVA) VALUES (@p, 3, 0, 33.33, 21)", "@p", poste);
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MAT (IDPoste, Nombre, Reduction, PrixVente, TVA) VALUES (@p, 3, 15, 12.34, 6)", "@p", poste);

            Assert.Equal(131.46m, DevisMgr.getMontantDevisHTVA(devis));
            // 99,99 x 1,21 + 31,47 x 1,06
            Assert.Equal(154.3461m, Math.Round(DevisMgr.getMontantDevisTVAC(devis), 4));
            // Réduction globale de 10 % dans l'arrondi de chaque ligne : 89,991 -> 89,99 et 28,3203 -> 28,32
            Assert.Equal(118.31m, DevisMgr.getMontantDevisHTVAWithReduc(devis));
            // 154.3461 x 0.9 = 138.91149: the expected TVAC with reduction is the TVAC total less
            // 10 %, not the sum of the rounded reduced lines.
            Assert.Equal(138.91149m, Math.Round(DevisMgr.getMontantDevisTVACWithReduc(devis), 5));
        }

        [Fact]
        public void UnDevisAccepteLeResteAvecSaDateEtSonEtat()
        {
            // The quote starts in state 1 and is not yet accepted.
            string devis = Base.Exec("INSERT INTO DEVIS (EtatDevis) VALUES (1)").ToString();

            Assert.False(DevisMgr.isDevisAccepted(devis));
            Assert.True(DevisMgr.setDevisAccepted(devis));

            Assert.True(DevisMgr.isDevisAccepted(devis));
            string[] info = DevisMgr.getDevisInfo(devis).Split('|');
            // Field 23 of the pipe-separated quote info is the acceptance date, and field 25 is
            // the state, which becomes "4".
            Assert.Equal(Aujourdhui.ToString("yyyy-MM-dd"), info[23]);
            Assert.Equal("4", info[25]);
        }

        [Fact]
        public void LeTotalTVACDuneFactureVientDuCalculEnvoye()
        {
            // Reduction 10 and PCReducFastAccepted 5 are the two percentages the TVAC with
            // reduction takes off in turn.
            string facture = Base.Exec("INSERT INTO FACTURE (Reduction, PCReducFastAccepted) VALUES (10, 5)").ToString();
            // Deux lignes égales (UNION ALL les garde toutes deux) à 21 % et une à 6 %
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MAT_FACTURE (IDFacture, Montant, TVA) VALUES (@f, 33.33, 21)", "@f", facture);
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MO_FACTURE (IDFacture, Montant, TVA) VALUES (@f, 33.33, 21)", "@f", facture);
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MAT_FACTURE (IDFacture, Montant, TVA) VALUES (@f, 50, 6)", "@f", facture);

            // 33.33 + 33.33 + 50 = 116.66.
            Assert.Equal(116.66m, FactureMgr.getMontantFactureHTVA(facture));
            // Montant x (100 µ TVA) / 100 : 2 x 40,3293 + 53
            Assert.Equal(133.6586m, Math.Round(FactureMgr.getMontantFactureTVAC(facture), 4));
            // Puis - 10 % et - 5 % : x 0,9 x 0,95
            Assert.Equal(114.278103m, Math.Round(FactureMgr.getMontantFactureTVACWithReduc(facture), 6));

            // Le solde du devis ôte chaque autre facture avec sa propre réduction rapide : 500 - (100 + 90)
            string devis = Base.Exec("INSERT INTO DEVIS (MontantTVAC) VALUES (500)").ToString();
            Base.Exec("INSERT INTO FACTURE (IDDevis, MontantTVAC, PCReducFastAccepted) VALUES (@d, 100, 0), (@d, 100, 10)", "@d", devis);
            // The invoice under test was inserted without IDDevis, so the expected 310 deducts
            // only the two invoices linked at the line above.
            Assert.Equal(310m, FactureMgr.calculateSoldeForFactureTVACWithReduc(facture, devis));
        }

        [Fact]
        public void UneFacturePayeeGardeSaDateDePaiement()
        {
            string facture = Base.Exec("INSERT INTO FACTURE (Paye) VALUES (0)").ToString();

            Assert.True(FactureMgr.setFacturePaid(facture));

            string[] info = FactureMgr.getFactureInfo(facture).Split('|');
            // Field 3 of the invoice info is the paid flag and field 14 the payment date.
            Assert.Equal("1", info[3]);
            Assert.Equal(Aujourdhui.ToString("yyyy-MM-dd"), info[14]);
        }

        [Fact]
        public void LesFraisDeRappelSAjoutentALaFacture()
        {
            string facture = Base.Exec("INSERT INTO FACTURE (Paye) VALUES (0)").ToString();
            // A fresh invoice has no reminder fee until one is added.
            Assert.False(FactureMgr.hasFraisRappel(facture));

            // Comme MainWindow : la liste d'IDs "id;" et un montant décimal écrit dans la culture courante
            Assert.True(FactureMgr.addPrestationFraisRappel(facture + ";", 12.5m, Aujourdhui));

            Assert.True(FactureMgr.hasFraisRappel(facture));
            Assert.Equal(12.5m, FactureMgr.getFactureMontantFraisRappel(facture));
        }

        [Fact]
        public void LesRappelsDeDevisATrouverPourLesNotifications()
        {
            string client = Client("Rappel devis");
            // Every row starts with no mail-sent date except the third; the reminder and validity
            // dates sit around today.
            string sql = "INSERT INTO DEVIS (IDClient, EtatDevis, DateDebutValidite, DatePremierRappel, DateSecondRappel, DateFinValidite, DateRappelMailSent01)"
                       + " VALUES (@c, 1, @debut, @r1, @r2, @fin, @envoi)";
            // Entre le premier et le second rappel
            string premier = Base.Exec(sql, "@c", client, "@debut", Aujourdhui.AddDays(-20), "@r1", Aujourdhui.AddDays(-5),
                "@r2", Aujourdhui.AddDays(5), "@fin", Aujourdhui.AddDays(20), "@envoi", null).ToString();
            // Second rappel passé, devis encore valable
            string second = Base.Exec(sql, "@c", client, "@debut", Aujourdhui.AddDays(-30), "@r1", Aujourdhui.AddDays(-20),
                "@r2", Aujourdhui.AddDays(-5), "@fin", Aujourdhui.AddDays(10), "@envoi", null).ToString();
            // Premier rappel déjà envoyé par courriel
            string envoye = Base.Exec(sql, "@c", client, "@debut", Aujourdhui.AddDays(-20), "@r1", Aujourdhui.AddDays(-5),
                "@r2", Aujourdhui.AddDays(5), "@fin", Aujourdhui.AddDays(20), "@envoi", Aujourdhui.AddDays(-1)).ToString();

            List<string> rappels = Lignes(RappelsMgr.getListNewRappelDevisToNotification());

            // Assert.Contains on a list tests equality, so the whole line must be exactly the id
            // and label, each followed by '|'.
            Assert.Contains(premier + "|1er Rappel|", rappels);
            Assert.Contains(second + "|2e Rappel|", rappels);
            // Only the first field is compared, so the mailed quote must be absent under any
            // label.
            Assert.DoesNotContain(rappels, l => l.Split('|')[0] == envoye);
        }

        [Fact]
        public void LesRappelsDeFactureATrouverPourLesNotifications()
        {
            string client = Client("Rappel facture");
            // Une facture a sa date de facturation, et une facture payée sa date de paiement
            string sql = "INSERT INTO FACTURE (IDClient, Paye, DateFacturation, DateEcheance, DatePaiement) " +
                "VALUES (@c, @paye, DATE_SUB(@echeance, INTERVAL 30 DAY), @echeance, IF(@paye = 1, @echeance, NULL))";
            // Unpaid and due three days ago: the only one expected in the list.
            string enRetard = Base.Exec(sql, "@c", client, "@paye", 0, "@echeance", Aujourdhui.AddDays(-3)).ToString();
            string pasEchue = Base.Exec(sql, "@c", client, "@paye", 0, "@echeance", Aujourdhui.AddDays(10)).ToString();
            // Same due date as enRetard, but paid, so it must be left out.
            string payee = Base.Exec(sql, "@c", client, "@paye", 1, "@echeance", Aujourdhui.AddDays(-3)).ToString();

            List<string> rappels = Lignes(RappelsMgr.getListNewRappelFactureToNotification());
            // Each invoice line is expected to be exactly the id followed by '|'.
            Assert.Contains(enRetard + "|", rappels);
            Assert.DoesNotContain(pasEchue + "|", rappels);
            Assert.DoesNotContain(payee + "|", rappels);

            // Une fois notifiée (texte de MainWindow), la facture ne revient plus
            Assert.True(NotifMgr.addNewNotifFacture("FACTURE: Rappel facture F-0000001 01/01/2025 121,00€", enRetard));
            // Once the notification is recorded the list is fetched again, and the overdue invoice
            // must no longer appear.
            Assert.DoesNotContain(enRetard + "|", Lignes(RappelsMgr.getListNewRappelFactureToNotification()));
        }

        [Fact]
        public void LeBonusDeParrainageVientAuTroisiemeFilleul()
        {
            // Three sponsored clients reach the bonus and two do not, which sets the threshold at
            // the third.
            string parrain = Client("Parrain");
            string petitParrain = Client("Petit parrain");
            for (int i = 0; i < 3; i++)
                Client("Filleul " + i, long.Parse(parrain));
            // The names repeat those above; only IDCliParrain tells the two groups apart.
            for (int i = 0; i < 2; i++)
                Client("Filleul " + i, long.Parse(petitParrain));

            List<string> bonus = Lignes(clientMgr.getListClientNewBonusParrainage());
            Assert.Contains(parrain + "|", bonus);
            Assert.DoesNotContain(petitParrain + "|", bonus);

            // Le bonus accordé, le client ne revient plus
            Assert.True(clientMgr.setClientBonusParrainage(parrain));
            // After setClientBonusParrainage the sponsor must be gone from a fresh list.
            Assert.DoesNotContain(parrain + "|", Lignes(clientMgr.getListClientNewBonusParrainage()));
        }

        [Fact]
        public void UnFournisseurEnregistrePuisRelu()
        {
            // An empty id marks a supplier not yet saved; AddNewFournisseur then returns the key
            // it was given.
            Objects.Fournisseur f = FournisseurMgr.GetFournisseur("", "FO-1", "M.", "Lemaître", "Émile", "Matériaux Lemaître", "SRL",
                "021234567", "0470123456", "contact@lemaitre.example", "Rue de l’Église", "12", "1000", "Bruxelles", "Belgique",
                "BE0123456789", 5.5, true);

            int id = FournisseurMgr.AddNewFournisseur(f);
            Assert.True(id > 0);

            // Modifié comme FrmFicheFournisseur : un nouvel objet avec l'ID en base
            f = FournisseurMgr.GetFournisseur(id.ToString(), "FO-1", "M.", "Lemaître-Dubois", "Émile", "Matériaux Lemaître", "SRL",
                "021234567", "0470123456", "contact@lemaitre.example", "Rue de l’Église", "12", "1000", "Bruxelles", "Belgique",
                "BE0123456789", 5.5, true);
            // The update carries the key returned by the insert, with only the surname changed.
            Assert.True(FournisseurMgr.UpdateFournisseur(f));

            // Without a schema the XML columns are read as strings, hence the cast and the
            // comparison with id.ToString(); Single also requires exactly one active row with that
            // key.
            DataRow relu = LignesXml(FournisseurMgr.GetActiveFournisseurs()).Single(r => (string)r["id"] == id.ToString());
            Assert.Equal("Lemaître-Dubois", relu["Nom"]);
            Assert.Equal("Émile", relu["Prenom"]);
            Assert.Equal("Matériaux Lemaître", relu["NomSociete"]);
            // The address keeps its accents and curly apostrophe through the round trip.
            Assert.Equal("Rue de l’Église", relu["AdrFactRue"]);
            Assert.Equal("BE0123456789", relu["TVA"]);
        }

        [Fact]
        public void LesNumerosSuivantsDeDevisEtDeFacture()
        {
            // Substring(1, 3) drops the first digit of the four-digit year and keeps the last
            // three, the year part of both numbers.
            string annee = Aujourdhui.ToString("yyyy").Substring(1, 3);
            Base.Exec("INSERT INTO DEVIS (NumeroDevis) VALUES (@n)", "@n", "D-" + annee + "5000");
            Base.Exec("INSERT INTO FACTURE (NumeroFacture) VALUES (@n)", "@n", "F-" + annee + "5000");

            // The next number comes from the 5000 just inserted, plus one.
            Assert.Equal("D-" + annee + "5001", RefMgr.getNewNumeroDevis());
            Assert.Equal("F-" + annee + "5001", RefMgr.getNewNumeroFacture());
        }
    }
}
