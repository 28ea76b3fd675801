#!/usr/bin/env bash
# ./build.sh          builds the solution
# ./build.sh test     builds it and runs the tests under Mono
# ./build.sh run      builds it, fills a fresh database with the sync seed and starts the program under Xvfb in run/
set -euo pipefail
cd "$(dirname "$0")"
dotnet build BelriRa.sln -nologo -v q -clp:NoSummary
[ -n "${1:-}" ] || exit 0
# A throwaway PostgreSQL cluster on 127.0.0.1 and a free port for the tests or the run (as user postgres when run as root).
pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
pgdir=$(mktemp -d)
port=$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
as_pg() { if [ "$(id -u)" = 0 ]; then chown -R postgres "$pgdir"; su postgres -s /bin/sh -c "$*"; else sh -c "$*"; fi; }
as_pg "'$pgbin/initdb' -D '$pgdir/data' -U belrira -A trust -E UTF8 --locale-provider=icu --icu-locale=und --locale=C.UTF-8 >/dev/null"
as_pg "'$pgbin/pg_ctl' -D '$pgdir/data' -l '$pgdir/log' -w -o \"-c listen_addresses=127.0.0.1 -p $port -k '$pgdir'\" start >/dev/null"
trap 'as_pg "\"$pgbin/pg_ctl\" -D \"$pgdir/data\" -m fast stop >/dev/null"; rm -rf "$pgdir"' EXIT
export BELRIRA_TEST_DB="Host=127.0.0.1;Port=$port;Username=belrira;Password=belrira"
if [ "$1" = run ]; then
  # The error log goes to d:\Errors, one file per day named by the short date: a Russian-language till's culture.
  mkdir -p run/AppFiles "run/d:/Errors" && cd run
  mono ../stubs/SyncSeed/bin/Debug/net48/SyncSeed.exe "$BELRIRA_TEST_DB;Database=belrira"
  mono ../stubs/ServiceStandIns/bin/Debug/net48/ServiceStandIns.exe --port 8085 --port 8091 --port 8092 --port 8093 & standins=$!
  trap 'kill $standins; as_pg "\"$pgbin/pg_ctl\" -D \"$pgdir/data\" -m fast stop >/dev/null"; rm -rf "$pgdir"' EXIT
  LANG=ru_RU.UTF-8 MONO_IOMAP=all xvfb-run -a mono ../001_BelriRa/bin/Debug/net48/BelriRa.exe
  exit 0
fi
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
rm -f tests/bin/results.xml
set +e
# Dialogs the jobs open (a payment code, say) need a display: a virtual one when there is none. The error log
# (d:\Errors, one file per short date) as in a run; a run left hanging on a dialog is stopped after 10 minutes.
x=(); [ -n "${DISPLAY:-}" ] || x=(xvfb-run -a)
LANG=ru_RU.UTF-8 timeout 600 "${x[@]}" mono "$runner" tests/bin/Debug/net48/BelriRa.Tests.dll -noappdomain -xml tests/bin/results.xml
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse("tests/bin/results.xml").getroot().find("assembly")
print("xunit: %s passed, %s failed, %s skipped" % (a.get("passed"), a.get("failed"), a.get("skipped")))
PY
exit $rc
