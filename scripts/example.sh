#!/usr/bin/env bash
# Sets up, builds and starts the example host on 32-bit Mono.
set -euo pipefail
cd "$(dirname "$0")/.."
bash scripts/setup-mono32.sh
dotnet build example/Example.csproj -c Release -o example/bin/out -nologo -v q -clp:NoSummary
bash scripts/mono32.sh example/bin/out/Example.exe
