#!/usr/bin/env bash
# Stand-in for the LAN the printers sit on, so that no broadcast reaches this machine's real
# network. Needs root. usage: stubs/lan.sh CMD...
#
# Makes network namespaces joined by a bridge: the PC (10.88.0.100/24, with a hosts file mapping
# this machine's host name to that address), Wi-Fi printers at 10.88.0.1 and .2 and Ethernet
# printers at .3 and .4, each running stubs/Printer/printer.py (logs in $NETCFG_LAN_LOG, default
# /tmp/netcfg-lan). Sets the printer access point's address and the Wi-Fi and Bluetooth
# stand-ins' devices, runs CMD in the PC namespace, then stops the printers and removes it all.
set -u
[ $# -gt 0 ] || { echo "usage: $0 CMD..." >&2; exit 2; }
here=$(cd "$(dirname "$0")" && pwd)
pc=netcfg-pc-$$
log=${NETCFG_LAN_LOG:-/tmp/netcfg-lan}
pids=""

cleanup() {
	[ -n "$pids" ] && kill $pids 2>/dev/null
	for ns in $pc netcfg-p{1..4}-$$; do ip netns del $ns 2>/dev/null; done
	rm -rf /etc/netns/$pc
}
trap cleanup EXIT
trap 'exit 130' INT TERM

set -e
mkdir -p "$log" /etc/netns/$pc
printf '127.0.0.1 localhost\n10.88.0.100 %s\n' "$(hostname)" > /etc/netns/$pc/hosts
ip netns add $pc
ip -n $pc link set lo up
ip -n $pc link add br0 type bridge
ip -n $pc addr add 10.88.0.100/24 dev br0
ip -n $pc link set br0 up
for i in 1 2 3 4; do
	ns=netcfg-p$i-$$
	ip netns add $ns
	ip -n $pc link add veth$i type veth peer name eth0 netns $ns
	ip -n $pc link set veth$i master br0 up
	ip -n $ns addr add 10.88.0.$i/24 dev eth0
	ip -n $ns link set eth0 up
	kind=wifi; [ $i -le 2 ] || kind=eth
	ip netns exec $ns python3 -u "$here/Printer/printer.py" $kind 10.88.0.$i 00-1A-2B-3C-4D-0$i > "$log/printer-$i.log" 2>&1 &
	pids="$pids $!"
done
set +e

export NETCFG_WAP_IP=10.88.0.1
export NETCFG_WIFI_APS="A8_PRINTER_0001:62,HOME_NET:90,A8_PRINTER_0002:48,A8_PRINTER_0001:35"
export NETCFG_BT_DEVICES="A8_PRINTER_BT01=001A2B3C4D51,HEADSET=001A2B3C4D60,A8_PRINTER_BT02=001A2B3C4D52,A8_PRINTER_BT01=001A2B3C4D53"
sleep 1
ip netns exec $pc "$@"
