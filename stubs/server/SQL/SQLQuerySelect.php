<?php
// Remplace la page SQL/SQLQuerySelect.php du serveur du client : exécute le SELECT posté et rend
// chaque champ suivi de '|' et chaque ligne suivie de ';' ("1|Dupont|;2|Martin|;"), comme le lisent
// les appelants (nombre de ';' = nombre de lignes, puis Split(';') et Split('|')) ;
// FnExecSelectQueryOneRecordReturn ôte les '|' et le ';' final. NULL donne un champ vide.
require __DIR__ . '/../commun.php';

fnExecuter(function ($db, $resultat) {
    $reponse = '';
    if ($resultat instanceof mysqli_result) {
        while ($ligne = $resultat->fetch_row()) {
            foreach ($ligne as $valeur) {
                $reponse .= $valeur . '|';
            }
            $reponse .= ';';
        }
    }
    return $reponse;
});
