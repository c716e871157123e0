#!/usr/bin/env bash
# Builds the program and its tests, runs the tests under Xvfb with mono, and ends with
# "N passed, N failed" from the runner's totals. Exits non-zero when anything fails.
set -u
cd "$(dirname "$0")/.."
dotnet build tests/PD2015.Tests.csproj -nologo -v q -clp:ErrorsOnly || exit 1
# The runner is copied next to the tests, so that the program's Application.StartupPath is the
# folder that holds its config.ini and VisioFiles.
packages=$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')
cp "$packages"/xunit.runner.console/2.9.3/tools/net472/* tests/bin/Debug/net48/
out=$(mktemp)
MONO_IOMAP=all timeout 1200 xvfb-run -a -s "-screen 0 1280x1024x24" \
  mono tests/bin/Debug/net48/xunit.console.exe tests/bin/Debug/net48/PD2015.Tests.dll -parallel none 2>&1 | tee "$out"
rc=${PIPESTATUS[0]}
total=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' "$out" | tail -1)
if [ -z "$total" ]; then echo "0 passed, 1 failed"; exit 1; fi
read -r t e f s <<<"$(echo "$total" | grep -oE '[0-9]+' | tr '\n' ' ')"
echo "$((t - e - f - s)) passed, $((e + f)) failed"
[ "$rc" -eq 0 ] && [ $((e + f)) -eq 0 ]
