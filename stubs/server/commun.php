<?php
// Remplace la partie commune des pages PHP du serveur du client (SQL/*.php) : connexion à la base
// MySQL et lecture de la requête que src/SQLQuery.cs poste. Le programme n'en voit que les réponses.
//
// Réglages par variables d'environnement : VALVOTO_DB_HOST (localhost), VALVOTO_DB_NAME (valvoto),
// VALVOTO_DB_USER (valvoto), VALVOTO_DB_PASSWORD (valvoto).

mysqli_report(MYSQLI_REPORT_ERROR | MYSQLI_REPORT_STRICT);

// Ouvre la connexion. Mode SQL non strict, comme le MySQL d'origine : le programme écrit '' ou ' '
// dans des colonnes numériques et des dates (0 et 0000-00-00, que les appelants effacent).
function fnConnexion()
{
    $db = new mysqli(
        getenv('VALVOTO_DB_HOST') ?: 'localhost',
        getenv('VALVOTO_DB_USER') ?: 'valvoto',
        getenv('VALVOTO_DB_PASSWORD') ?: 'valvoto',
        getenv('VALVOTO_DB_NAME') ?: 'valvoto'
    );
    $db->set_charset('utf8mb4');
    $db->query("SET SESSION sql_mode = ''");
    return $db;
}

// Requête postée : le corps "&myQuery=<sql>" est un formulaire encodé, que PHP décode ; le SQL du
// client écrit 'µ' pour '+'.
function fnRequete()
{
    $requete = isset($_POST['myQuery']) ? $_POST['myQuery'] : '';
    return str_replace('µ', '+', $requete);
}

// Réponse d'échec : contient "error" (SQLQuery.cs), sans les séparateurs ';' et '|' des réponses,
// pour qu'aucun appelant n'y lise une ligne ou un champ.
function fnErreur($message)
{
    return 'ERROR ' . str_replace(array(';', '|'), ',', $message);
}

// Exécute la requête postée et écrit ce que $traitement fait du résultat ; en cas d'échec, écrit
// $erreur(message).
function fnExecuter($traitement, $erreur = 'fnErreur')
{
    try {
        $db = fnConnexion();
        $resultat = $db->query(fnRequete());
        echo $traitement($db, $resultat);
        if ($resultat instanceof mysqli_result) {
            $resultat->free();
        }
        $db->close();
    } catch (mysqli_sql_exception $e) {
        echo $erreur($e->getMessage());
    }
}
