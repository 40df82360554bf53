#!/usr/bin/env python3
"""Stand-in for the sensor controller (a device, not rebuilt here).

Opens a pty pair, prints the name of the port for the program to open, then reads what
arrives, splits it into 7A 7B ... BB frames by their length byte and prints each frame with
the check type it starts, or says it is a frame it does not know or has a wrong checksum.

Mono's SerialPort opens the pty only with ptyioctl.so preloaded (see ptyioctl.c); this
script builds that piece next to itself when it is missing.
"""
import os
import subprocess
import sys

HERE = os.path.dirname(os.path.abspath(__file__))
CHECK_TYPES = {0x00: "gyroscope", 0x01: "begin magnetic", 0x02: "end magnetic",
               0x03: "new magnetic+acceleration", 0xAB: "horizontal"}


def build_preload():
    library = os.path.join(HERE, "ptyioctl.so")
    if not os.path.exists(library):
        subprocess.check_call(["gcc", "-shared", "-fPIC", "-o", library,
                               os.path.join(HERE, "ptyioctl.c"), "-ldl"])
    return library


def describe(frame):
    text = " ".join("%02X" % b for b in frame)
    if frame[-1] != 0xBB:
        return text + "  frame it does not know"
    checksum = 0
    for b in frame[2:-2]:
        checksum ^= b
    if checksum != frame[-2]:
        return text + "  checksum does not match"
    if frame[3] == 0xB3 and len(frame) == 7 and frame[4] in CHECK_TYPES:
        return text + "  check: " + CHECK_TYPES[frame[4]]
    return text + "  frame it does not know"


def main():
    print("preload: " + build_preload(), flush=True)
    master, slave = os.openpty()
    print("port: " + os.ttyname(slave), flush=True)
    pending = b""
    while True:
        data = os.read(master, 1024)
        if not data:
            break
        pending += data
        while True:
            head = pending.find(b"\x7a\x7b")
            if head < 0:
                pending = pending[-1:]
                break
            pending = pending[head:]
            if len(pending) < 3 or len(pending) < pending[2] + 2:
                break
            frame, pending = pending[:pending[2] + 2], pending[pending[2] + 2:]
            print(describe(frame), flush=True)


if __name__ == "__main__":
    sys.exit(main())
