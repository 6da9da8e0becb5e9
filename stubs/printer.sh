#!/usr/bin/env bash
# Стенд вместо принтера: cupsd с очередью PDF (cups-pdf) по умолчанию; страницы ложатся в ~/PDF/.
#   stubs/printer.sh start | stop
case "$1" in
start)
    pgrep -x cupsd > /dev/null || /usr/sbin/cupsd || exit 1
    for i in $(seq 50); do lpstat -r 2> /dev/null | grep -q "is running" && break; sleep 0.2; done
    lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF
    ;;
stop)
    pkill -x cupsd
    exit 0
    ;;
*)
    echo "usage: $0 start|stop"; exit 2
    ;;
esac
