#!/usr/bin/env bash
# Construit le programme et ses tests, démarre les remplaçants (stubs/start.sh) puis passe les
# tests xunit sous Mono. Usage : bash tests/run.sh [Classe.Methode]
set -u
cd "$(dirname "$0")/.."
dotnet build tests/ValvoTo.Tests/ValvoTo.Tests.csproj -v q -nologo -clp:NoSummary || exit 1
# Un mot de passe FTP à part : le test du dépôt FTP échoue si le programme ne lit pas ce réglage
export VALVOTO_FTP_PWD=mot-de-passe-des-tests
VALVOTO_DB_NEUVE=1 . stubs/start.sh || exit 1
trap valvoto_stop EXIT
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
  tests/ValvoTo.Tests/bin/Debug/net48/ValvoTo.Tests.dll -noshadow -xml tests/ValvoTo.Tests/bin/valvoto-tests.xml ${1:+-method "ValvoTo.Tests.$1"}
rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse('tests/ValvoTo.Tests/bin/valvoto-tests.xml').getroot().find('assembly')
print("%s passed, %s failed, %s skipped" % (a.get('passed'), int(a.get('failed')) + int(a.get('errors')), a.get('skipped')))
PY
exit $rc
