#!/usr/bin/env bash
# Builds and tests, or starts, the suite under Mono on Linux with its device stand-ins (see README.md).
#   ./zalvenix.sh test    build everything and run all tests (under Xvfb)
#   ./zalvenix.sh start   build, start the device stand-ins and the program (needs a display, e.g. xvfb-run)
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
gcc -shared -fPIC -O2 -o stubs/bin/user32.so stubs/user32/user32.c
export LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" MONO_IOMAP=all LC_ALL=C.UTF-8
case "${1:-}" in
  test)
    # a 1 GB nursery: garbage is collected (and finalized) only between tests, see FinalizeBetweenTests in Bench.cs
    MONO_GC_PARAMS=nursery-size=1g xvfb-run -a dotnet test tests/Zalvenix.Tests/Zalvenix.Tests.csproj ;;
  start)
    dotnet build -v q -nologo ZALVENIX/ZALVENIX.csproj
    dotnet build -v q -nologo stubs/Devices/Devices.csproj
    bin="$PWD/ZALVENIX/bin/Debug/net48"
    cd "$bin"
    mono "$OLDPWD/stubs/Devices/bin/Debug/net48/Devices.exe" ISW=COM1 IDA1=COM2 SR830=COM3 K2400=COM4 SR810=COM5 CCD=FTDI0 &
    devices=$!
    trap 'kill $devices 2>/dev/null' EXIT
    sleep 2
    mono ZALVENIX.exe ;;
  *)
    echo "usage: $0 test|start" >&2; exit 2 ;;
esac
