#!/usr/bin/env python3
"""STAND-IN LABEL PRINTER for running and testing Printer_Utility on this machine.

This is NOT a rebuilt printer and knows nothing of a real printer's firmware. It only answers what
the program's own code sends, in the form that code parses (FormMain.GetResponse, GetSetnvrrResponse,
GetStatusData, the pages' readers), and it keeps what it is sent so that a later read shows it.
Python 3, standard library only. Transports: TCP on a loopback address, COM through a pseudo-terminal
(a symlink such as ./COM3 points at the pty slave; Mono needs ptyserial.c preloaded to open it),
and an SNMP v1 agent on UDP.

WIRE FORM (what a command looks like on the wire; ArgCommand must produce this):
  ESC A r g            (1B 41 72 67) opens a command block; accepted and ignored.
  ESC ESC exit CR LF   closes it; accepted and ignored.
  ESC ESC <word> [args] CR LF   one command (a bare LF ends it too). It also ends at the next ESC
                       ("ESC ESC img D" + "ESC ESC exit CR LF" is two commands).
  Anything else is raw print/firmware data (a "job"); "~HQES" inside raw data is answered.
  setnvrr <count> <id>;<id>;...          e.g. ESC ESC setnvrr 1 33; CR LF
        (the leading count, followed by a blank, may be left out; each decimal id ends with ';')
     reply: "<N>" CR LF, then per id "<id>,<len>,<value>;" (value: ASCII text, len bytes,
        no CR LF after the items). Numbers are decimal text; an id never stored answers "0".
  setnvrs <count> <id>,<len>,<value>;...  e.g. ESC ESC setnvrs 2 31,2,90;33,1,0; CR LF
        (count optional; value is read as exactly len bytes, so it may hold ';' or ','). No reply.
  cp <path> <n> CR LF + n bytes          stores a file (graphics /FS/PIC/..., LAN.INI ...). No reply.
  upsegs <group> <n> CR LF + n bytes     stores an EEPROM segment. No reply.
  storage <flow> <type> <hexaddr> <hexsize>   flow 0 info, 1 get, 2 set (+ size bytes), 3 erase;
        type 0 flash, 1 EEPROM.
Replies (CR LF ends each text line):
  info            "<model>,<emulation letter>,<dpi>"      (letter = chr(parameter 31))
  laststate <any> "01,<8 hex status>;02,<8 hex error>;03,00000000"   (35 characters)
  ~HQES (raw)     exactly 144 bytes of status text
  burnstatus      "<hex state>,<hex error>"  = "0,<--burn-error>"
  taskstatus      "00,00,00"  ("01,00,00" for the first --busy seconds)
  img S / img Z   echo of the exact line "ESC ESC img S CR LF" (image capture on / off; "?" with
                  --no-image-capture)
  img C           "ESC ESC img C,<hex count of captured images>"
  img D           "ESC ESC img D,<hex bytes per row>,<hex rows>" + bytes/row*rows raw 1-bpp bytes
                  (the oldest captured image; each raw job while capture is on becomes one image:
                  its bytes laid out as 1-bit rows of --image-width bytes)
  upsegr <group>  "<decimal n>" + n bytes;  storage 0 t 0 0  "0,<hex size>,<hex block>"
  storage 1 ...   exactly <hexsize> bytes
  ver 0|1|2, sv, config 0, showmi, tphinfo 1|2, objinquiry 0 0 1|2|3   text lines
  tree            "[FS/PIC/A/LOGO]" lines, one per stored file;  dump <path>  "<path> <size>"
                  line, then the file as upper-case hex, 32 bytes a line (a '\\' path is accepted)
  reboot, mc, sc, rsc, resetcommand, selftest, usrsoff, objdelete, cut, HexDump ... logged only;
  resetnvr / facreset reset the parameter table to its start values.

Session (command handling, one per connection) is kept apart from the transports: a transport
feeds it the bytes it receives and writes back the bytes feed() returns.
"""
import argparse, os, pty, re, select, signal, socket, sys, threading, time, tty

ESC = b"\x1b"
SPECIAL = b"\x1bArg"
TEXT_LIMIT = 8192  # a command line longer than this is taken as raw data


def log(msg):
    line = time.strftime("%H:%M:%S ") + msg
    print(line, file=LOG, flush=True)


def show(b):
    return b.decode("latin-1").replace("\x1b", "<ESC>").replace("\r", "<CR>").replace("\n", "<LF>")


class Printer:
    """State shared by every transport: parameter table, files, EEPROM, storage, images."""

    def __init__(self, a):
        self.a = a
        self.lock = threading.RLock()
        self.files = {}            # "/FS/PIC/A/LOGO" -> bytes
        self.eeprom = {127: bytearray(2048), 2: bytearray(1024), 1: bytearray(1024)}
        self.storage = {0: (0x800000, 0x20000, {}), 1: (0x8000, 0x100, {})}  # size, block, pages
        self.images = []           # (bytes per row, rows, data)
        self.capture = False
        self.busy_until = time.time() + a.busy
        self.jobs = 0
        self.reset_table()

    def reset_table(self):
        a = self.a
        emu = a.emulation
        # Start values of the ids whose numbers the code names: 31/33 emulation (PageTool), COM 0-4 and
        # Bluetooth 3100-3103/60 (PageParameter.2 comments), hardware info 3000-3002 (PageInternalTool).
        self.table = {31: str(ord(emu if emu not in "0U" else "Z")), 33: {"0": "1", "U": "2"}.get(emu, "0"),
                      0: "9600", 1: "8", 2: "0", 3: "1", 4: "0",
                      3100: "1", 3101: "0000", 3102: "BT PRINTER", 3103: "00A0B0C0D0E0", 60: "0",
                      3000: a.serial.rjust(11, "0"), 3001: a.serial.rjust(12, "0"), 3002: "00A0B0C0D0E1"}
        # PageParameter's defaults (XML.Init) in the units its Get reads: PPLZ speed 161, darkness 181,
        # label width 100 (0.01 mm) and height 101 (0.1 mm), clock 2010 in the form its Send writes;
        # LAN Client ID 2101 and IPv6 interface ID 2111; a WLAN model 200 whose channel 2208 is 11 and
        # whose keys and codes are empty until set.
        self.table.update({161: "6", 181: "16", 100: "10160", 101: "100",
                           2010: time.strftime("%Y/%m/%d %H:%M:%S"), 2101: "F" * 32, 2111: "0000:0000:0000:0000",
                           200: "1", 2208: "11", 2211: "", 2212: "", 2213: "", 2214: "", 2215: "", 2217: "", 2222: ""})
        for p in a.param:
            k, _, v = p.partition("=")
            self.table[int(k)] = v

    def info(self):
        return "%s,%s,%d" % (self.a.model, chr(int(self.table.get(31, "90"))), self.a.dpi)

    def end_job(self, raw, who):
        """A raw job is complete: count it, and keep its picture while image capture is on."""
        with self.lock:
            self.jobs += 1
            log("%s job %d: %d raw bytes" % (who, self.jobs, len(raw)))
            if self.capture:
                w = self.a.image_width
                rows = (len(raw) + w - 1) // w
                self.images.append((w, rows, bytes(raw) + bytes(rows * w - len(raw))))

    def stored(self, prefix):
        return [(p, len(d)) for p, d in sorted(self.files.items()) if p.startswith(prefix)]

    def mem(self, t, addr, size, data=None, fill=None):
        """Read (data and fill None), write data, or fill a range of storage type t."""
        _, _, pages = self.storage[t]
        out = bytearray()
        for i in range(size):
            pg, off = divmod(addr + i, 4096)
            page = pages.get(pg)
            if data is None and fill is None:
                out.append(page[off] if page else 0xFF)
                continue
            if page is None:
                page = pages[pg] = bytearray(b"\xff" * 4096)
            page[off] = data[i] if data is not None else fill
        return bytes(out)


class Session:
    """Parses the byte stream of one connection and builds the replies. Transport-independent."""

    def __init__(self, printer, who):
        self.p, self.who, self.buf, self.raw = printer, who, bytearray(), bytearray()

    def job_end(self):
        if self.raw:
            self.p.end_job(self.raw, self.who)
            self.raw = bytearray()

    def close(self):
        """The connection ended: whatever is left is raw data of the last job."""
        self.raw += self.buf
        self.buf = bytearray()
        self.job_end()

    def feed(self, data):
        self.buf += data
        out = bytearray()
        while self.buf:
            b = self.buf
            if b[0] == 0x1B:
                if len(b) < 4 and SPECIAL.startswith(bytes(b)) or b[:2] == ESC * 2 and len(b) < 3:
                    break  # wait for the rest of the frame bytes
                if b[:4] == SPECIAL:
                    self.job_end()
                    del b[:4]
                    continue
                m = re.match(rb"\x1b\x1b[A-Za-z]\w*", b)
                if m and m.end() == len(b):
                    break  # the word may go on
                if m and b[m.end()] in b" \r\n\x1b":  # a command word; anything else is raw data
                    self.job_end()
                    n = self.command(out)
                    if n == 0:
                        break
                    del b[:n]
                    continue
            # raw data up to the next ESC
            i = b.find(ESC, 1)
            i = len(b) if i < 0 else i
            start = max(0, len(self.raw) - 4)
            self.raw += b[:i]
            del b[:i]
            while True:
                j = self.raw.find(b"~HQES", start)
                if j < 0:
                    break
                log("%s ~HQES" % self.who)
                out += self.hqes()
                start = j + 5
        return bytes(out)

    def command(self, out):
        """Handles the command at the start of buf. Returns the bytes used, or 0 if incomplete."""
        b = self.buf
        # A line ends at CR LF, or at a bare LF (Environment.NewLine of the program under Mono).
        nl = b.find(b"\n", 2)
        ends = [i for i in (nl - 1 if nl > 2 and b[nl - 1] == 0x0D else nl, b.find(ESC, 2)) if i >= 0]
        m = re.match(rb"\x1b\x1b(\w+) ?", b)
        if m.group(1) == b"setnvrs":
            return self.setnvrs(m.end())
        if not ends:
            if len(b) > TEXT_LIMIT:  # not a command after all
                self.raw += b[:2]
                return 2
            return 0
        end = min(ends)
        line = bytes(b[2:end])
        used = end + (2 if b[end:end + 2] == b"\r\n" else 1 if b[end:end + 1] == b"\n" else 0)
        args = line.decode("latin-1").split()
        word = args[0] if args else ""
        p = self.p
        with p.lock:
            if word in ("cp", "upsegs") or (word == "storage" and args[1:2] == ["2"]):
                n = int(args[-1], 16 if word == "storage" else 10) if len(args) >= 3 else 0
                if len(b) < used + n:
                    return 0
                data = bytes(b[used:used + n])
                used += n
                log("%s %s + %d bytes" % (self.who, show(line), n))
                if word == "cp":
                    p.files[args[1].replace("\\", "/")] = data
                elif word == "upsegs":
                    p.eeprom[int(args[1])] = bytearray(data)
                else:
                    p.mem(int(args[2]), int(args[3], 16), n, data=data)
                return used
            log("%s %s" % (self.who, show(line)))
            out += self.reply(word, args[1:], line)
        return used

    def setnvrs(self, pos):
        """setnvrs [count] id,len,value;... CR LF, value read by its length. Stores into the table."""
        b = self.buf
        m = re.match(rb"(\d+) +(?=\d+,)|(\d+) *(?=\r\n)", b[pos:])
        if m:
            pos += m.end()
        items = []
        while True:
            if b[pos:pos + 2] == b"\r\n":
                pos += 2
                break
            if pos >= len(b) or b[pos] == 0x1B:
                if pos >= len(b):
                    return 0
                break
            m = re.match(rb" *(\d+),(\d+),", b[pos:])
            if not m:
                if len(b) - pos < 32 and re.fullmatch(rb" *\d*,?\d*", b[pos:]):
                    return 0
                log("%s setnvrs: malformed item %s" % (self.who, show(bytes(b[pos:pos + 40]))))
                e = b.find(b"\r\n", pos)
                if e < 0:
                    return 0
                pos = e + 2
                break
            pos += m.end()
            n = int(m.group(2))
            if len(b) < pos + n + 1:
                return 0
            items.append((int(m.group(1)), bytes(b[pos:pos + n]).decode("latin-1")))
            pos += n
            if b[pos:pos + 1] == b";":
                pos += 1
        with self.p.lock:
            for k, v in items:
                self.p.table[k] = v
        log("%s setnvrs %s" % (self.who, "; ".join("%d=%r" % kv for kv in items)))
        return pos

    def reply(self, word, args, line):
        p, a = self.p, self.p.a
        crlf = lambda *lines: "".join(s + "\r\n" for s in lines).encode("latin-1")
        if word == "info":
            return crlf(p.info())
        if word == "laststate":
            return crlf("01,%08X;02,%08X;03,%08X" % (a.status, a.error, 0))
        if word == "setnvrr":
            ids = [int(x) for x in re.split(r"[;\s]+", " ".join(args)) if x.isdigit()]
            if len(args) > 1 and args[0].isdigit() and not args[0].endswith(";"):
                ids = ids[1:]  # leading count
            out = crlf(str(len(ids)))
            for k in ids:
                v = p.table.get(k, "0").encode("latin-1")
                out += b"%d,%d,%s;" % (k, len(v), v)
            return out
        if word == "burnstatus":
            return crlf("0,%X" % a.burn_error)
        if word == "taskstatus":
            return crlf("01,00,00" if time.time() < p.busy_until else "00,00,00")
        if word == "img":
            sub = args[0] if args else ""
            if sub in ("S", "Z") and a.no_image_capture:
                return crlf("?")
            if sub in ("S", "Z"):
                p.capture = sub == "S"
                return ESC * 2 + line + b"\r\n"
            if sub == "C":
                return crlf("\x1b\x1bimg C,%X" % len(p.images))
            if sub == "D":
                if not p.images:
                    return crlf("\x1b\x1bimg D,0,0")
                w, h, data = p.images.pop(0)
                return crlf("\x1b\x1bimg D,%X,%X" % (w, h)) + data
        if word == "ver":
            n = args[0] if args else "1"
            return crlf({"0": "BOOT V%s" % a.boot_version, "2": "KERNEL FONT V1.00"}.get(n, "FW V%s" % a.fw_version))
        if word == "sv":
            return crlf("%s BOOT V%s FW V%s" % (a.model, a.boot_version, a.fw_version))
        if word == "config":
            return crlf("MODEL: %s" % a.model, "EMULATION: %s" % p.info().split(",")[1], "DPI: %d" % a.dpi,
                        "SERIAL: %s" % a.serial, "JOBS: %d" % p.jobs,
                        *["PARAM %d: %s" % kv for kv in sorted(p.table.items())])
        if word == "showmi":
            return crlf("MEDIA: LABEL", "LABEL WIDTH: %d DOTS" % (a.image_width * 8))
        if word == "tphinfo":
            dots = a.image_width * 8
            return crlf("TPH DOTS: %d" % dots, "BAD DOTS: 0") if args[:1] != ["2"] else crlf("BAD DOT LIST: NONE")
        if word == "objinquiry":
            kind = args[2] if len(args) > 2 else "2"
            prefix = {"1": "/FS/FORM/", "3": "/FS/FONT/"}.get(kind, "/FS/PIC/")
            items = p.stored(prefix)
            return crlf(*["%s %d" % it for it in items], "TOTAL: %d" % len(items))
        if word == "tree":
            return crlf(*["[%s]" % path.lstrip("/") for path in sorted(p.files)])
        if word == "dump":
            path = "/" + " ".join(args).replace("\\", "/").lstrip("/")
            data = p.files.get(path)
            if data is None:
                return crlf("%s NOT FOUND" % path)
            return crlf("%s %d" % (path, len(data)), *[data[i:i + 32].hex().upper() for i in range(0, len(data), 32)])
        if word == "upsegr":
            seg = p.eeprom.setdefault(int(args[0]) if args else 127, bytearray(1024))
            return crlf(str(len(seg))) + bytes(seg)
        if word == "storage" and len(args) >= 4:
            flow, t, addr, size = int(args[0]), int(args[1]), int(args[2], 16), int(args[3], 16)
            if t not in p.storage:
                return crlf("1,0,0")
            if flow == 0:
                return crlf("0,%X,%X" % p.storage[t][:2])
            if flow == 1:
                return p.mem(t, addr, size)
            if flow == 3:
                p.mem(t, addr, size, fill=0xFF)
            return b""
        if word in ("resetnvr", "facreset"):
            p.reset_table()
        return b""

    def hqes(self):
        a = self.p.a
        text = "\x02\r\n PRINTER STATUS\r\n   ERRORS:   %d %08X %08X\r\n   WARNINGS: 0 00000000 00000000\r\n" % (
            1 if a.error else 0, 0, a.error)
        return (text.ljust(141) + "\x03\r\n").encode("latin-1")


# ---------------------------------------------------------------- transports

def serve_tcp(printer, host, port):
    srv = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    srv.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    srv.bind((host, port))
    srv.listen(1)
    log("LAN: listening on %s:%d" % (host, port))
    while True:  # one connection at a time; the next waits in the backlog
        conn, peer = srv.accept()
        who = "LAN:%d" % port
        log("%s connect from %s:%d" % (who, *peer))
        serve_conn(conn, who, Session(printer, who))


def serve_conn(conn, who, s, answer=True):
    """Feeds what conn receives to the session s until the peer closes; answer=False drops the
    replies (a parallel port). The LAN side and usb_side.py's USB and LPT sides use it."""
    with conn:
        while True:
            try:
                data = conn.recv(65536)
            except OSError:
                data = b""
            if not data:
                break
            reply = s.feed(data)
            if reply and answer:
                conn.sendall(reply)
    s.close()
    log("%s closed" % who)


def list_com(link, add):
    """Adds (or removes) the port where EnumPort looks: the SERIALCOMM device map of Mono's registry,
    $MONO_REGISTRY_PATH (default /etc/mono/registry)/LocalMachine/hardware/devicemap/serialcomm."""
    folder = os.path.join(os.environ.get("MONO_REGISTRY_PATH", "/etc/mono/registry"),
                          "LocalMachine", "hardware", "devicemap", "serialcomm")
    path, key = os.path.join(folder, "values.xml"), "\\Device\\StandIn" + os.path.basename(link)
    try:
        os.makedirs(folder, exist_ok=True)
        values = re.findall(r'<value name="(.*?)"\s+type="string">(.*?)</value>', open(path).read()) if os.path.exists(path) else []
        values = [v for v in values if v[0] != key] + ([(key, os.path.basename(link))] if add else [])
        with open(path, "w") as f:
            f.write("<values>\n" + "".join('<value name="%s"\ntype="string">%s</value>\n' % v for v in values) + "</values>\n")
    except OSError as e:
        log("COM: not listed in %s (%s)" % (folder, e))


def serve_pty(printer, link):
    master, slave = pty.openpty()
    tty.setraw(slave)  # no echo, no CR/LF translation; the slave fd stays open so reads never fail
    name = os.ttyname(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(name, link)
    log("COM: %s -> %s" % (link, name))
    list_com(link, True)
    s = Session(printer, "COM")
    while True:
        select.select([master], [], [])
        data = os.read(master, 65536)
        reply = s.feed(data)
        if reply:
            os.write(master, reply)


# ---------------------------------------------------------------- SNMP v1 agent (BER by hand)

def ber_len(n):
    if n < 0x80:
        return bytes([n])
    b = n.to_bytes((n.bit_length() + 7) // 8, "big")
    return bytes([0x80 | len(b)]) + b


def tlv(tag, body):
    return bytes([tag]) + ber_len(len(body)) + body


def ber_int(v, tag=0x02):
    return tlv(tag, v.to_bytes(max(1, (v.bit_length() + 8) // 8), "big", signed=True))


def ber_oid(oid):
    parts = [int(x) for x in oid.strip(".").split(".")]
    body = bytearray([40 * parts[0] + parts[1]])
    for n in parts[2:]:
        chunk = [n & 0x7F]
        n >>= 7
        while n:
            chunk.insert(0, 0x80 | (n & 0x7F))
            n >>= 7
        body += bytes(chunk)
    return tlv(0x06, bytes(body))


def ber_read(data, pos):
    tag, n = data[pos], data[pos + 1]
    pos += 2
    if n & 0x80:
        k = n & 0x7F
        n = int.from_bytes(data[pos:pos + k], "big")
        pos += k
    return tag, data[pos:pos + n], pos + n


def oid_text(body):
    parts = [body[0] // 40, body[0] % 40]
    n = 0
    for c in body[1:]:
        n = (n << 7) | (c & 0x7F)
        if not c & 0x80:
            parts.append(n)
            n = 0
    return ".".join(map(str, parts))


def encode_value(v):
    kind, val = v
    if kind == "int":
        return ber_int(val)
    if kind == "str":
        return tlv(0x04, val.encode("latin-1"))
    if kind == "oid":
        return ber_oid(val)
    if kind == "ip":
        return tlv(0x40, socket.inet_aton(val))
    return tlv(0x05, b"")


def decode_value(tag, body):
    if tag in (0x02, 0x41, 0x42, 0x43):
        return ("int", int.from_bytes(body, "big", signed=tag == 0x02))
    if tag == 0x04:
        return ("str", body.decode("latin-1"))
    if tag == 0x40:
        return ("ip", socket.inet_ntoa(body))
    if tag == 0x06:
        return ("oid", oid_text(body))
    return ("null", None)


VENDOR = "1.3.6.1.4.1.1129.1.2.1.1."


def snmp_mib(a):
    """OID -> (type, value). The vendor part is the table that PageSNMP gets and sets."""
    v = lambda s: VENDOR + s
    mib = {"1.3.6.1.2.1.1.1.0": ("str", "%s stand-in label printer" % a.model),
           "1.3.6.1.2.1.1.2.0": ("oid", a.sysobjectid),
           "1.3.6.1.2.1.1.5.0": ("str", a.model),
           v("1.2.1.0"): ("str", a.model), v("1.5.1.0"): ("int", 0),
           v("3.2.0"): ("int", 0), v("3.3.0"): ("int", 0), v("3.4.0"): ("int", 0),
           v("5.1.1.0"): ("ip", a.host), v("5.1.2.0"): ("ip", "0.0.0.0"), v("5.1.3.0"): ("ip", "255.0.0.0"),
           v("5.1.4.0"): ("int", 1), v("5.1.5.0"): ("int", a.port or 9100),
           v("5.2.1.0"): ("int", 0), v("5.2.2.0"): ("str", ""), v("6.2.1.0"): ("int", 0)}
    for s in ("4.1.1.0", "4.1.2.0", "4.1.21.0", "4.1.9.0", "4.1.19.0", "4.1.3.0", "4.1.4.0", "4.1.5.0",
              "4.1.6.0", "4.1.7.0", "4.2.1.0", "4.2.2.0", "4.2.3.0", "4.2.8.0"):
        mib[v(s)] = ("int", 0)
    mib[v("4.1.21.0")] = ("int", 176)  # Euro code: PageSNMP's box takes 32..255 only
    if a.port:  # tcpConnTable row of the listening socket: state, local address/port, remote address/port
        idx = "%s.%d.0.0.0.0.0" % (a.host, a.port)
        for col, val in ((1, ("int", 2)), (2, ("ip", a.host)), (3, ("int", a.port)), (4, ("ip", "0.0.0.0")), (5, ("int", 0))):
            mib["1.3.6.1.2.1.6.13.1.%d.%s" % (col, idx)] = val
    return mib


def oid_key(o):
    return tuple(int(x) for x in o.strip(".").split("."))


def serve_snmp(printer, host, port):
    a = printer.a
    mib = printer.mib = snmp_mib(a)
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    sock.bind((host, port))
    log("SNMP: v1 agent on %s:%d community %r" % (host, port, a.community))
    while True:
        data, peer = sock.recvfrom(65535)
        try:
            _, msg, _ = ber_read(data, 0)
            _, ver, p = ber_read(msg, 0)
            _, community, p = ber_read(msg, p)
            ptype, pdu, _ = ber_read(msg, p)
            _, reqid, q = ber_read(pdu, 0)
            _, _, q = ber_read(pdu, q)
            _, _, q = ber_read(pdu, q)
            _, vbl, _ = ber_read(pdu, q)
            binds, q = [], 0
            while q < len(vbl):
                _, vb, q = ber_read(vbl, q)
                _, ob, r = ber_read(vb, 0)
                vt, vv, _ = ber_read(vb, r)
                binds.append((oid_text(ob), decode_value(vt, vv)))
        except (IndexError, ValueError):
            log("SNMP: malformed packet from %s" % (peer,))
            continue
        if community.decode("latin-1") != a.community or int.from_bytes(ver, "big") != 0:
            log("SNMP: ignored (community %r, version %d)" % (community, int.from_bytes(ver, "big")))
            continue
        err, eidx, out = 0, 0, []
        with printer.lock:
            order = sorted(mib, key=oid_key)
            for i, (oid, val) in enumerate(binds):
                name = {0xA0: "get", 0xA1: "getnext", 0xA3: "set"}.get(ptype, "pdu %X" % ptype)
                log("SNMP %s %s%s" % (name, oid, " = %r" % (val[1],) if ptype == 0xA3 else ""))
                if ptype == 0xA1:
                    nxt = [o for o in order if oid_key(o) > oid_key(oid)]
                    if nxt:
                        out.append((nxt[0], mib[nxt[0]]))
                        continue
                elif ptype == 0xA0 and oid in mib:
                    out.append((oid, mib[oid]))
                    continue
                elif ptype == 0xA3 and oid.startswith(VENDOR) and val[0] != "null":
                    mib[oid] = val
                    out.append((oid, val))
                    continue
                out.append((oid, val))
                if not err:
                    err, eidx = 2, i + 1  # noSuchName
        body = b"".join(tlv(0x30, ber_oid(o) + encode_value(v)) for o, v in out)
        resp = tlv(0x30, ber_int(0) + tlv(0x04, community) + tlv(
            0xA2, tlv(0x02, reqid) + ber_int(err) + ber_int(eidx) + tlv(0x30, body)))
        sock.sendto(resp, peer)


# ---------------------------------------------------------------- command line

def main():
    global LOG
    ap = argparse.ArgumentParser(description="Stand-in label printer (not a real printer).")
    ap.add_argument("--port", type=int, default=9100, help="TCP port on --host (0: no LAN side)")
    ap.add_argument("--host", default="127.0.0.1", help="loopback address for TCP and SNMP")
    ap.add_argument("--com", help="make a pty and link this name to it, e.g. ./COM3")
    ap.add_argument("--snmp-port", type=int, default=161, help="UDP port of the SNMP agent (0: none)")
    ap.add_argument("--community", default="public")
    ap.add_argument("--sysobjectid", default="1.3.6.1.4.1.36149.1.1.1")
    ap.add_argument("--model", default="CP-2140 Pro")
    ap.add_argument("--emulation", default="Z", help="A, B, Z, C, 0 (AUTO) or U (AUTO2)")
    ap.add_argument("--dpi", type=int, default=203)
    ap.add_argument("--status", type=lambda s: int(s, 16), default=0, help="laststate type 1 bits (hex)")
    ap.add_argument("--error", type=lambda s: int(s, 16), default=0, help="laststate type 2 bits (hex)")
    ap.add_argument("--burn-error", type=lambda s: int(s, 16), default=0, help="burnstatus error bits (hex)")
    ap.add_argument("--param", action="append", default=[], metavar="ID=VALUE", help="start value of a parameter")
    ap.add_argument("--serial", default="0000000001")
    ap.add_argument("--fw-version", default="1.00")
    ap.add_argument("--boot-version", default="1.00")
    ap.add_argument("--image-width", type=int, default=104, help="bytes per row of captured images")
    ap.add_argument("--busy", type=float, default=0, help="seconds after start that taskstatus answers busy")
    ap.add_argument("--no-image-capture", action="store_true", help="img S / img Z answer ?")
    ap.add_argument("--log", help="append the log here instead of stdout")
    a = ap.parse_args()
    LOG = open(a.log, "a") if a.log else sys.stdout
    printer = Printer(a)
    log("stand-in printer %s, emulation %s, %d dpi" % (a.model, a.emulation, a.dpi))
    threads = []
    if a.port:
        threads.append(threading.Thread(target=serve_tcp, args=(printer, a.host, a.port), daemon=True))
    if a.com:
        threads.append(threading.Thread(target=serve_pty, args=(printer, a.com), daemon=True))
    if a.snmp_port:
        threads.append(threading.Thread(target=serve_snmp, args=(printer, a.host, a.snmp_port), daemon=True))
    for t in threads:
        t.start()
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))  # so the COM link is removed on kill too
    try:
        while any(t.is_alive() for t in threads):
            time.sleep(0.5)
    except KeyboardInterrupt:
        pass
    finally:
        if a.com and os.path.islink(a.com):
            os.remove(a.com)
            list_com(a.com, False)


LOG = sys.stdout
if __name__ == "__main__":
    main()
