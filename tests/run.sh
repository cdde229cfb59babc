#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Mono (in Xvfb where there is no display)
# and closes with "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/FilePrinting.Tests -nologo -v q
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
status=0
display=()
[ -n "${DISPLAY:-}" ] || display=(xvfb-run -a)
"${display[@]}" mono "$runner" tests/FilePrinting.Tests/bin/Debug/net48/FilePrinting.Tests.dll "$@" | tee "$out" || status=$?
summary=$(grep -E "Total: [0-9]+" "$out" | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
rm -f "$out"
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $status
