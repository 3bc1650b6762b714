#!/usr/bin/env python3
"""Stand-in for the printer itself (network, USB and parallel port).

Appends every byte it receives to the capture file: what arrives on 127.0.0.1:9100 (the print
port, also the device of the CUPS raw queue) and what is written to the device FIFOs that stand
for the USB and parallel printer nodes. On 127.0.0.1:4000 it answers each status query ESC v
(1b 76) with the three state bytes, built from the words in the state file at the time of the
query: "feeding" (feed button held), "unrecoverable", "auto-recoverable" (errors), "paper-out".
No state file means all clear.

usage: printer.py CAPTURE STATE [FIFO ...]
"""
import os
import socket
import sys
import threading

capture, state_path, fifos = sys.argv[1], sys.argv[2], sys.argv[3:]
lock = threading.Lock()


def keep(data):
    with lock, open(capture, 'ab') as f:
        f.write(data)


def state():
    try:
        with open(state_path) as f:
            words = f.read().split()
    except FileNotFoundError:
        words = []
    return bytes([0x54 if 'feeding' in words else 0x14,
                  (0x20 if 'unrecoverable' in words else 0) | (0x40 if 'auto-recoverable' in words else 0),
                  15 if 'paper-out' in words else 0])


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


def read_fifo(path):
    # Opened for reading and writing, so it stays a reader between the program's jobs.
    fd = os.open(path, os.O_RDWR)
    while True:
        keep(os.read(fd, 4096))


for path in fifos:
    threading.Thread(target=read_fifo, args=(path,), daemon=True).start()
threading.Thread(target=listen, args=(4000, True), daemon=True).start()
listen(9100, False)
