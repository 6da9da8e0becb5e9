#!/usr/bin/env bash
# Стенд вместо прибора и линии связи: пара pty (socat), прокладка LD_PRELOAD для pty (ptyshim.c)
# и заглушка прибора (Device.cs с данными device.dat). Нужна собранная заглушка (dotnet build).
#   stubs/device.sh start   - программа работает с портом /dev/ttyS90, прибор на /dev/ttyS91
#   stubs/device.sh stop
# Программа и тесты запускаются с LD_PRELOAD=stubs/bin/ptyshim.so (это делает stubs/run.sh).
here=$(cd "$(dirname "$0")" && pwd)
run=$here/bin
case "$1" in
start)
    "$0" stop
    mkdir -p "$run"
    gcc -shared -fPIC -o "$run/ptyshim.so" "$here/ptyshim.c" -ldl || exit 1
    socat pty,raw,echo=0,link=/dev/ttyS90 pty,raw,echo=0,link=/dev/ttyS91 & echo $! > "$run/socat.pid"
    for i in $(seq 50); do [ -e /dev/ttyS91 ] && break; sleep 0.1; done
    LD_PRELOAD="$run/ptyshim.so" mono "$run/Debug/net48/Device.exe" /dev/ttyS91 "$here/device.dat" "$run/flash.bin" \
        > "$run/device.log" 2>&1 & echo $! > "$run/device.pid"
    sleep 1
    kill -0 "$(cat "$run/device.pid")" || { cat "$run/device.log"; exit 1; }
    ;;
stop)
    for p in device socat; do
        [ -f "$run/$p.pid" ] && kill "$(cat "$run/$p.pid")" 2>/dev/null
        rm -f "$run/$p.pid"
    done
    exit 0
    ;;
*)
    echo "usage: $0 start|stop"; exit 2
    ;;
esac
