#!/usr/bin/env bash
# Démarre le remplaçant du serveur FTP de l'hébergement du client (ftpd.py ; ThreadUploadDocument y
# dépose les PDF), avec les utilisateurs des identifiants VALVOTO_IDS (ceux que le README propose :
# demo et essai). Les fichiers arrivent dans VALVOTO_FTP_DIR (/tmp/valvoto/ftp), sous PDF/ (ou QA/PDF/).
# Le programme l'atteint avec VALVOTO_FTP_HOST=127.0.0.1:<port> dans son environnement.
# Démarre en arrière-plan (sauf s'il tourne déjà) ; pid dans /tmp/valvoto-ftp-<port>.pid.
set -eu
dir="${VALVOTO_FTP_DIR:-/tmp/valvoto/ftp}"
port="${VALVOTO_FTP_PORT:-2121}"
mkdir -p "$dir/PDF" "$dir/QA/PDF"
(exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && exit 0
/usr/bin/python3 "$(dirname "$0")/ftpd.py" "$dir" "$port" ${VALVOTO_IDS:-demo essai} >/tmp/valvoto-ftp-$port.log 2>&1 &
echo $! > /tmp/valvoto-ftp-$port.pid
for i in $(seq 50); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && exit 0
  sleep 0.1
done
echo "serveur FTP non démarré (voir /tmp/valvoto-ftp-$port.log)" >&2
exit 1
