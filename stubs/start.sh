#!/usr/bin/env bash
# À sourcer (". stubs/start.sh") : démarre les remplaçants (serveur SQL et base neuve, FTP, SMTP ;
# un écran Xvfb :99 s'il n'y a pas d'écran) et règle l'environnement du programme sous Mono.
# Ce qu'il démarre s'arrête avec valvoto_stop (les fichiers /tmp/valvoto-*.pid qu'il a créés).
top=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
avant=$(ls /tmp/valvoto-*.pid 2>/dev/null)
valvoto_pids=()
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & valvoto_pids+=($!)
  export DISPLAY=:99
fi
bash "$top/stubs/server/start.sh" && bash "$top/stubs/ftp/start.sh" && bash "$top/stubs/smtp/start.sh" || return 1
for p in /tmp/valvoto-*.pid; do
  case "$avant" in *"$p"*) ;; *) valvoto_pids+=("$(cat "$p")"); rm -f "$p" ;; esac
done
valvoto_stop() { kill "${valvoto_pids[@]}" 2>/dev/null; }
export MONO_IOMAP=all LANG=fr_BE.UTF-8 PATH="$top/stubs/bin:$PATH"
export VALVOTO_FTP_HOST=127.0.0.1:${VALVOTO_FTP_PORT:-2121}
export http_proxy="http://127.0.0.1:${VALVOTO_PORT:-8765}" no_proxy=localhost
