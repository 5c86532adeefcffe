#!/usr/bin/env bash
# Builds everything, starts what the tests need (./host.sh start), runs the xunit tests under Mono
# and stops what it started.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
dotnet build GEST_BUS.slnx -nologo -v quiet
trap './host.sh stop' EXIT
./host.sh start
set -a; . ./ports.env; GESTBUS_DB="$ROOT/.run/gestbus.db"; set +a
RUNNER=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
status=0
timeout 1200 mono "$RUNNER" tests/bin/Tests.dll -parallel none -noshadow -xml .run/tests.xml || status=$?
total=$(grep -o '<assembly [^>]*' .run/tests.xml | grep -o ' total="[0-9]*"' | grep -o '[0-9]*')
failed=$(grep -o '<assembly [^>]*' .run/tests.xml | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
echo "$((total - failed)) passed, $failed failed"
exit $status
