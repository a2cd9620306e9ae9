<?php
// Remplace la page SQL/SQLQueryCount.php du serveur du client : exécute le SELECT COUNT(*) posté et
// rend la première valeur de la première ligne, seule (FnExecSelectCount la passe à int.Parse ;
// une réponse vide vaut 0).
require __DIR__ . '/../commun.php';

fnExecuter(function ($db, $resultat) {
    if ($resultat instanceof mysqli_result && ($ligne = $resultat->fetch_row())) {
        return (string)$ligne[0];
    }
    return '';
});
