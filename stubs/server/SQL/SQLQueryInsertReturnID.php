<?php
// Remplace la page SQL/SQLQueryInsertReturnID.php du serveur du client : exécute l'INSERT posté et
// rend l'ID AUTO_INCREMENT créé, seul (FnExecInsertQueryREturnID le passe à int.Parse ; une réponse
// contenant "error" donne -1).
require __DIR__ . '/../commun.php';

fnExecuter(function ($db, $resultat) {
    return (string)$db->insert_id;
});
