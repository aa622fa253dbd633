#!/bin/bash
# Builds, starts the program (start.sh), runs the tests against it and stops it again.
ROOT=$(cd "$(dirname "$0")/.." && pwd)
"$ROOT/scripts/stop.sh"; rm -rf "$ROOT/run"
BASE=$("$ROOT/scripts/start.sh" | tail -1) || { "$ROOT/scripts/stop.sh"; exit 1; }
echo "site: $BASE"
BACKEND_URL=$BASE dotnet test "$ROOT/tests/Tests.csproj" -nologo
rc=$?
"$ROOT/scripts/stop.sh"
exit $rc
