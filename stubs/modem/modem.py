#!/usr/bin/env python3
# Stand-in GSM modem -- NOT the real product and not a real modem.
#
# A small working replacement for the Wavecom-like GSM modem that the
# configuration tool's modem stack (BRADETO.Modem, BRADETO.Protocols.AT)
# talks to.  It opens a pseudo-terminal, links it under a path of your choice
# (e.g. /dev/ttyUSB9, so that SerialPort.GetPortNames() under Mono lists it)
# and answers the AT dialogue of that stack in text mode: echo off, verbose
# result codes, lines framed "\r\n<line>\r\n", commands ending in CR.
#
# It keeps its own state: the settings the stack reads and writes (+WIND mask,
# +CREG mode, +CNMI, +CSMP, +CMGF, +CUSD), its registration, the SIM message
# store (+CPMS counts follow it), the messages sent to it (with their message
# references) and its prepaid balance.  What it sends later on its own:
# +WIND after AT+CFUN=1, +CREG, +CDS delivery reports, +CUSD balance answers
# and +CMTI for messages dropped into the inbox folder (first line of a file:
# the sender's number, the rest: the text).
#
# Python 3 standard library only.  Run with --help for the options.

import argparse
import heapq
import os
import re
import select
import signal
import sys
import time
import tty

LAC, CI = "00A1", "1B2C"          # location reported with +CREG when <n>=2


def stamp(t):
    """3GPP text-mode time stamp "yy/MM/dd,hh:mm:ss+zz", zz in quarter hours."""
    lt = time.localtime(t)
    q = lt.tm_gmtoff // 900
    return time.strftime("%y/%m/%d,%H:%M:%S", lt) + ("+" if q >= 0 else "-") + "%02d" % abs(q)


class Modem:
    def __init__(self, o):
        self.o = o
        self.log_on = not o.quiet
        # settings the stack reads and changes
        self.wind_mask = 0
        self.creg_mode = 0
        self.cnmi = [2, 0, 0, 0, 0]          # mode, mt, bm, ds, bfr
        self.csmp = [17, 167, 0, 0]          # fo (no status report asked), vp, pid, dcs
        self.cmgf = 0                        # PDU mode until the PC asks for text
        self.cusd = 0
        self.cops_format = 2 if o.cops_numeric else 0
        # network and SIM
        self.reg = 0                         # +CREG <stat>: 0 none, 2 searching, 1 home, 5 roaming
        self.store = {}                      # index -> [stat, sender, scts, text]
        self.mr = 0                          # last message reference given
        self.sent = []                       # (mr, number, text, time)
        self.balance = o.balance
        # link
        self.connected = False
        self.buf = b""
        self.body_for = None                 # number while waiting for an SMS body
        self.held = []                       # unsolicited lines waiting for a free line
        self.buffered = []                   # +CMTI/+CDS kept while +CNMI mode is 0
        self.timers = []
        self.seq = 0
        self.master, slave = os.openpty()
        tty.setraw(slave)
        self.pty_name = os.ttyname(slave)
        os.close(slave)                      # nobody has the slave open until the PC opens it
        self.after(0, self.register)         # the modem is powered and finds the network

    # ---- helpers -------------------------------------------------------
    def log(self, msg):
        if self.log_on:
            sys.stderr.write(time.strftime("%H:%M:%S ") + "modem: " + msg + "\n")
            sys.stderr.flush()

    def after(self, delay, fn, *args):
        self.seq += 1
        heapq.heappush(self.timers, (time.time() + delay, self.seq, fn, args))

    def write(self, data):
        if not self.connected:
            return
        try:
            while data:
                n = os.write(self.master, data)
                data = data[n:]
        except OSError as e:
            self.log("write failed: %s" % e)

    def reply(self, *lines, final="OK"):
        out = "".join("\r\n%s\r\n" % l for l in lines)
        if final:
            out += "\r\n%s\r\n" % final
        for l in list(lines) + ([final] if final else []):
            self.log("-> " + l.replace("\r\n", " | "))
        self.write(out.encode("latin-1", "replace"))
        self.flush_held()

    def unsolicited(self, line):
        if not self.connected:
            self.log("(port closed, lost) " + line)
            return
        self.held.append(line)
        self.flush_held()

    def indication(self, line):
        """+CMTI / +CDS go out as +CNMI <mode> says: kept in the modem while it is 0."""
        if self.cnmi[0] == 0:
            self.buffered.append(line)
            self.log("(kept, +CNMI mode 0) " + line)
        else:
            self.unsolicited(line)

    def flush_held(self):
        if self.body_for is not None:        # never in the middle of an SMS body
            return
        while self.held:
            line = self.held.pop(0)
            self.log("-> " + line + "   (unsolicited)")
            self.write(("\r\n%s\r\n" % line).encode("latin-1", "replace"))

    def creg_line(self):
        if self.creg_mode == 2 and self.reg in (1, 5):
            return '+CREG: %d,"%s","%s"' % (self.reg, LAC, CI)
        return "+CREG: %d" % self.reg

    def set_reg(self, stat):
        self.reg = stat
        if self.creg_mode:
            self.unsolicited(self.creg_line())

    def register(self):
        self.set_reg(5 if self.o.roaming else 1)

    def registered(self):
        return self.reg in (1, 5)

    # ---- link ----------------------------------------------------------
    def run(self):
        p = select.poll()
        p.register(self.master, select.POLLIN)
        while True:
            now = time.time()
            while self.timers and self.timers[0][0] <= now:
                _, _, fn, args = heapq.heappop(self.timers)
                fn(*args)
            wait = 0.1 if not self.timers else max(0.0, min(0.1, self.timers[0][0] - now))
            ev = p.poll(wait * 1000)
            if not ev:                       # quiet and no hang-up: the PC has the port open
                if not self.connected:
                    self.opened()
                continue
            data = b""
            if ev[0][1] & select.POLLIN:
                try:
                    data = os.read(self.master, 4096)
                except OSError:              # EIO: nobody has the slave open
                    pass
            if data:
                if not self.connected:
                    self.opened()
                self.feed(data)
                continue
            if self.connected:
                self.connected = False
                self.log("PC closed the port")
            time.sleep(max(wait, 0.05))      # hang-up is reported at once: do not spin

    def opened(self):
        self.connected = True
        self.buf, self.body_for, self.held = b"", None, []
        self.log("PC opened the port")

    def feed(self, data):
        self.buf += data
        while self.buf:
            if self.body_for is not None:
                i = min([k for k in (self.buf.find(b"\x1a"), self.buf.find(b"\x1b")) if k >= 0],
                        default=-1)
                if i < 0:
                    return
                text, end, self.buf = self.buf[:i], self.buf[i:i + 1], self.buf[i + 1:]
                number, self.body_for = self.body_for, None
                text = text.decode("latin-1")
                self.log("<- %r + %s" % (text, "Ctrl-Z" if end == b"\x1a" else "Esc"))
                if end == b"\x1a":
                    self.send_sms(number, text)
                else:
                    self.reply()             # sending cancelled
                continue
            i = self.buf.find(b"\r")
            if i < 0:
                return
            line, self.buf = self.buf[:i], self.buf[i + 1:]
            line = line.decode("latin-1").strip("\n").strip()
            if line:
                self.log("<- " + line)
                self.command(line)

    # ---- commands ------------------------------------------------------
    def command(self, line):
        if line[:2].upper() != "AT":
            return self.reply(final="ERROR")
        rest = line[2:]
        if rest[:1].upper() == "D":
            return self.dial(rest[1:])
        m = re.fullmatch(r"(\+[A-Za-z]+)?(\?|=\?|=(.*))?", rest)
        if not m:
            return self.reply(final="ERROR")
        name, kind = (m.group(1) or "").upper(), m.group(2) or ""
        args = [a.strip().strip('"') for a in m.group(3).split(",")] if m.group(3) is not None else []
        h = getattr(self, "at_" + name[1:].lower(), None) if name else self.at_
        if h is None or kind == "=?":
            return self.reply(final="ERROR")
        try:
            h("?" if kind == "?" else "=" if kind.startswith("=") else "", args)
        except (ValueError, IndexError):
            self.reply(final="ERROR")

    def at_(self, kind, args):
        self.reply()

    def at_wind(self, kind, args):
        if kind == "?":
            return self.reply("+WIND: %d" % self.wind_mask)
        self.wind_mask = int(args[0])
        self.reply()

    def at_cfun(self, kind, args):
        if kind == "?":
            return self.reply("+CFUN: 1")
        if args != ["1"]:
            return self.reply(final="ERROR")
        # a software restart: the network is left and found again, the SIM is read anew
        self.reply()
        self.reg, self.creg_mode = 2, 0                    # searching, +CREG reporting off
        if self.wind_mask & 0x0001:
            self.after(0.3, self.unsolicited, "+WIND: 1")     # SIM inserted
        if self.wind_mask & 0x0008:
            self.after(0.4, self.unsolicited, "+WIND: 3")     # ready for some AT commands
            self.after(0.6, self.unsolicited, "+WIND: 4")     # ready for all AT commands
        self.after(self.o.register_delay, self.register)

    def at_creg(self, kind, args):
        if kind == "?":
            return self.reply("+CREG: %d,%d" % (self.creg_mode, self.reg) +
                              (',"%s","%s"' % (LAC, CI) if self.creg_mode == 2 and self.registered() else ""))
        n = int(args[0])
        if n not in (0, 1, 2):
            return self.reply(final="ERROR")
        self.creg_mode = n
        self.reply()
        if n:
            self.unsolicited(self.creg_line())    # the present state, once, on enabling

    def at_cnmi(self, kind, args):
        if kind == "?":
            return self.reply("+CNMI: " + ",".join(map(str, self.cnmi)))
        v = [int(a) for a in args] + self.cnmi[len(args):]
        if len(args) > 5 or v[0] > 3 or v[1] > 3 or v[2] > 3 or v[3] > 2 or v[4] > 1:
            return self.reply(final="+CMS ERROR: 303")
        self.cnmi = v
        self.reply()
        if v[0] != 0 and self.buffered:
            held, self.buffered = self.buffered, []
            for l in ([] if v[4] else held):      # bfr 1 clears the buffer
                self.unsolicited(l)

    def at_csmp(self, kind, args):
        if kind == "?":
            return self.reply("+CSMP: " + ",".join(map(str, self.csmp)))
        v = [int(a) for a in args] + self.csmp[len(args):]
        if len(args) > 4 or not all(0 <= x <= 255 for x in v):
            return self.reply(final="+CMS ERROR: 304")
        self.csmp = v
        self.reply()

    def at_cmgf(self, kind, args):
        if kind == "?":
            return self.reply("+CMGF: %d" % self.cmgf)
        if args not in (["0"], ["1"]):
            return self.reply(final="ERROR")
        self.cmgf = int(args[0])
        self.reply()

    def at_cimi(self, kind, args):
        self.reply(self.o.imsi)

    def at_cusd(self, kind, args):
        if kind == "?":
            return self.reply("+CUSD: %d" % self.cusd)
        if args[0] not in ("0", "1", "2"):
            return self.reply(final="ERROR")
        if args[0] != "2":
            self.cusd = int(args[0])
        self.reply()

    def at_csq(self, kind, args):
        self.reply("+CSQ: %d,%d" % ((self.o.rssi, 0) if self.registered() else (99, 99)))

    def at_cpms(self, kind, args):
        if kind != "?":
            return self.reply(final="+CMS ERROR: 302")
        n, t = len(self.store), self.o.store_size
        self.reply("+CPMS: " + ",".join(['"SM",%d,%d' % (n, t)] * 3))

    def at_cops(self, kind, args):
        if kind != "?":
            return self.reply(final="+CME ERROR: 3")
        if not self.registered():
            return self.reply("+COPS: 0")
        oper = self.o.mccmnc if self.cops_format == 2 else self.o.operator
        self.reply('+COPS: 0,%d,"%s"' % (self.cops_format, oper))

    def at_wopn(self, kind, args):
        if kind != "=" or len(args) != 2 or args[0] not in ("0", "1"):
            return self.reply(final="+CME ERROR: 3")
        if int(args[1]) != int(self.o.mccmnc):            # <NumOper> is a number
            return self.reply(final="+CME ERROR: 22")   # not found
        self.reply('+WOPN: %s,"%s"' % (args[0], self.o.operator))

    # ---- SMS -----------------------------------------------------------
    def index_ok(self, args):
        i = int(args[0])
        return i if 1 <= i <= self.o.store_size else None

    def at_cmgr(self, kind, args):
        if self.cmgf != 1:
            return self.reply(final="+CMS ERROR: 303")      # PDU mode is not modelled
        i = self.index_ok(args)
        if i is None:
            return self.reply(final="+CMS ERROR: 321")
        if i not in self.store:
            return self.reply()                             # an empty slot
        msg = self.store[i]
        head = '+CMGR: "%s","%s",,"%s"' % (msg[0], msg[1], stamp(msg[2]))
        msg[0] = "REC READ"
        self.reply(head, *msg[3].splitlines() or [""])

    def at_cmgd(self, kind, args):
        i = self.index_ok(args)
        if i is None:
            return self.reply(final="+CMS ERROR: 321")
        if self.store.pop(i, None):
            self.log("message %d deleted, %d left in the store" % (i, len(self.store)))
        self.reply()

    def at_cmgs(self, kind, args):
        if self.cmgf != 1:
            return self.reply(final="+CMS ERROR: 303")
        if kind != "=" or not args[0]:
            return self.reply(final="+CMS ERROR: 304")
        self.body_for = args[0]
        self.log("-> >  (prompt)")
        self.write(b"\r\n> ")

    def send_sms(self, number, text):
        refused = self.o.refuse_send
        if "*" in refused or number in refused:
            self.log("refusing to send to %s (--refuse-send)" % number)
            return self.reply(final="+CMS ERROR: 500")
        if not self.registered():
            return self.reply(final="+CMS ERROR: 331")     # no network service
        if self.balance < self.o.sms_price:
            self.log("balance %.2f too low for a message" % self.balance)
            return self.reply(final="+CMS ERROR: 500")
        self.balance -= self.o.sms_price
        self.mr = (self.mr + 1) % 256
        now = time.time()
        self.sent.append((self.mr, number, text, now))
        self.log("sent #%d to %s, reference %d, balance %.2f"
                 % (len(self.sent), number, self.mr, self.balance))
        if self.o.outbox:
            name = os.path.join(self.o.outbox, "%04d-mr%03d.txt" % (len(self.sent), self.mr))
            with open(name + ".part", "w", encoding="utf-8") as f:
                f.write(number + "\n" + text + "\n")
            os.rename(name + ".part", name)
        self.reply("+CMGS: %d" % self.mr)
        if self.csmp[0] & 0x20:                             # status report requested
            self.after(self.o.delivery_delay, self.delivered, self.mr, number, now)

    def delivered(self, mr, number, scts):
        if self.cnmi[3] != 1:
            return self.log("delivery of reference %d not shown (+CNMI ds=%d)" % (mr, self.cnmi[3]))
        tora = 145 if number.startswith("+") else 129
        self.indication('+CDS: 6,%d,"%s",%d,"%s","%s",0'
                        % (mr, number, tora, stamp(scts), stamp(time.time())))

    def receive_file(self, path):
        free = [i for i in range(1, self.o.store_size + 1) if i not in self.store]
        if not free:
            return False                                    # store full: the network tries later
        with open(path, encoding="utf-8", errors="replace") as f:
            lines = f.read().splitlines()
        os.remove(path)
        if not lines or not lines[0].strip():
            self.log("inbox file %s has no sender, dropped" % os.path.basename(path))
            return True
        sender, text = lines[0].strip(), "\n".join(lines[1:]).strip("\n")
        i = free[0]
        self.store[i] = ["REC UNREAD", sender, time.time(), text]
        self.log("message from %s stored at %d (%d in the store)" % (sender, i, len(self.store)))
        if self.cnmi[1] in (1, 3):
            self.indication('+CMTI: "SM",%d' % i)
        return True

    def poll_inbox(self):
        d = self.o.inbox
        for name in sorted(os.listdir(d)):
            p = os.path.join(d, name)
            if name.startswith(".") or name.endswith((".part", ".tmp")) or not os.path.isfile(p):
                continue
            if not self.receive_file(p):
                break
        self.after(0.5, self.poll_inbox)

    # ---- USSD ----------------------------------------------------------
    def dial(self, number):
        if not number.endswith("#"):
            return self.reply(final="NO CARRIER")           # calls are not modelled
        if not self.registered():
            return self.reply(final="+CME ERROR: 30")       # no network service
        self.reply()
        self.after(self.o.ussd_delay, self.ussd_answer, number)

    def ussd_answer(self, code):
        if not self.cusd:
            return self.log("USSD answer for %s not shown (+CUSD presentation off)" % code)
        if code in ("*100#", "*120#"):
            text = self.o.balance_text.format(balance=self.balance)
            self.unsolicited('+CUSD: 2,"%s",15' % text.replace('"', "'"))
        else:
            self.unsolicited("+CUSD: 4")                    # operation not supported


def main():
    ap = argparse.ArgumentParser(description="Stand-in GSM modem on a pseudo-terminal.")
    ap.add_argument("--link", help="path of a symlink to the pty (e.g. /dev/ttyUSB9); removed on exit")
    ap.add_argument("--inbox", help="folder; each file dropped there becomes a received SMS "
                                    "(first line the sender, the rest the text); write as .part then rename")
    ap.add_argument("--outbox", help="folder; each SMS sent is written there as NNNN-mrRRR.txt "
                                     "(first line the number, the rest the text)")
    ap.add_argument("--operator", default="STAND-IN GSM", help="operator name (+COPS / +WOPN)")
    ap.add_argument("--mccmnc", default="99901", help="operator numeric code (MCC+MNC)")
    ap.add_argument("--cops-numeric", action="store_true",
                    help="answer AT+COPS? in numeric format, so the name is asked with AT+WOPN")
    ap.add_argument("--roaming", action="store_true", help="register as roaming (+CREG: 5)")
    ap.add_argument("--imsi", default="999010123456789", help="IMSI given for AT+CIMI")
    ap.add_argument("--rssi", type=int, default=20, help="signal for AT+CSQ (0-31)")
    ap.add_argument("--balance", type=float, default=10.0, help="prepaid balance")
    ap.add_argument("--sms-price", type=float, default=0.1, help="taken from the balance per SMS sent")
    ap.add_argument("--balance-text", default="Balance {balance:.2f} EUR",
                    help="USSD answer to ATD*120# / ATD*100#; {balance} is replaced")
    ap.add_argument("--refuse-send", default="",
                    help="comma-separated numbers (or *) whose SMS is refused with +CMS ERROR: 500")
    ap.add_argument("--store-size", type=int, default=20, help="SIM message slots")
    ap.add_argument("--delivery-delay", type=float, default=3.0, help="seconds before +CDS")
    ap.add_argument("--ussd-delay", type=float, default=1.0, help="seconds before +CUSD")
    ap.add_argument("--register-delay", type=float, default=0.5,
                    help="seconds after AT+CFUN=1 (searching) until registered")
    ap.add_argument("--quiet", action="store_true", help="no dialogue log on stderr")
    o = ap.parse_args()
    o.refuse_send = [n.strip() for n in o.refuse_send.split(",") if n.strip()]
    for d in (o.inbox, o.outbox):
        if d:
            os.makedirs(d, exist_ok=True)

    m = Modem(o)
    if o.link:
        if os.path.islink(o.link):
            os.remove(o.link)                               # left over from an earlier run
        elif os.path.exists(o.link):
            sys.exit("modem: %s exists and is not a link; not touching it" % o.link)
        os.symlink(m.pty_name, o.link)

    def stop(*_):
        if o.link and os.path.islink(o.link) and os.readlink(o.link) == m.pty_name:
            os.remove(o.link)
        m.log("stopped")
        os._exit(0)

    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    signal.signal(signal.SIGHUP, stop)
    if o.inbox:
        m.after(0.5, m.poll_inbox)
    print("modem: ready on %s%s" % (m.pty_name, (" as " + o.link) if o.link else ""), flush=True)
    try:
        m.run()
    finally:
        stop()


if __name__ == "__main__":
    main()
