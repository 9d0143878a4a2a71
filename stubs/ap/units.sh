#!/bin/sh
# Starts or stops the stand-in access points u1, u2 and u3 (unit.sh) on loopback addresses
# 127.0.0.11-13, port 161.   units.sh start|stop
here=$(cd "$(dirname "$0")" && pwd)
rc=0
for u in u1 u2 u3; do
    case "$1" in
    start) "$here/unit.sh" start $u "udp:127.0.0.1${u#u}:161" || rc=1 ;;
    stop) "$here/unit.sh" stop $u || rc=1 ;;
    *) echo "usage: units.sh start|stop" >&2; exit 2 ;;
    esac
done
exit $rc
