#!/usr/bin/env bash
# Сборка и все тесты: под Xvfb, со стендами прибора (stubs/device.sh) и принтера (stubs/printer.sh).
cd "$(dirname "$0")/.." || exit 2
dotnet build TTR_01.sln || exit 1
stubs/device.sh start || exit 1
stubs/printer.sh start || { stubs/device.sh stop; exit 1; }
LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" xvfb-run -a dotnet test tests --no-build
rc=$?
stubs/device.sh stop
stubs/printer.sh stop
exit $rc
