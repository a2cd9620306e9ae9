<?php
// Remplace la page SQL/SQLQuerySelectID.php du serveur du client : exécute le SELECT posté et rend
// la première valeur de la première ligne, seule (les appelants la passent à int.Parse ou la
// remettent telle quelle dans une requête). Sans ligne : réponse vide.
require __DIR__ . '/../commun.php';

fnExecuter(function ($db, $resultat) {
    if ($resultat instanceof mysqli_result && ($ligne = $resultat->fetch_row())) {
        return (string)$ligne[0];
    }
    return '';
});
