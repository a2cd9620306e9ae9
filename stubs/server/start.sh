#!/usr/bin/env bash
# Démarre le remplaçant du serveur du client : MariaDB et sa base (chargée depuis db/schema.sql si elle
# manque), puis le serveur intégré de PHP (router.php) en arrière-plan sur 127.0.0.1.
# À lancer en root sur une machine où mariadb-server, php-cli et php-mysql sont installés.
#
# Variables : VALVOTO_PORT (8765), VALVOTO_DB_NAME (valvoto), VALVOTO_DB_USER (le nom de la base : un
# utilisateur par base, qui ne voit qu'elle, comme chez l'hébergeur),
# VALVOTO_DB_PASSWORD (valvoto). Une base qui existe est gardée ; elle n'est créée et chargée que
# si elle manque, ou si VALVOTO_DB_NEUVE=1 (les tests) : alors elle est supprimée et recréée.
# Ce script n'arrête rien : le pid de ce qu'il démarre va dans /tmp/valvoto-*.pid
# (MariaDB seulement s'il l'a démarré lui-même).
set -eu
here=$(cd "$(dirname "$0")" && pwd)
top=$(cd "$here/../.." && pwd)

port=${VALVOTO_PORT:-8765}
export VALVOTO_DB_HOST=${VALVOTO_DB_HOST:-localhost}
export VALVOTO_DB_NAME=${VALVOTO_DB_NAME:-valvoto}
export VALVOTO_DB_USER=${VALVOTO_DB_USER:-$VALVOTO_DB_NAME}
export VALVOTO_DB_PASSWORD=${VALVOTO_DB_PASSWORD:-valvoto}

# MariaDB
if ! mariadb-admin ping >/dev/null 2>&1; then
  service mariadb start >/dev/null
  cp /run/mysqld/mysqld.pid /tmp/valvoto-mariadb.pid
fi

# Base (neuve si demandé ou absente) et utilisateur (localhost : socket et TCP depuis 127.0.0.1)
[ "${VALVOTO_DB_NEUVE:-}" = 1 ] && mariadb -e "DROP DATABASE IF EXISTS \`$VALVOTO_DB_NAME\`"
mariadb -e "USE \`$VALVOTO_DB_NAME\`" 2>/dev/null && garder=1 || garder=
mariadb <<SQL
CREATE DATABASE IF NOT EXISTS \`$VALVOTO_DB_NAME\` CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
CREATE USER IF NOT EXISTS '$VALVOTO_DB_USER'@'localhost' IDENTIFIED BY '$VALVOTO_DB_PASSWORD';
CREATE USER IF NOT EXISTS '$VALVOTO_DB_USER'@'127.0.0.1' IDENTIFIED BY '$VALVOTO_DB_PASSWORD';
GRANT ALL PRIVILEGES ON \`$VALVOTO_DB_NAME\`.* TO '$VALVOTO_DB_USER'@'localhost';
GRANT ALL PRIVILEGES ON \`$VALVOTO_DB_NAME\`.* TO '$VALVOTO_DB_USER'@'127.0.0.1';
SQL
[ -n "$garder" ] || mariadb "$VALVOTO_DB_NAME" < "$top/db/schema.sql"

# Serveur PHP (déjà démarré par un lancement précédent : on le garde)
(exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && exit 0
php -S "127.0.0.1:$port" -t "$here" "$here/router.php" >"/tmp/valvoto-php-$port.log" 2>&1 &
echo $! >"/tmp/valvoto-php-$port.pid"

for _ in $(seq 50); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; then
    exit 0
  fi
  sleep 0.1
done
echo "le serveur PHP ne répond pas sur 127.0.0.1:$port (voir /tmp/valvoto-php-$port.log)" >&2
exit 1
