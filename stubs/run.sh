#!/usr/bin/env bash
# Запуск программы со стендами: прибор на /dev/ttyS90 и принтер PDF; без DISPLAY - под Xvfb.
cd "$(dirname "$0")/.." || exit 2
stubs/device.sh start && stubs/printer.sh start || exit 1
[ -n "$DISPLAY" ] || xvfb="xvfb-run -a"
LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" $xvfb mono src/bin/Debug/net48/TTR_01.exe
stubs/printer.sh stop
stubs/device.sh stop
