#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono and Xvfb; ends with "P passed, F failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build SyraVex.sln -nologo -v quiet || exit 1
log=$(mktemp)
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/SyraVex.Tests.dll -parallel none | tee "$log"
summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$log" | tail -1)
[ -n "$summary" ] || { echo "0 passed, 1 failed"; exit 1; }
read -r total errors failed skipped <<<"$(echo "$summary" | grep -oE '[0-9]+' | tr '\n' ' ')"
echo "$((total - failed - errors - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$errors" -eq 0 ]
