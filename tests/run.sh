#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono; ends with "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build KRouter.slnx -c Debug -nologo -v q || exit 1
out=$(mktemp)
mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe tests/bin/Debug/net48/KRouter.Tests.dll -parallel none -noshadow -noappdomain 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
line=$(grep -E '=== TEST EXECUTION SUMMARY ===' -A3 "$out" | grep -E 'Total:' | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/'); errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/'); failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
[ -n "$total" ] && [ "$total" != "$line" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed)) passed, $((failed + errors)) failed"
exit $rc
