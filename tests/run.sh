#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb. The serial tests talk to the AV board
# stand-in over a socat pty pair, which Mono's SerialPort opens only with stubs/pty_shim.so preloaded.
set -euo pipefail
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/pty_shim.so stubs/pty_shim.c -ldl
LD_PRELOAD="$PWD/stubs/pty_shim.so" xvfb-run -a dotnet test tests/AVMP.Tests
