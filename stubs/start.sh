#!/usr/bin/env bash
# À sourcer (". stubs/start.sh") : démarre les remplaçants (serveur SQL et sa base, FTP, SMTP ; un écran
# Xvfb :99 avec le gestionnaire de fenêtres openbox s'il n'y a pas d'écran), l'imprimante PDF de CUPS
# (file "PDF", cups-pdf, par défaut), et règle l'environnement du programme sous Mono.
# Ce qu'il démarre s'arrête avec valvoto_stop (les fichiers /tmp/valvoto-*.pid qu'il a créés).
top=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
avant=" $(cat /tmp/valvoto-*.pid 2>/dev/null | tr '\n' ' ')"
valvoto_pids=()
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1920x1200x24 >/dev/null 2>&1 & valvoto_pids+=($!)
  export DISPLAY=:99
  for _ in $(seq 50); do [ -e /tmp/.X11-unix/X99 ] && break; sleep 0.1; done
  openbox >/dev/null 2>&1 & valvoto_pids+=($!)
fi
# La langue du programme (LANG plus bas) : sans elle, Xlib ne lit pas les lettres accentuées tapées
locale -a | grep -qix 'fr_BE.utf8' || localedef -i fr_BE -f UTF-8 fr_BE.UTF-8
lpstat -r 2>/dev/null | grep -qx "scheduler is running" || service cups start >/dev/null
for _ in $(seq 50); do lpstat -r 2>/dev/null | grep -qx "scheduler is running" && break; sleep 0.1; done
if ! lpstat -p PDF >/dev/null 2>&1; then
  lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null && lpadmin -d PDF
fi
# Le mot de passe FTP, que le programme et le remplaçant du FTP lisent tous deux dans ce réglage
export VALVOTO_FTP_PWD="${VALVOTO_FTP_PWD:-<FTP_PWD_PREFIX>essai<FTP_PWD_SUFFIX>}"
bash "$top/stubs/server/start.sh" && bash "$top/stubs/ftp/start.sh" && bash "$top/stubs/smtp/start.sh" || return 1
for p in /tmp/valvoto-*.pid; do
  [ -f "$p" ] || continue
  case "$avant" in *" $(cat "$p") "*) ;; *) valvoto_pids+=("$(cat "$p")"); rm -f "$p" ;; esac
done
valvoto_stop() { kill "${valvoto_pids[@]}" 2>/dev/null; }
export MONO_IOMAP=all LANG=fr_BE.UTF-8 PATH="$top/stubs/bin:$PATH"
export VALVOTO_FTP_HOST=127.0.0.1:${VALVOTO_FTP_PORT:-2121}
export http_proxy="http://127.0.0.1:${VALVOTO_PORT:-8765}" no_proxy=localhost
