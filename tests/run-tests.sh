#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests with xunit's console runner under Mono.
# The views are Windows Forms controls, so a display is needed: without DISPLAY it uses xvfb-run.
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/Sports.Tests/Sports.Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
run=(mono "$runner" tests/Sports.Tests/bin/Debug/net48/Sports.Tests.dll -noappdomain)
if [ -z "${DISPLAY:-}" ]; then
  run=(xvfb-run -a -s "-screen 0 1024x768x24" "${run[@]}")
fi
"${run[@]}"
