#!/usr/bin/env bash
# Stand-in for the LAN the program searches (run as root):
#   bash stubs/lan.sh up     builds the SendARP stand-in (stubs/sendarp/libiphlpapi.so), makes
#                            the namespaces below and starts each unit's snmpd
#   bash stubs/lan.sh down   stops the units and removes the namespaces (also half-made ones)
# Namespace apm is the program's: lo up and bridge apmbr with 192.0.2.1/24. The program and the
# tests run inside it, so nothing of the sweep leaves it. Each unit and host has its own
# namespace apm-NAME with lo up and eth0 (a veth on the bridge) with its MAC and address.
# Units carry a vendor MAC prefix of the code's list and run their snmpd through
# stubs/ap/unit.sh when it is there; hosts have a MAC of no listed vendor.
set -u
cd "$(dirname "$0")/.."

NS=apm
BRIDGE=apmbr
ADDR=192.0.2.1/24
UNITS="u1=192.0.2.11=00:90:fe:00:00:11 u2=192.0.2.12=00:90:fe:00:00:12 u3=192.0.2.13=00:90:fe:00:00:13"
HOSTS="h1=192.0.2.99=02:00:00:00:00:99"
UNIT_SH=stubs/ap/unit.sh

down() {
    for entry in $UNITS; do
        name=${entry%%=*}
        if [ -f "$UNIT_SH" ] && ip netns pids "$NS-$name" >/dev/null 2>&1; then
            ip netns exec "$NS-$name" bash "$UNIT_SH" stop "$name"
        fi
    done
    for entry in $UNITS $HOSTS; do
        name=${entry%%=*}
        pids=$(ip netns pids "$NS-$name" 2>/dev/null)
        [ -n "$pids" ] && kill $pids 2>/dev/null
        ip netns delete "$NS-$name" 2>/dev/null
    done
    ip netns delete "$NS" 2>/dev/null
    return 0
}

# NAME=IP=MAC: namespace apm-NAME, veth NAME on the bridge, eth0 in the namespace.
add_node() {
    local name=${1%%=*} rest=${1#*=}
    local ip=${rest%%=*} mac=${rest#*=}
    ip netns add "$NS-$name" &&
    ip -n "$NS-$name" link set lo up &&
    ip -n "$NS" link add "$name" type veth peer name eth0 netns "$NS-$name" &&
    ip -n "$NS" link set "$name" master "$BRIDGE" up &&
    ip -n "$NS-$name" link set eth0 address "$mac" &&
    ip -n "$NS-$name" addr add "$ip/24" dev eth0 &&
    ip -n "$NS-$name" link set eth0 up
}

up() {
    down
    gcc -shared -fPIC -O2 -o stubs/sendarp/libiphlpapi.so stubs/sendarp/iphlpapi.c || return 1
    ip netns add "$NS" &&
    ip -n "$NS" link set lo up &&
    ip -n "$NS" link add "$BRIDGE" type bridge &&
    ip -n "$NS" addr add "$ADDR" dev "$BRIDGE" &&
    ip -n "$NS" link set "$BRIDGE" up || return 1
    for entry in $UNITS $HOSTS; do
        add_node "$entry" || return 1
    done
    if [ -f "$UNIT_SH" ]; then
        for entry in $UNITS; do
            name=${entry%%=*}
            ip netns exec "$NS-$name" bash "$UNIT_SH" start "$name" || return 1
        done
    fi
}

case "${1:-}" in
    up) up || { echo "lan.sh: up failed" >&2; down; exit 1; } ;;
    down) down ;;
    *) echo "usage: $0 up|down" >&2; exit 2 ;;
esac
