#!/bin/sh
# Starts and stops one stand-in access point: Debian's snmpd for unit NAME, configured from
# common.conf and NAME.conf, its vendor tree served by apmib.py from vendor.mib and NAME.mib
# (if there is one).
#   unit.sh start NAME [LISTEN]   LISTEN: snmpd's listening address, default udp:161 (every
#                                 address of the current network namespace)
#   unit.sh stop NAME
# Runs in the current network namespace. State (pid file, log, persistent dir) is kept in
# /tmp/apm-snmpd/NAME; a start while the unit runs does nothing, each other start is a fresh unit.
here=$(cd "$(dirname "$0")" && pwd)
cmd=$1 name=$2 listen=${3:-udp:161}
state=/tmp/apm-snmpd/$name
running() { [ -f "$state/snmpd.pid" ] && kill -0 "$(cat "$state/snmpd.pid")" 2>/dev/null; }

case "$cmd" in
start)
    [ -f "$here/$name.conf" ] || { echo "unit.sh: no unit $name" >&2; exit 2; }
    running && exit 0
    rm -rf "$state" && mkdir -p "$state/persist" || exit 1
    # a unit listening on one address reports that address as its own
    addr=$(echo "$listen" | sed -n 's/^udp:\([0-9.]*\):[0-9]*$/\1/p')
    if [ -n "$addr" ]; then
        echo ".1.3.6.1.4.1.41868.11.1.1.0 ipaddress $addr" > "$state/unit.mib"
    else
        : > "$state/unit.mib"
    fi
    mibs="$here/vendor.mib"
    [ -f "$here/$name.mib" ] && mibs="$mibs $here/$name.mib"
    echo "pass_persist .1.3.6.1.4.1.41868 $here/apmib.py $mibs $state/unit.mib" > "$state/run.conf"
    MIBS= MIBDIRS=/nonexistent snmpd -C -c "$here/common.conf,$here/$name.conf,$state/run.conf" \
        -p "$state/snmpd.pid" --persistentDir="$state/persist" -Lf "$state/snmpd.log" "$listen" || exit 1
    for i in 1 2 3 4 5 6 7 8 9 10; do
        running && exit 0
        sleep 0.2
    done
    echo "unit.sh: $name did not start, see $state/snmpd.log" >&2
    exit 1
    ;;
stop)
    running || exit 0
    pid=$(cat "$state/snmpd.pid")
    kill "$pid" 2>/dev/null
    for i in $(seq 25); do
        kill -0 "$pid" 2>/dev/null || exit 0
        sleep 0.2
    done
    kill -9 "$pid" 2>/dev/null
    ;;
*)
    echo "usage: unit.sh start NAME [LISTEN] | unit.sh stop NAME" >&2
    exit 2
    ;;
esac
