#!/usr/bin/env bash
# Remplaçant du serveur FTP de l'hébergement du client (ThreadUploadDocument y dépose les PDF) :
# le serveur FTP de Debian (python3-pyftpdlib) sur 127.0.0.1, avec l'utilisateur et le mot de passe
# que settingMgr.getFTPUser/getFTPPwd calculent pour l'identifiant VALVOTO_ID (demo par défaut).
# Les fichiers arrivent dans VALVOTO_FTP_DIR (/tmp/valvoto/ftp), sous PDF/ (ou QA/PDF/).
# Le programme l'atteint avec VALVOTO_FTP_HOST=127.0.0.1:<port> dans son environnement.
# Démarre en arrière-plan ; pid dans /tmp/valvoto-ftp.pid.
set -eu
id="${VALVOTO_ID:-demo}"
dir="${VALVOTO_FTP_DIR:-/tmp/valvoto/ftp}"
port="${VALVOTO_FTP_PORT:-2121}"
mkdir -p "$dir/PDF" "$dir/QA/PDF"
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p "$port" -w -d "$dir" \
  -u "brilatro-$id" -P "<FTP_PWD_PREFIX>${id,,}<FTP_PWD_SUFFIX>" >/tmp/valvoto-ftp.log 2>&1 &
echo $! > /tmp/valvoto-ftp.pid
for i in $(seq 50); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && exit 0
  sleep 0.1
done
echo "serveur FTP non démarré (voir /tmp/valvoto-ftp.log)" >&2
exit 1
