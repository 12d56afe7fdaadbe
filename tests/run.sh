#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono with a virtual display.
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/FlashLog.Tests -nologo -v q || exit 1
out=tests/FlashLog.Tests/bin/Debug/net48
# each run starts, as CI does, with no database and no data files left by an earlier run
rm -rf "$out/data" "$out/FlashLog.db" "$out/config/system.ini"
log=$(mktemp)
MONO_IOMAP=all xvfb-run -a timeout -k 10 1500 mono "$out/xunit.console.exe" "$out/FlashLog.Tests.dll" -noshadow | tee "$log"
rc=${PIPESTATUS[0]}
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$log" |
    while read t e f s; do echo "tests: $((t - e - f - s)) passed, $((e + f)) failed, $s skipped"; done
exit $rc
