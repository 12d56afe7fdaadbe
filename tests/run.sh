#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono with a virtual display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/FlashLog.Tests -nologo -v q
out=tests/FlashLog.Tests/bin/Debug/net48
MONO_IOMAP=all xvfb-run -a mono "$out/xunit.console.exe" "$out/FlashLog.Tests.dll" -noshadow
