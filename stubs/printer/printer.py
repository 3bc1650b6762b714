#!/usr/bin/env python3
"""Stand-in for the printer itself (network, USB, parallel and serial port).

Appends every byte it receives to the capture file: what arrives on 127.0.0.1:9100 (the print
port, also the device of the CUPS raw queue), what is written to the device FIFOs that stand
for the USB and parallel printer nodes, and what arrives on its end of the serial line (a pty).
On 127.0.0.1:4000 it answers each status query ESC v (1b 76) with the three state bytes, and on
the serial line each DLE EOT 1 (10 04 01) with one status byte, built from the words in the
state file at the time of the query: "feeding" (feed button held), "unrecoverable",
"auto-recoverable" (errors), "paper-out", "offline", "drawer-open". No state file means all clear.

usage: printer.py CAPTURE STATE [DEVICE ...]
"""
import os
import socket
import sys
import threading

capture, state_path, devices = sys.argv[1], sys.argv[2], sys.argv[3:]
lock = threading.Lock()


def keep(data):
    with lock, open(capture, 'ab') as f:
        f.write(data)


def state_words():
    try:
        with open(state_path) as f:
            return f.read().split()
    except FileNotFoundError:
        return []


def state():
    words = state_words()
    return bytes([0x54 if 'feeding' in words else 0x14,
                  (0x20 if 'unrecoverable' in words else 0) | (0x40 if 'auto-recoverable' in words else 0),
                  15 if 'paper-out' in words else 0])


def line_state():
    # DLE EOT 1: bits 0x02 and 0x10 are always set, 0x04 is set while the drawer is closed.
    words = state_words()
    return bytes([0x12 | (0 if 'drawer-open' in words else 0x04) | (0x08 if 'offline' in words else 0)])


def serve(conn, status_port):
    with conn:
        pending = b''
        while True:
            data = conn.recv(4096)
            if not data:
                return
            if not status_port:
                keep(data)
                continue
            pending += data
            while b'\x1bv' in pending:
                pending = pending.split(b'\x1bv', 1)[1]
                conn.sendall(state())


def listen(port, status_port):
    server = socket.create_server(('127.0.0.1', port))
    while True:
        conn, _ = server.accept()
        threading.Thread(target=serve, args=(conn, status_port), daemon=True).start()


def read_device(path):
    # Opened for reading and writing, so it stays a reader between the program's jobs.
    fd = os.open(path, os.O_RDWR | os.O_NOCTTY)
    pending = b''
    while True:
        data = os.read(fd, 4096)
        keep(data)
        if os.isatty(fd):
            pending += data
            while b'\x10\x04\x01' in pending:
                pending = pending.split(b'\x10\x04\x01', 1)[1]
                os.write(fd, line_state())
            pending = pending[-2:]


for path in devices:
    threading.Thread(target=read_device, args=(path,), daemon=True).start()
threading.Thread(target=listen, args=(4000, True), daemon=True).start()
listen(9100, False)
