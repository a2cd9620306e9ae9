#!/usr/bin/env bash
# Démarre le programme sous Mono avec ses remplaçants (voir README). Usage : bash start.sh
cd "$(dirname "$0")"
dotnet build ValvoTo.csproj -v q -nologo -clp:NoSummary || exit 1
. stubs/start.sh || exit 1
trap valvoto_stop EXIT
mono bin/Debug/net48/ValvoTo.exe
