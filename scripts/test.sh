#!/usr/bin/env bash
# Sets up, builds and runs the tests on 32-bit Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup-mono32.sh
dotnet build tests/CommonInterop.Tests.csproj -c Release -o tests/bin/out -nologo -v q -clp:NoSummary
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.x86.exe"
set +e
bash scripts/mono32.sh "$runner" tests/bin/out/CommonInterop.Tests.dll -noshadow "$@" | tee tests/bin/run.log
rc=${PIPESTATUS[0]}
set -e
# The plain closing line: passed = total - failed - errors - skipped.
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' tests/bin/run.log | tail -1 |
  awk '{ print $1-$2-$3-$4 " passed, " $2+$3 " failed, " $4 " skipped" }'
exit "$rc"
