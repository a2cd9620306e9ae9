<?php
// Remplace la page SQL/SQLQueryUpdate.php du serveur du client : exécute l'UPDATE posté
// et rend le nombre de lignes touchées. FnExecUpdateQuery ne regarde que si la réponse contient
// "error" (échec).
require __DIR__ . '/../commun.php';

fnExecuter(function ($db, $resultat) {
    return (string)$db->affected_rows;
});
