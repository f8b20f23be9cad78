#!/usr/bin/env bash
# Runs a .NET Framework program on the project's 32-bit Mono (set up by scripts/setup-mono32.sh).
root=$(cd "$(dirname "$0")/.." && pwd)
MONO_CONFIG="$root/.mono32/config" LD_LIBRARY_PATH="$root/.mono32/usr/lib" exec "$root/.mono32/usr/bin/mono-sgen" "$@"
