#!/usr/bin/env python3
"""Stand-in for an A8 printer's network configuration service (a device we cannot have here).

usage: printer.py wifi|eth IP MAC        (MAC as 00-1A-2B-3C-4D-01)

Listens on UDP 32320 and answers from its own state, after about 100 ms, to the sender's port
32321: a scan with its Wi-Fi (301-byte) or Ethernet (32-byte) reply; a station set (132), an
Ethernet set (31) or a device change (15) addressed to its MAC is stored and echoed (133 / 32 /
16 bytes). A request with a bad checksum or another printer's MAC gets no answer. One log line a
request. stubs/lan.sh starts one per printer.
"""
import socket
import struct
import sys
import time


def checksum(data):
    # 0xFF plus every byte, in byte arithmetic, complemented
    return ~(0xFF + sum(data)) & 0xFF


def ip(text):
    return socket.inet_aton(text)


def dotted(data):
    return socket.inet_ntoa(bytes(data))


kind, my_ip, my_mac = sys.argv[1], sys.argv[2], sys.argv[3]
mac = bytes(int(x, 16) for x in my_mac.split("-"))
last = int(my_ip.split(".")[-1])
gateway, netmask = ".".join(my_ip.split(".")[:3] + ["254"]), "255.255.255.0"

# current device: 0 Wi-Fi AP, 1 Bluetooth, 2 Bluetooth + BLE, 3 Wi-Fi station
device = 3
# station settings, 124 bytes: SSID 32, PASS 64, STATIC, IP, GW, NM, DNS A, DNS B, MAC, CHANNEL
sta = bytearray(struct.pack("32s64sB4s4s4s4s4s6sB", b"OFFICE_LAN", b"office-pass-%d" % last, 1,
                            ip(my_ip), ip(gateway), ip(netmask), ip(gateway), ip(gateway), mac, 6))
# Ethernet settings, 23 bytes: DHCP, IP, GW, NM, PORT and INACTIVE big-endian, MAC
eth = bytearray(struct.pack(">B4s4s4sHH6s", 0, ip(my_ip), ip(gateway), ip(netmask), 9100, 0, mac))

sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
sock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
sock.bind(("", 32320))


def reply(addr, head, body):
    packet = bytearray(head) + body
    packet.append(checksum(packet))
    time.sleep(0.1)
    sock.sendto(packet, (addr[0], 32321))


def log(addr, text):
    print("%s %s <- %s: %s" % (time.strftime("%H:%M:%S"), my_ip, addr[0], text), flush=True)


while True:
    data, addr = sock.recvfrom(2048)
    head = data[:7]
    if len(data) < 8 or data[:2] != b"\x5f\xc1":
        log(addr, "not a request, %d bytes" % len(data))
    elif checksum(data[:-1]) != data[-1]:
        log(addr, "bad checksum, ignored")
    elif len(data) == 8 and data[2] == 0x73:
        if kind == "wifi":
            # DEVICE, GEN 4, AP 117, STA 124, BT 46
            body = bytearray([device]) + bytes(4 + 117) + sta + bytes(46)
            reply(addr, b"\x5f\xc2\x01\xf3\x00\x05\x01\x24", body)
        else:
            reply(addr, b"\x5f\xc2\x01\xf3\x00\x05\x00\x17", eth)
        log(addr, "scan, %s reply" % kind)
    elif len(data) == 132 and head[:5] == b"\x5f\xc1\x03\x0a\x01":
        if data[7 + 117:7 + 123] != mac:
            log(addr, "station set for another MAC, ignored")
            continue
        sta[:] = data[7:131]
        reply(addr, b"\x5f\xc2\x01\x83\x8a\x05\x00\x7c", sta)
        log(addr, "station set stored: ssid=%s static=%d ip=%s gw=%s nm=%s" % (
            sta[:32].split(b"\0")[0].decode(), sta[96], dotted(sta[97:101]), dotted(sta[101:105]),
            dotted(sta[105:109])))
    elif len(data) == 31 and head[:5] == b"\x5f\xc1\x05\x00\x01":
        if data[7 + 17:7 + 23] != mac:
            log(addr, "ethernet set for another MAC, ignored")
            continue
        eth[:] = data[7:30]
        reply(addr, b"\x5f\xc2\x01\x85\x00\x05\x00\x17", eth)
        dhcp, _, _, _, port, inactive, _ = struct.unpack(">B4s4s4sHH6s", eth)
        log(addr, "ethernet set stored: dhcp=%d ip=%s gw=%s nm=%s port=%d inactive=%d" % (
            dhcp, dotted(eth[1:5]), dotted(eth[5:9]), dotted(eth[9:13]), port, inactive))
    elif len(data) == 15 and head == b"\x5f\xc1\x72\x00\x01\x00\x07":
        if data[8:14] != mac:
            log(addr, "change for another MAC, ignored")
            continue
        device = data[7]
        reply(addr, b"\x5f\xc2\x01\xf2\x00\x05\x00\x07", data[7:14])
        log(addr, "change stored: device=%d" % device)
    else:
        log(addr, "unknown request, %d bytes" % len(data))
