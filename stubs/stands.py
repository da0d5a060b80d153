#!/usr/bin/env python3
"""STAND-IN, NOT THE REAL DEVICE: up to eight PeldaNor motorised stands behind a USB serial adapter.

It makes a pseudo-terminal, links it where Mono's SerialPort.GetPortNames lists it (default
/dev/ttyUSB0) and answers the stands' ASCII protocol as StandCtrl speaks it:
  to a stand  '/' address command CR      addresses '1'..'8', '_' all, 'A' 'C' 'E' 'G' pairs
  reply       '/' '0' status [data] ETX CR LF      (broadcast and pair commands get no reply)
  status      0x20 set = ready; 'g'/'G' not initialised, '`'/'@' initialised
  commands    TR stop, ZR home to 0 and become initialised, ?0 step position, Q status,
              A<steps>R absolute move, D0R move by 0
Each stand keeps its step position; a move takes time in proportion to its distance (about 3 s for
the whole range) and the stand is busy meanwhile; replies come at about 1 ms a byte (9600 baud).
Stands numbered above N never answer.
When this process is ended, a small child keeps the line open and swallows what is sent, as an
adapter would whose stands were switched off; it ends when the program closes the port.
usage: stands.py N [LINK]
"""
import os
import pty
import signal
import sys
import time
import tty

BYTE_TIME = 0.001
FULL_MOVE = 3.0
FULL_RANGE = 1597 * 24 + 1
PAIRS = {"A": "12", "C": "34", "E": "56", "G": "78"}


class Stand:
    def __init__(self):
        self.start = self.target = 0
        self.t0 = self.t1 = 0.0
        self.homed_at = None

    def position(self, now):
        if now >= self.t1:
            return self.target
        return round(self.start + (self.target - self.start) * (now - self.t0) / (self.t1 - self.t0))

    def move(self, target, now):
        self.start = self.position(now)
        self.target = target
        self.t0 = now
        self.t1 = now + FULL_MOVE * abs(target - self.start) / FULL_RANGE

    def obey(self, cmd, now):
        """Carries out a command; returns the reply's data."""
        if cmd == "TR":
            self.move(self.position(now), now)
        elif cmd == "ZR":
            self.move(0, now)
            self.homed_at = self.t1
        elif cmd == "?0":
            return str(self.position(now))
        elif cmd.startswith("A") and cmd.endswith("R") and cmd[1:-1].isdigit():
            self.move(int(cmd[1:-1]), now)
        return ""

    def status(self, now):
        initialised = self.homed_at is not None and now >= self.homed_at
        return (0x40 if initialised else 0x47) | (0x20 if now >= self.t1 else 0)


def addressed(addr, count):
    """The stand numbers (1-based) that obey an address, and whether the address is answered."""
    if addr == "_":
        names, answered = "12345678", False
    elif addr in PAIRS:
        names, answered = PAIRS[addr], False
    else:
        names, answered = addr, True
    return [int(c) for c in names if c.isdigit() and 1 <= int(c) <= count], answered


def serve(master, count):
    stands = {n: Stand() for n in range(1, count + 1)}
    pending = b""
    while True:
        pending += os.read(master, 1024)
        while b"\r" in pending:
            frame, pending = pending.split(b"\r", 1)
            start = frame.rfind(b"/")
            if start < 0 or len(frame) < start + 2:
                continue
            addr = chr(frame[start + 1])
            cmd = frame[start + 2:].decode("ascii", "replace")
            numbers, answered = addressed(addr, count)
            now = time.monotonic()
            for n in numbers:
                data = stands[n].obey(cmd, now)
            if answered and numbers:
                stand = stands[numbers[0]]
                reply = b"/0" + bytes([stand.status(now)]) + data.encode() + b"\x03\r\n"
                time.sleep(len(reply) * BYTE_TIME)
                os.write(master, reply)


def keep_line_open(master, slave, parent_gone):
    """Child: once the stand-in is ended, swallow what is sent until the program closes the port."""
    os.close(slave)
    os.read(parent_gone, 1)
    try:
        while os.read(master, 1024):
            pass
    except OSError:
        pass
    os._exit(0)


def main():
    count = int(sys.argv[1])
    link = sys.argv[2] if len(sys.argv) > 2 else "/dev/ttyUSB0"
    master, slave = pty.openpty()
    tty.setraw(slave)
    parent_gone, alive = os.pipe()
    if os.fork() == 0:
        os.close(alive)
        keep_line_open(master, slave, parent_gone)
    os.close(parent_gone)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    try:
        serve(master, count)
    finally:
        os.remove(link)


if __name__ == "__main__":
    main()
