#!/usr/bin/env bash
# Builds and tests, or starts, the suite under Mono on Linux with its device stand-ins (see README.md).
#   ./zalvenix.sh test    build everything and run all tests (under Xvfb)
#   ./zalvenix.sh start   build, start the device stand-ins and the program (needs a display, e.g. xvfb-run)
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
export LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" MONO_IOMAP=all LC_ALL=C.UTF-8
case "${1:-}" in
  test)
    xvfb-run -a dotnet test tests/Zalvenix.Tests/Zalvenix.Tests.csproj ;;
  start)
    echo "The program cannot start yet: its main window is not built." >&2; exit 1 ;;
  *)
    echo "usage: $0 test|start" >&2; exit 2 ;;
esac
