<?php
// Remplace les serveurs web que le programme appelle, pour le serveur intégré de PHP :
//   php -S 127.0.0.1:8765 stubs/server/router.php
// Le programme y arrive par le proxy http_proxy : la requête porte l'URL complète
// (http://<identifiant>.brilatro.example/SQL/SQLQuerySelect.php), on aiguille sur le chemin.
//   - /SQL/SQLQuery*.php : les pages SQL du serveur du client (une seule base pour tous les identifiants) ;
//   - http://www.vendor.example/ : le site que MainWindow.FnTestURL interroge (HEAD) au démarrage, 200 ;
//   - le reste : 404.

$url = $_SERVER['REQUEST_URI'];
$chemin = parse_url($url, PHP_URL_PATH);
$hote = parse_url($url, PHP_URL_HOST);
if ($hote === null || $hote === false) {
    $hote = isset($_SERVER['HTTP_HOST']) ? preg_replace('/:\d+$/', '', $_SERVER['HTTP_HOST']) : '';
}

if (preg_match('#^/SQL/(SQLQuery[A-Za-z]*)\.php$#', (string)$chemin, $m) && is_file(__DIR__ . '/SQL/' . $m[1] . '.php')) {
    require __DIR__ . '/SQL/' . $m[1] . '.php';
    return true;
}

if (strtolower($hote) === 'www.vendor.example' && ($chemin === null || $chemin === '' || $chemin === '/')) {
    http_response_code(200);
    return true;
}

http_response_code(404);
echo 'Not Found';
return true;
