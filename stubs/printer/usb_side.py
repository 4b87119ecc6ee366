#!/usr/bin/env python3
"""STAND-IN USB and LPT sides of the stand-in printer (printer.py), for the stand-in of the Windows
device calls (stubs/win32). Not a USB device: the win32 stand-in's CreateFile on a USB device path
connects to a Unix socket served here, and its SetupAPI calls list the devices described here.

    python3 stubs/printer/usb_side.py --usb [--lpt LPT1] [printer.py options]
    python3 stubs/printer/usb_side.py --samba

--usb    the printer on USB: the same commands and replies as on LAN (printer.py's Session).
--lpt N  the printer on the parallel port N (e.g. LPT1): it takes commands and data, sends nothing back.
--samba  instead of the printer, a chip in SAM-BA boot mode on USB (samba.py), with the USB ids that
         ATMEL_Control.IsAtmelDevice recognises; no LAN, COM or SNMP side then.
All of printer.py's options apply (--port 0 --snmp-port 0 for USB only).

Files, in $PRINTER_STUB_DIR or /tmp/printer-stub (removed when it stops):
  usb/<id>.sock, usb/<id>.dev   the USB device: socket, and "key=value" description lines (device path,
                                interface class, SetupAPI properties); see stubs/win32/win32stub.c
  lpt/LPTn.sock                 the parallel side
"""
import argparse, os, socket, sys, threading, time

sys.dont_write_bytecode = True  # no __pycache__ next to the stand-in
import printer
import samba

USBPRINT = "28d78fad-5a12-11d1-ae5b-0000f803a8c2"     # GUID_DEVINTERFACE_USBPRINT
USB_DEVICE = "a5dcbf10-6530-11d2-901f-00c04fb951ed"   # GUID_DEVINTERFACE_USB_DEVICE
PRINTER_ID = "vid_1209&pid_0001"                      # the pid.codes test ids
SAMBA_ID = "vid_03eb&pid_6124"                        # what ATMEL_Control.IsAtmelDevice looks for


def stub_dir():
    return os.environ.get("PRINTER_STUB_DIR") or "/tmp/printer-stub"


def listen(path):
    os.makedirs(os.path.dirname(path), exist_ok=True)
    if os.path.exists(path):
        os.remove(path)
    srv = socket.socket(socket.AF_UNIX, socket.SOCK_STREAM)
    srv.bind(path)
    srv.listen(1)
    return srv


def serve(srv, who, new_session, answer=True):
    """One connection at a time, as on LAN; answer=False drops the replies (a parallel port)."""
    while True:
        conn, _ = srv.accept()
        printer.log("%s open" % who)
        printer.serve_conn(conn, who, new_session(), answer)


def start(p, o):
    """Starts the sides that o asks for on the printer p; returns the files to remove at the end."""
    a, files = p.a, []
    if o.usb or o.samba:
        usb_id = SAMBA_ID if o.samba else PRINTER_ID
        name = "%s#%s" % (usb_id, a.serial)
        sock = os.path.join(stub_dir(), "usb", name + ".sock")
        srv = listen(sock)
        files.append(sock)
        if o.samba:
            chip = samba.Chip(o.chip_id, o.flash_size)
            new_session = lambda: samba.SambaSession(chip, "SAM-BA")
            props = {"class": USB_DEVICE, "devicedesc": "SAM-BA monitor (stand-in)", "mfg": "stand-in",
                     "service": "usbser"}
        else:
            new_session = lambda: printer.Session(p, "USB")
            props = {"class": USBPRINT, "friendlyname": a.model, "devicedesc": a.model, "mfg": "stand-in",
                     "service": "usbprint"}
        props["path"] = "\\\\?\\usb#%s#%s#{%s}" % (usb_id, a.serial, props["class"])
        props["hardwareid"] = "USB\\%s&REV_0100" % usb_id.upper()
        props["address"] = "1"
        dev = sock[:-len(".sock")] + ".dev"
        with open(dev, "w") as f:
            f.write("".join("%s=%s\n" % kv for kv in props.items()))
        files.append(dev)
        threading.Thread(target=serve, args=(srv, "SAM-BA" if o.samba else "USB", new_session), daemon=True).start()
        printer.log("%s: %s" % ("SAM-BA" if o.samba else "USB", props["path"]))
    if o.lpt:
        sock = os.path.join(stub_dir(), "lpt", o.lpt.upper() + ".sock")
        srv = listen(sock)
        files.append(sock)
        threading.Thread(target=serve, args=(srv, o.lpt.upper(), lambda: printer.Session(p, o.lpt.upper()), False),
                         daemon=True).start()
        printer.log("LPT: %s" % sock)
    return files


def main():
    ap = argparse.ArgumentParser(description="USB/LPT sides of the stand-in printer; other options go to printer.py.")
    ap.add_argument("--usb", action="store_true", help="the printer on USB")
    ap.add_argument("--lpt", metavar="LPTn", help="the printer on this parallel port")
    ap.add_argument("--samba", action="store_true", help="a chip in SAM-BA boot mode on USB instead of the printer")
    ap.add_argument("--chip-id", type=lambda s: int(s, 16), default=0x019803A0, help="CIDR of the chip (hex)")
    ap.add_argument("--flash-size", type=lambda s: int(s, 0), default=0x200000, help="bytes of NAND flash")
    o, rest = ap.parse_known_args()
    sys.argv[1:] = rest
    files, alone = [], []

    class Printer(printer.Printer):
        """printer.py's printer, with the sides above started as it is made."""

        def __init__(self, a):
            if o.samba:
                a.port, a.snmp_port, a.com = 0, 0, None
            super().__init__(a)
            alone.append(not (a.port or a.snmp_port or a.com))
            files.extend(start(self, o))

    printer.Printer = Printer
    try:
        printer.main()
        while alone and alone[0]:   # printer.main has nothing to wait for: these sides run alone
            time.sleep(0.5)
    except KeyboardInterrupt:
        pass
    finally:
        for f in files:
            if os.path.exists(f):
                os.remove(f)


if __name__ == "__main__":
    main()
