#!/usr/bin/env python3
"""Stand-in for a Beldemex gas flow meter (SUS ultrasonic meter or STF standard counter) on RS-232C.

The meters are devices that can't be had here. This plays one on a pty, linked at PORT so that
Mono's SerialPort lists and opens it (Mono sets RTS/DTR at Open: preload stubs/modemlines.so).

Usage: meter.py PORT MODEL [FLOW]
  PORT   path of the meter's port, a name SerialPort.GetPortNames lists (e.g. /dev/ttyUSB90)
  MODEL  SUS or STF
  FLOW   flow rate in L/h (default 120)

Commands are single characters with no terminator; answers end with CR LF.
  q  data. SUS: 'q' flow(6) ' ' total(11) then four 3-digit hex ADC values (temperature 1, temperature 2,
     pressure, aux). STF: 'q' flow(6) ' ' total(11) flow unit(2) time unit(1).
  t  (SUS) atmospheric pressure in 0.1 kPa: 't' value
  u  (SUS) units: flow unit(2) time unit(1)
  c  reset the integrator: '0'     s  start it: 'S'     p  stop it: 'P'
  k  (SUS) answer 'k', then take display text up to CR and answer 'O'
The total is the flow integrated over the time the integrator runs. The sensor ADC values and the
atmospheric pressure are the stand-in's own plain readings. Each command and display text is printed.
"""
import os
import signal
import sys
import time
import tty

FLOW_UNIT, TIME_UNIT = "L", "H"
ADC = (0x834, 0x83E, 0x44C, 0x1F4)      # temperature 1, temperature 2, pressure, aux
ATMOSPHERIC = 1013                      # 101.3 kPa in 0.1 kPa


def fit(value, width):
    """The value in at most width characters, right aligned, with as many decimals as fit."""
    for decimals in (2, 1, 0):
        text = "%*.*f" % (width, decimals, value)
        if len(text) <= width:
            return text
    return text[:width]


class Meter:
    def __init__(self, model, flow):
        self.model = model
        self.flow = flow
        self.total = 0.0
        self.since = None               # start of the running integrator

    def integrated(self):
        total = self.total
        if self.since is not None:
            total += self.flow * (time.monotonic() - self.since) / 3600.0
        return total

    def answer(self, command):
        if command == "q":
            data = "q" + fit(self.flow, 6) + " " + ("%11.5f" % self.integrated())[:11]
            if self.model == "STF":
                return data + "%-2s%1s" % (FLOW_UNIT, TIME_UNIT)
            return data + "".join("%03X" % value for value in ADC)
        if command == "c":
            self.total = 0.0
            if self.since is not None:
                self.since = time.monotonic()
            return "0"
        if command == "s":
            if self.since is None:
                self.since = time.monotonic()
            return "S"
        if command == "p":
            self.total = self.integrated()
            self.since = None
            return "P"
        if self.model == "SUS":
            if command == "t":
                return "t %d" % ATMOSPHERIC
            if command == "u":
                return "%-2s%1s" % (FLOW_UNIT, TIME_UNIT)
            if command == "k":
                return "k"
        return None


def main():
    if len(sys.argv) < 3 or sys.argv[2].upper() not in ("SUS", "STF"):
        sys.exit(__doc__)
    port, model = sys.argv[1], sys.argv[2].upper()
    meter = Meter(model, float(sys.argv[3]) if len(sys.argv) > 3 else 120.0)

    master, slave = os.openpty()
    tty.setraw(slave)
    if os.path.lexists(port):
        os.unlink(port)
    os.symlink(os.ttyname(slave), port)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print("%s meter at %s (%s), %g L/h" % (model, port, os.ttyname(slave), meter.flow), flush=True)

    display = None                      # display text being received after 'k'
    try:
        while True:
            for byte in os.read(master, 256):
                char = chr(byte)
                if display is not None:
                    if char == "\r":
                        print("display %s" % bytes(display).decode("shift_jis", "replace"), flush=True)
                        os.write(master, b"O\r\n")
                        display = None
                    else:
                        display.append(byte)
                    continue
                print("command %s" % char, flush=True)
                reply = meter.answer(char)
                if reply is not None:
                    os.write(master, reply.encode("ascii") + b"\r\n")
                    if char == "k":
                        display = []
    finally:
        os.unlink(port)


if __name__ == "__main__":
    main()
