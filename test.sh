#!/usr/bin/env bash
# Builds the solution and runs every test under Mono; prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Monitoring.slnx -nologo -v q
export MONO_IOMAP=all
set +e
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll "$@" | tee /tmp/xunit.out
status=${PIPESTATUS[0]}
set -e
awk -F'[:,] *' '/Tests  Total:/ { print "tests: " ($2 - $4 - $6 - $8) " passed, " ($4 + $6) " failed" }' /tmp/xunit.out
exit $status
