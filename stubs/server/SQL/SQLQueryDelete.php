<?php
// Remplace la page SQL/SQLQueryDelete.php du serveur du client : exécute le DELETE posté
// et rend le nombre de lignes touchées. FnExecDeleteQuery ne regarde que si la réponse contient
// "error" (échec).
require __DIR__ . '/../commun.php';

fnExecuter(function ($db, $resultat) {
    return (string)$db->affected_rows;
});
