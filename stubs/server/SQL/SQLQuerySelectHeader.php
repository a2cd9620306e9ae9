<?php
// Remplace la page SQL/SQLQuerySelectHeader.php du serveur du client : exécute le SELECT posté
// (les fiches y lisent les COLUMN_NAME d'une table dans INFORMATION_SCHEMA.COLUMNS) et rend chaque
// valeur suivie de '|', sans séparateur de ligne ("ID|IDClient|Titre|") : les fiches comptent les
// '|' pour créer un champ par colonne et prennent le nom i par Split('|')[i].
require __DIR__ . '/../commun.php';

fnExecuter(function ($db, $resultat) {
    $reponse = '';
    if ($resultat instanceof mysqli_result) {
        while ($ligne = $resultat->fetch_row()) {
            foreach ($ligne as $valeur) {
                $reponse .= $valeur . '|';
            }
        }
    }
    return $reponse;
});
