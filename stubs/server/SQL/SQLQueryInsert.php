<?php
// Remplace la page SQL/SQLQueryInsert.php du serveur du client : exécute l'INSERT posté
// et rend le nombre de lignes touchées. FnExecInsertQuery ne regarde que si la réponse contient
// "error" (échec).
require __DIR__ . '/../commun.php';

fnExecuter(function ($db, $resultat) {
    return (string)$db->affected_rows;
});
