#!/usr/bin/env bash
# Démarre le remplaçant du serveur SMTP de l'hébergeur de courriel (smtpd.py, voir en tête) :
# emailMgr se connecte à l'hôte fixe SSL0.OVH.NET, port 587, en STARTTLS. Ici cet hôte est
# dirigé vers 127.0.0.1 par /etc/hosts, le certificat du remplaçant (créé une fois, pour ce nom)
# est ajouté aux certificats de confiance de Mono de l'utilisateur (~/.config/.mono/new-certs/Trust), et les
# messages arrivent en .eml dans VALVOTO_MAIL_DIR (/tmp/valvoto/mail).
# Démarre en arrière-plan (sauf s'il tourne déjà) ; pid dans /tmp/valvoto-smtp.pid. À lancer en root (port 587, /etc/hosts).
set -eu
hote=SSL0.OVH.NET
dir="${VALVOTO_MAIL_DIR:-/tmp/valvoto/mail}"
cert=/tmp/valvoto/smtp
mkdir -p "$dir" "$cert"
grep -qi "[[:space:]]$hote\([[:space:]]\|$\)" /etc/hosts || echo "127.0.0.1 $hote" >> /etc/hosts
if [ ! -f "$cert/cert.pem" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=$hote" \
    -addext "subjectAltName=DNS:$hote" -addext "basicConstraints=critical,CA:TRUE" \
    -keyout "$cert/key.pem" -out "$cert/cert.pem" 2>/dev/null
fi
confiance="$HOME/.config/.mono/new-certs/Trust"
mkdir -p "$confiance"
cp "$cert/cert.pem" "$confiance/$(openssl x509 -in "$cert/cert.pem" -noout -subject_hash).0"
(exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null && exit 0
/usr/bin/python3 "$(dirname "$0")/smtpd.py" "$dir" "$cert/cert.pem" "$cert/key.pem" 587 >/tmp/valvoto-smtp.log 2>&1 &
echo $! > /tmp/valvoto-smtp.pid
for i in $(seq 50); do
  (exec 3<>/dev/tcp/127.0.0.1/587) 2>/dev/null && exit 0
  sleep 0.1
done
echo "serveur SMTP non démarré (voir /tmp/valvoto-smtp.log)" >&2
exit 1
