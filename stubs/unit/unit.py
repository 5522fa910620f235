#!/usr/bin/env python3
"""Stand-in for the alarm communicator unit on its USB serial line.

A small working replacement for the unit, so that the configuration windows can be run and tried
without one. It opens a pseudo-terminal and makes it reachable under a link path that holds "COM"
(for example <rundir>/COM7), then speaks the unit's serial protocol as the windows' own code uses
it (see the project's notes, unit-protocol.md): CR-terminated lines, the external-mode greeting,
the PIN, and OK/ERROR endings. It keeps what is written (settings, alarm records, ISM settings and
list, GSM band, clock) in memory and answers every read from what it keeps. CFGDELALL brings back
the factory defaults.

Two dialects, chosen when started:
  --mode i2   the BRADETO 330i2 window: "AT!Ready?" -> greeting, "I2<PIN>" -> unlock.
  --mode 330  the BRADETO 330 window: the bare PIN -> OK and "GSM Init Ok! Waiting for commands!".

The window closes and reopens the port; the stand-in notices that (the pseudo-terminal's master
side reports a hang-up while no one has the port open), locks again, and in i2 mode greets the
window anew on each new opening. Stopping the stand-in removes the link ("unplugging" it).

Standard library only. Run: python3 unit.py --link /tmp/run/COM7 [--pin 1234] [--mode i2|330]
"""
import argparse
import datetime
import os
import re
import select
import signal
import sys
import termios
import time
import tty

GREETING = "External Mode... Initialization... Please Wait..."

# Simple settings, CFG<tag>=<v> / CFG<tag>? -> <tag>:<v>, with their factory values. The order is
# the order of the configuration dump (CFGREQALL). NG is kept and read back but not dumped.
SETTINGS = [("DM", "0"), ("ID", "00000000"), ("SR", "0000"), ("DN", ""), ("DL", ""), ("AT", "0"),
            ("PC", ""), ("MN", ""), ("AP", ""), ("UP", "SUN00SPW00"), ("HB", "000"), ("GS", "0")]
EXTRA_SETTINGS = [("NG", "")]
# ISM settings, ISM<tag>=<v> / ISM<tag>? -> ISM<tag>:<v>. IS is the ISM1 enable flag.
ISM_SETTINGS = [("SI", "31000000"), ("CH", "30"), ("AD", "0"), ("NF", "0000"), ("IS", "0")]
BAND = "7,1"                      # GSM band, AT+WMBS=<band>,<x>

# Alarm records: 00..95 and the named ones; UN and TA are other names for 00 and IL.
NAMED = ["IL", "PB", "CA", "EA", "LB", "SD"]
ALIASES = {"UN": "00", "TA": "IL"}
# Record fields: tag + 2-digit length + text, or tag + a fixed number of characters.
NUMBERED = ["N%02d" % i for i in range(1, 11)] + ["T%02d" % i for i in range(1, 11)]
LENGTH_TAGS = ["ATN", "DTS", "AED"] + NUMBERED
FIXED_TAGS = dict([("BUZ", 2), ("RLY", 2), ("DTC", 1)] + [("t%02d" % i, 2) for i in range(1, 11)])
FIELD_ORDER = (["ATN", "ATN/flag", "BUZ", "RLY", "DTC", "DTS"]
               + [t for i in range(1, 11) for t in ("N%02d" % i, "T%02d" % i)]
               + ["t%02d" % i for i in range(1, 11)] + ["AED"])
LIST_CHUNK = 33                   # list entries per ISMWL/ISMAL line

# What the unit's hardware reports about itself (it has no alarm inputs of its own here).
HARDWARE = {"ism1_detected": "1", "software": "Stand-in unit software 1.00",
            "imei": "350000000000018", "ccid": "8946000000000000018", "imsi": "240000000000018",
            "creg": "0,1", "cgreg": "0,1", "csq": "20,0"}


def split_fields(body):
    """Splits a record body into its fields, or returns None if it does not split."""
    fields, i = [], 0
    while i < len(body):
        tag = body[i:i + 3]
        if tag in FIXED_TAGS:
            size = FIXED_TAGS[tag]
        elif tag in LENGTH_TAGS and body[i + 3:i + 5].isdigit():
            size = 2 + int(body[i + 3:i + 5])
        else:
            return None
        field = body[i:i + 3 + size]
        if len(field) != 3 + size:
            return None
        fields.append(field)
        i += 3 + size
    return fields


def field_key(field):
    # An ATN of length 01 is the on/off flag; any other length is the text.
    return "ATN/flag" if field.startswith("ATN01") else field[:3]


class Unit:
    """The unit's memory and its command handling (one line in, reply lines out)."""

    def __init__(self, pin, mode):
        self.pin, self.mode = pin, mode
        self.settings = dict(SETTINGS + EXTRA_SETTINGS)
        self.factory_reset()
        self.clock = None              # (time set, monotonic time when set)
        self.unlocked = False
        self.greet_at = self.next_ext = None

    def factory_reset(self):
        unit_id = self.settings["ID"]  # the unit keeps its own ID
        self.settings = dict(SETTINGS + EXTRA_SETTINGS)
        self.settings["ID"] = unit_id
        self.ism = dict(ISM_SETTINGS)
        self.band = BAND
        self.ism_list = []
        self.records = {}

    # ---- connection (called by the serial loop) ----
    def connect(self, now):
        self.unlocked = False
        if self.mode == "i2":          # greet unasked: the window probes only once per run
            self.greet_at = now + 1.0

    def disconnect(self):
        self.unlocked = False
        self.greet_at = self.next_ext = None

    def unsolicited(self, now):
        if self.greet_at is not None and now >= self.greet_at:
            self.greet_at, self.next_ext = None, now + 3.0
            return [GREETING, "OK", "#EXT?"]
        if self.next_ext is not None and now >= self.next_ext and not self.unlocked:
            self.next_ext = now + 3.0  # ask again for the PIN while locked
            return ["#EXT?"]
        return []

    # ---- records ----
    def record_index(self, code):
        code = ALIASES.get(code, code)
        if code in NAMED or (code.isdigit() and len(code) == 2 and int(code) < 96):
            return code
        if (self.mode == "330" and re.fullmatch(r"[0-9A-Z]{2}", code)
                and code not in self.settings):
            return code                # the 330 window sends its index codes as typed
        return None

    def record(self, idx):
        if idx not in self.records:
            default = "ATN010" if (self.mode == "i2" and idx in NAMED) else "ATN00"
            self.records[idx] = {field_key(f): f for f in split_fields(default)}
        return self.records[idx]

    def record_line(self, idx):
        rec = self.record(idx)
        return idx + ":" + "".join(rec[k] for k in FIELD_ORDER if k in rec)

    def write_record(self, idx, body):
        fields = split_fields(body)
        if fields is None:
            return ["ERROR"]
        rec = self.record(idx)
        if body.startswith("ATN"):     # a whole record starts with ATN: it replaces the old one
            rec.clear()
        for f in fields:               # a follow-on chunk only adds or replaces its fields
            rec[field_key(f)] = f
        return ["OK"]

    # ---- ISM list ----
    def list_lines(self):
        entries = self.ism_list
        chunks = [entries[i:i + LIST_CHUNK] for i in range(0, len(entries), LIST_CHUNK)] or [[]]
        return [("ISMWL:" if n == 0 else "ISMAL:") + "%02d" % len(c) + "".join(c)
                for n, c in enumerate(chunks)]

    def write_list(self, replace, v):
        if not re.fullmatch(r"\d\d.*", v) or len(v) - 2 != int(v[:2]) * 7:
            return ["ERROR"]
        entries = [v[i:i + 7] for i in range(2, len(v), 7)]
        if len(entries) + (0 if replace else len(self.ism_list)) > 999:
            return ["ERROR"]
        self.ism_list = entries if replace else self.ism_list + entries
        return ["OK"]

    # ---- configuration dump ----
    def dump(self):
        lines = ["%s:%s" % (t, self.settings[t]) for t, _ in SETTINGS]
        lines.append("AT!GSM=AT+WMBS=" + self.band)
        lines += ["ISM%s:%s" % (t, self.ism[t]) for t, _ in ISM_SETTINGS]
        lines += self.list_lines()
        extra = sorted(k for k in self.records if k not in NAMED and not k.isdigit())
        indexes = ["%02d" % i for i in range(96)] + NAMED + extra
        return lines + [self.record_line(i) for i in indexes] + ["OK"]

    # ---- commands ----
    def handle(self, line):
        if self.mode == "i2":
            if line == "AT!Ready?":
                return [GREETING, "OK", "#EXT?"]
            if re.fullmatch(r"I2\d{4}", line):
                self.unlocked = line[2:] == self.pin
                return ["Waiting for commands!"] if self.unlocked else ["ERROR"]
        elif re.fullmatch(r"\d{4}", line):
            self.unlocked = line == self.pin
            return ["OK", GREETING, "GSM Init Ok! Waiting for commands!"] if self.unlocked else ["ERROR"]
        if not self.unlocked or not line.startswith("AT!"):
            return ["ERROR"]
        cmd = line[3:]
        if cmd.startswith("CDT"):
            return self.set_clock(cmd[3:])
        if cmd.startswith("CFG"):
            return self.cfg(cmd[3:])
        if cmd.startswith("GSM="):
            return self.gsm(cmd[4:])
        if cmd.startswith("ISM"):
            return self.ism_cmd(cmd[3:])
        return ["ERROR"]

    def set_clock(self, digits):
        try:
            if not re.fullmatch(r"\d{12}", digits):
                raise ValueError(digits)
            when = datetime.datetime.strptime(digits, "%y%m%d%H%M%S")
        except ValueError:
            return ["ERROR"]
        self.clock = (when, time.monotonic())
        return ["OK"]

    def cfg(self, c):
        if c == "DELALL":
            self.factory_reset()
            return ["All parameters have been reset!" if self.mode == "330" else "OK"]
        if c == "REQALL":
            return self.dump()
        if c == "REQLIST":             # activated alarms: the stand-in has no alarm inputs
            return ["No activated alarms", "OK"]
        if c == "SW?":
            return [HARDWARE["software"], "OK"]
        code, op, value = c[:2], c[2:3], c[3:]
        if code in self.settings:
            if op == "=":
                self.settings[code] = value
                return ["OK"]
            if op == "?" and value == "":
                return ["%s:%s" % (code, self.settings[code]), "OK"]
            return ["ERROR"]
        idx = self.record_index(code)
        if idx is None:
            return ["ERROR"]
        if op == "=":
            return self.write_record(idx, value)
        if op == "?" and value == "":
            return [self.record_line(idx), "OK"]
        return ["ERROR"]

    def gsm(self, at):
        a = at.upper()
        m = re.fullmatch(r"AT\+WMBS=(\d+,\d+)", a)
        if m:
            self.band = m.group(1)
            return ["OK"]
        if a == "AT+CPIN?":            # "+CPIN: READY" is itself the end of the reply
            return ["+CPIN: READY"]
        answers = {"AT": [], "AT+WMBS?": ["+WMBS: " + self.band],
                   "AT+WIMEI?": ["+WIMEI: " + HARDWARE["imei"]],
                   "AT+CCID?": ["+CCID: " + HARDWARE["ccid"]], "AT+CIMI": [HARDWARE["imsi"]],
                   "AT+CREG?": ["+CREG: " + HARDWARE["creg"]],
                   "AT+CGREG?": ["+CGREG: " + HARDWARE["cgreg"]],
                   "AT+CSQ": ["+CSQ: " + HARDWARE["csq"]]}
        if a in answers:
            return answers[a] + ["OK"]
        return ["ERROR"]

    def ism_cmd(self, c):
        if c in ("RH", "RL") or c.startswith("LC="):
            if c == "RL":               # reset the ISM list
                self.ism_list = []
            return ["OK"]               # RH (heartbeat request) and LC= need nothing kept
        if c == "UL?":
            return self.list_lines() + ["ISMLC:%03d" % len(self.ism_list), "OK"]
        if c.startswith("WL=") or c.startswith("AL="):
            return self.write_list(c.startswith("WL="), c[3:])
        if c == "1_Enable?":
            return ["ISM1_Enable:" + HARDWARE["ism1_detected"] + self.ism["IS"], "OK"]
        if c.startswith("1_Enable="):
            self.ism["IS"] = c[9:]
            return ["OK"]
        tag, op, value = c[:2], c[2:3], c[3:]
        if tag in self.ism and op == "=":
            self.ism[tag] = value
            return ["OK"]
        if tag in self.ism and op == "?" and value == "":
            return ["ISM%s:%s" % (tag, self.ism[tag]), "OK"]
        return ["ERROR"]


def log(text):
    sys.stderr.write("%s unit: %s\n" % (time.strftime("%H:%M:%S"), text))
    sys.stderr.flush()


def serve(unit, link):
    """Runs the unit on a pseudo-terminal reachable as `link` until stopped."""
    master, slave = os.openpty()
    tty.setraw(slave)                  # no echo, no line editing, no CR/LF mapping
    slave_name = os.ttyname(slave)
    if os.path.islink(link):
        os.unlink(link)
    os.symlink(slave_name, link)
    os.close(slave)                    # only the window keeps the port open
    os.set_blocking(master, False)
    log("%s mode, port %s -> %s" % (unit.mode, link, slave_name))

    poller = select.poll()
    connected, inbuf, outbuf = False, b"", b""
    try:
        while True:
            poller.register(master, select.POLLIN | (select.POLLOUT if outbuf else 0))
            events = poller.poll(100)
            ev = events[0][1] if events else 0
            now = time.monotonic()
            if ev & select.POLLHUP:    # no one has the port open
                if connected:
                    log("port closed")
                    connected, inbuf, outbuf = False, b"", b""
                    unit.disconnect()
                    drain_slave(slave_name)
                time.sleep(0.1)
                continue
            if not connected:
                log("port opened")
                connected = True
                unit.connect(now)
            if ev & select.POLLIN:
                try:
                    inbuf += os.read(master, 4096)
                except (BlockingIOError, OSError):
                    pass
                *lines, inbuf = re.split(rb"[\r\n]", inbuf)
                for raw in lines:
                    text = raw.decode("latin-1")
                    if text:
                        log("<- " + text)
                        for reply in unit.handle(text):
                            log("-> " + reply)
                            outbuf += reply.encode("ascii", "replace") + b"\r\n"
            for reply in unit.unsolicited(now):
                log("-> " + reply)
                outbuf += reply.encode("ascii", "replace") + b"\r\n"
            if outbuf:
                try:
                    outbuf = outbuf[os.write(master, outbuf):]
                except (BlockingIOError, OSError):
                    pass
    finally:
        if os.path.islink(link) and os.readlink(link) == slave_name:
            os.unlink(link)
        os.close(master)
        log("stopped, %s removed" % link)


def drain_slave(slave_name):
    # Replies the window did not read before closing would wait in the port for its next opening.
    try:
        fd = os.open(slave_name, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
        termios.tcflush(fd, termios.TCIFLUSH)
        os.close(fd)
    except OSError:
        pass


def main():
    p = argparse.ArgumentParser(description="Stand-in alarm communicator unit on a pseudo-terminal.")
    p.add_argument("--link", default="COM7",
                   help='path of the port link to create; must hold "COM" (default ./COM7)')
    p.add_argument("--pin", default="1234", help="the unit's 4-digit PIN (default 1234)")
    p.add_argument("--mode", choices=["i2", "330"], default="i2",
                   help="dialect: i2 (BRADETO 330i2 window, default) or 330 (BRADETO 330 window)")
    a = p.parse_args()
    if not re.fullmatch(r"\d{4}", a.pin):
        p.error("--pin must be 4 digits")
    if "COM" not in os.path.basename(a.link):
        p.error('--link must hold "COM" (the window keeps only such port names)')

    def stop(signum, frame):
        raise SystemExit(0)
    for s in (signal.SIGTERM, signal.SIGINT, signal.SIGHUP):
        signal.signal(s, stop)
    serve(Unit(a.pin, a.mode), os.path.abspath(a.link))


if __name__ == "__main__":
    main()
