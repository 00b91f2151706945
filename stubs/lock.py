#!/usr/bin/env python3
"""Stand-in for the LanvoVo lock (a device), for trying and testing LanvoVo Setup Software here.

It opens a pseudo-terminal and links its device file at the path given (e.g. /dev/ttyUSB0, so that
the program's Configuration menu lists it). A line "0" on standard input presses the lock's 0 key:
the key is echoed on a line of its own and the power-up report follows, its serial line, its
control word line and the '?' prompt. Every frame that the program sends is ASCII hex of raw bytes,
a length byte first and a checksum last (0x03 plus all raw bytes is 0 mod 256). A good frame is
kept, printed decoded and answered with CR LF '?'; a bad one is printed and not answered. A report
request is answered with a new report. The lock stops at the end of its input (Ctrl-D) and removes
its link.
"""
import argparse
import os
import re
import select
import signal
import sys
import tty

HEX = re.compile(rb"[0-9A-Fa-f]*")


def report(args):
    """The lock's report: serial line, control word (low byte, high byte) line, '?' prompt."""
    nHigh = 0xFF if args.ekey else 0x7F  # 0x80 of the high byte: an E key is in use
    return ("\r\nSN %s/1-%s\r\n>@FF%02X\r\n?" % (args.model, args.serial, nHigh)).encode("ascii")


def decode(byRaw, dicKept):
    """Keeps one good frame and says what it is; returns the answer to send."""
    nLength, nCommand = byRaw[0], byRaw[1]
    if nLength == 8 and nCommand <= 9:
        dicKept["user %d" % nCommand] = byRaw[2:7].hex().upper()
        return "user %d code %s" % (nCommand, dicKept["user %d" % nCommand]), b"\r\n?"
    if nLength == 4 and 2 <= nCommand <= 9:
        dicKept["user %d" % nCommand] = byRaw[2]
        bEnabled = byRaw[2] & 0x40
        return "user %d %s (0x%02X)" % (nCommand, "enabled" if bEnabled else "not enabled", byRaw[2]), b"\r\n?"
    if nLength == 10 and nCommand == 0x10:
        dicKept["configuration"] = byRaw[2:9]
        return ("configuration open %d delay %d polarity 0x%02X length %d errors %d unused %d options 0x%02X"
                % tuple(byRaw[2:9])), b"\r\n?"
    if nLength == 3 and nCommand == 0x11:
        return "report request", None
    return "frame %s" % byRaw.hex().upper(), b"\r\n?"


def take_frames(byBuffer, args, dicKept, nMaster):
    """Handles the whole frames at the start of byBuffer; returns what is left."""
    while len(byBuffer) >= 2:
        if not HEX.fullmatch(byBuffer[:2]) or int(byBuffer[:2], 16) < 3:
            print("bad frame %r" % byBuffer, flush=True)
            return b""
        nChars = 2 * int(byBuffer[:2], 16)
        if len(byBuffer) < nChars:
            return byBuffer
        byFrame, byBuffer = byBuffer[:nChars], byBuffer[nChars:]
        byRaw = bytes.fromhex(byFrame.decode("ascii")) if HEX.fullmatch(byFrame) else None
        if byRaw is None or (0x03 + sum(byRaw)) % 256 != 0:
            print("bad frame %r" % byFrame, flush=True)
            continue
        strText, byAnswer = decode(byRaw, dicKept)
        print(strText, flush=True)
        os.write(nMaster, byAnswer if byAnswer is not None else report(args))
    return byBuffer


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("path", help="where to link the lock's device file, e.g. /dev/ttyUSB0")
    parser.add_argument("--model", default="30", help="model in the report; 30 is an LanvoVo lock")
    parser.add_argument("--serial", default="2063", help="serial number in the report")
    parser.add_argument("--ekey", action="store_true", help="an E key is in use (control word 0x80)")
    args = parser.parse_args()

    nMaster, nSlave = os.openpty()
    tty.setraw(nSlave)
    if os.path.islink(args.path):
        os.remove(args.path)
    os.symlink(os.ttyname(nSlave), args.path)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("lock at %s (%s); type 0 and Enter to press the 0 key" % (args.path, os.ttyname(nSlave)), flush=True)

    dicKept = {}
    byBuffer = b""
    try:
        while True:
            for oReady in select.select([nMaster, sys.stdin], [], [])[0]:
                if oReady is sys.stdin:
                    strLine = sys.stdin.readline()
                    if not strLine:
                        return
                    if strLine.strip() == "0":
                        os.write(nMaster, b"\r\n0" + report(args))
                else:
                    byBuffer = take_frames(byBuffer + os.read(nMaster, 4096), args, dicKept, nMaster)
    except KeyboardInterrupt:
        pass
    finally:
        os.remove(args.path)


if __name__ == "__main__":
    main()
