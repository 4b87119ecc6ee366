"""STAND-IN SAM-BA boot monitor for the USB side of the stand-in printer (usb_side.py --samba).

This is NOT a chip and runs no code: it answers the monitor commands that ATMEL_Control sends, on a
sparse memory, and carries out the flash applet's mailbox commands on an in-memory NAND flash. The
applet files of sam_bin are blank placeholders; what an applet would do is done here when the
program jumps (G) to an address that it loaded something at.

Monitor commands (text ending in '#', numbers in hex, binary answers little endian):
  N#  binary mode, answer "\\n\\r"          T#  terminal mode, answer "\\n\\r>"
  O/H/W addr,value#   write byte/short/int (no answer)
  o/h/w addr,size#    read byte/short/int (1, 2 or 4 bytes)
  S addr,size#  + size bytes to memory    R addr,size#  size bytes from memory
  G addr#       run the applet loaded at addr, or (elsewhere) the user's code: logged only
The chip ID register (CIDR, 0xFFFFF240) reads --chip-id.
Applet mailbox at applet + 0x40: word 0 command, word 1 status (0 done), words 2.. arguments and
results; the end of a command is the inverted command in word 0.
  INIT 0x00   first on a connection: the external RAM applet, result RAM size; later: the flash
              applet, results flash size, buffer address, buffer size, page size, block size, NAND (1)
  WRITE 0x02  (buffer, size, flash address): programs flash (bits only go from 1 to 0), result size
  READ 0x03   (buffer, size, flash address): flash into the buffer, result size
  ERASE_BLOCK 0x0E (flash address): the block to 0xFF, result block size
"""
import re
import struct

import printer

CIDR = 0xFFFFF240
MAILBOX = 0x40
RAM_SIZE = 0x04000000
BUFFER_ADDRESS = 0x20010000
BUFFER_SIZE = 0x20000
PAGE_SIZE = 0x800
BLOCK_SIZE = 0x20000
STATUS_FAIL = 0x01


class Chip:
    """What the chip keeps between connections: its memory and its flash."""

    def __init__(self, chip_id, flash_size):
        self.chip_id = chip_id
        self.pages = {}
        self.flash = bytearray(b"\xff" * flash_size)
        self.write(CIDR, struct.pack("<I", chip_id))

    def read(self, addr, size):
        out = bytearray()
        while size:
            page, off = divmod(addr, 4096)
            n = min(size, 4096 - off)
            data = self.pages.get(page)
            out += data[off:off + n] if data else bytes(n)
            addr, size = addr + n, size - n
        return bytes(out)

    def write(self, addr, data):
        pos = 0
        while pos < len(data):
            page, off = divmod(addr + pos, 4096)
            n = min(len(data) - pos, 4096 - off)
            self.pages.setdefault(page, bytearray(4096))[off:off + n] = data[pos:pos + n]
            pos += n

    def word(self, addr):
        return struct.unpack("<I", self.read(addr, 4))[0]


class SambaSession:
    """One connection to the monitor. feed() takes the bytes received, returns the answer bytes."""

    def __init__(self, chip, who):
        self.chip, self.who, self.buf = chip, who, bytearray()
        self.loaded = set()   # addresses that an S command wrote an applet (or anything) to
        self.extram = False   # the external RAM applet ran on this connection

    def close(self):
        pass

    def feed(self, data):
        self.buf += data
        out = bytearray()
        while True:
            m = re.match(rb"\s*([NTOHWohwSRG])([0-9A-Fa-f]*),?([0-9A-Fa-f]*)#", self.buf)
            if not m:
                if re.match(rb"\s*[^NTOHWohwSRG\s]", self.buf) or len(self.buf) > 64 and b"#" not in self.buf[:64]:
                    printer.log("%s unknown input %s" % (self.who, printer.show(bytes(self.buf[:40]))))
                    self.buf.clear()
                break
            cmd = chr(m.group(1)[0])
            addr = int(m.group(2) or b"0", 16)
            value = int(m.group(3) or b"0", 16)
            used = m.end()
            if cmd == "S":
                if len(self.buf) < used + value:
                    break  # the data is still on its way
                self.chip.write(addr, bytes(self.buf[used:used + value]))
                self.loaded.add(addr)
                used += value
            del self.buf[:used]
            if cmd != "S" or value < 64:
                printer.log("%s %s%X,%X#" % (self.who, cmd, addr, value))
            else:
                printer.log("%s S%X,%X# + %d bytes" % (self.who, addr, value, value))
            out += self.command(cmd, addr, value)
        return bytes(out)

    def command(self, cmd, addr, value):
        chip = self.chip
        if cmd == "N":
            return b"\n\r"
        if cmd == "T":
            return b"\n\r>"
        if cmd in "OHW":
            size = {"O": 1, "H": 2, "W": 4}[cmd]
            chip.write(addr, (value & ((1 << 8 * size) - 1)).to_bytes(size, "little"))
        elif cmd in "ohw":
            return chip.read(addr, {"o": 1, "h": 2, "w": 4}[cmd])
        elif cmd == "R":
            return chip.read(addr, value)
        elif cmd == "G":
            if addr in self.loaded:
                self.applet(addr + MAILBOX)
            else:
                printer.log("%s go to 0x%08X: the user's code, not run by the stand-in" % (self.who, addr))
        return b""

    def applet(self, mailbox):
        chip = self.chip
        command = chip.word(mailbox)
        args = struct.unpack("<3I", chip.read(mailbox + 8, 12))
        flash = chip.flash
        status, results = 0, []
        if command == 0x00 and not self.extram:
            self.extram = True
            results = [RAM_SIZE]
            printer.log("%s applet: external RAM init, %d MB" % (self.who, RAM_SIZE >> 20))
        elif command == 0x00:
            results = [len(flash), BUFFER_ADDRESS, BUFFER_SIZE, PAGE_SIZE, BLOCK_SIZE, 1]
            printer.log("%s applet: NAND flash init, %d KB" % (self.who, len(flash) >> 10))
        elif command in (0x02, 0x03):
            buffer, size, where = args
            if size > BUFFER_SIZE or where + size > len(flash):
                status = STATUS_FAIL
            elif command == 0x02:
                data = chip.read(buffer, size)
                flash[where:where + size] = bytes(a & b for a, b in zip(flash[where:where + size], data))
                results = [size]
            else:
                chip.write(buffer, bytes(flash[where:where + size]))
                results = [size]
            printer.log("%s applet: %s flash 0x%08X, %d bytes%s" % (
                self.who, "write" if command == 0x02 else "read", where, size, " FAILED" if status else ""))
        elif command == 0x0E:
            start = args[0] // BLOCK_SIZE * BLOCK_SIZE
            if start >= len(flash):
                status = STATUS_FAIL
            else:
                flash[start:start + BLOCK_SIZE] = b"\xff" * BLOCK_SIZE
                results = [BLOCK_SIZE]
            printer.log("%s applet: erase block 0x%08X%s" % (self.who, start, " FAILED" if status else ""))
        else:
            status = STATUS_FAIL
            printer.log("%s applet: unknown command 0x%X" % (self.who, command))
        chip.write(mailbox + 4, struct.pack("<I", status))
        chip.write(mailbox + 8, struct.pack("<%dI" % len(results), *results))
        chip.write(mailbox, struct.pack("<I", ~command & 0xFFFFFFFF))
