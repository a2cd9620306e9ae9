<?php
// Remplace la page SQL/SQLQuerySelectXML.php du serveur du client : exécute le SELECT posté et rend
// un document XML que DataSet.ReadXml lit par inférence : l'élément racine devient le DataSet, un
// élément <ligne> par ligne devient Tables[0], un élément par colonne (nom ou alias de la requête)
// devient une colonne. Sans ligne, la racine est vide et le DataSet n'a aucune table (les
// appelants testent Tables.Count > 0). NULL donne un élément vide.
require __DIR__ . '/../commun.php';

// Nom de colonne en nom d'élément XML, codé comme XmlConvert.EncodeName (_xHHHH_) que ReadXml
// décode : "COUNT(*)" devient "COUNT_x0028__x002A__x0029_". Les lettres accentuées restent.
function fnNomXml($nom)
{
    $resultat = '';
    $caracteres = preg_split('//u', $nom, -1, PREG_SPLIT_NO_EMPTY);
    foreach ($caracteres as $i => $c) {
        $suivant = isset($caracteres[$i + 1]) ? $caracteres[$i + 1] : '';
        if (strlen($c) > 1) {
            $resultat .= $c;
        } elseif ($c === '_' && $suivant === 'x') {
            $resultat .= '_x005F_';
        } elseif (ctype_alpha($c) || $c === '_' || ($i > 0 && (ctype_digit($c) || $c === '-' || $c === '.'))) {
            $resultat .= $c;
        } else {
            $resultat .= sprintf('_x%04X_', ord($c));
        }
    }
    return $resultat;
}

function fnXml($contenu)
{
    return '<?xml version="1.0" encoding="UTF-8"?>' . "\n" . '<resultats>' . $contenu . '</resultats>';
}

// Échec : document sans table, le message (qui contient "error") en commentaire.
function fnErreurXml($message)
{
    return fnXml('<!-- ' . str_replace('--', '- -', fnErreur($message)) . ' -->');
}

fnExecuter(function ($db, $resultat) {
    $contenu = '';
    if ($resultat instanceof mysqli_result) {
        while ($ligne = $resultat->fetch_assoc()) {
            $contenu .= '<ligne>';
            foreach ($ligne as $nom => $valeur) {
                $element = fnNomXml($nom);
                $contenu .= '<' . $element . '>' . htmlspecialchars((string)$valeur, ENT_XML1 | ENT_QUOTES, 'UTF-8')
                    . '</' . $element . '>';
            }
            $contenu .= '</ligne>' . "\n";
        }
    }
    return fnXml($contenu);
}, 'fnErreurXml');
