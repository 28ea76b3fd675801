#!/usr/bin/env bash
# ./build.sh          builds the solution
# ./build.sh test     builds it and runs the tests under Mono
set -euo pipefail
cd "$(dirname "$0")"
dotnet build BelriRa.sln -nologo -v q -clp:NoSummary
[ "${1:-}" = test ] || exit 0
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
mono "$runner" tests/bin/Debug/net48/BelriRa.Tests.dll -noappdomain -xml tests/bin/results.xml
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as E
a = E.parse("tests/bin/results.xml").getroot().find("assembly")
print("xunit: %s passed, %s failed, %s skipped" % (a.get("passed"), a.get("failed"), a.get("skipped")))
PY
exit $rc
