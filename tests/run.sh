#!/usr/bin/env bash
# Construit le programme et ses tests, démarre les remplaçants (serveur SQL, FTP, SMTP, écran Xvfb)
# puis passe les tests sous Mono. Usage : bash tests/run.sh
set -u
cd "$(dirname "$0")/.."
top=$(pwd)
export MONO_IOMAP=all
export PATH="$top/stubs/bin:$PATH"
export VALVOTO_FTP_HOST=127.0.0.1:${VALVOTO_FTP_PORT:-2121}
pids=()
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 & pids+=($!)
  export DISPLAY=:99
fi
bash stubs/server/start.sh || exit 1
for s in stubs/*/start.sh; do [ "$s" = stubs/server/start.sh ] || bash "$s" || exit 1; done
trap 'kill "${pids[@]}" 2>/dev/null; for p in /tmp/valvoto-*.pid; do [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null && rm -f "$p"; done' EXIT

dotnet build tests/ValvoTo.Tests/ValvoTo.Tests.csproj -v q -nologo || exit 1
export http_proxy="http://127.0.0.1:${VALVOTO_PORT:-8765}" no_proxy="localhost"
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=tests/ValvoTo.Tests/bin/Debug/net48
mono "$runner" "$out/ValvoTo.Tests.dll" -noshadow -xml /tmp/valvoto-tests.xml ${1:+-method "$1"}
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse('/tmp/valvoto-tests.xml').getroot().find('assembly')
print("%s passed, %s failed, %s skipped" % (a.get('passed'), int(a.get('failed')) + int(a.get('errors')), a.get('skipped')))
PY
exit $rc
