#!/usr/bin/env python3
"""Stand-in for the test jig's MCU (a device, not rebuilt): opens a pseudo-terminal, links its
slave end at the path given on the command line, and answers the download protocol from its own
state. Usage: python3 jig.py PORT_PATH   (Mono needs LD_PRELOAD=modemlines.so to open the port)."""
import os
import pty
import sys
import tty

VERSION, DATE, DESC = "V1.00", "20260801", "JIG STAND-IN"


def answer(req, st):
    """One request without its '@' and '#'; returns the reply text, or None."""
    head, data = req[:2], req[2:]
    boot = st["mode"] == "B"
    if head == "HM":
        st["mode"] = "A" if boot else "B"
        return None
    if head == "HC":
        return "HC" + st["mode"]
    if head == "HF":
        return "HF" + VERSION + DATE + DESC
    if head == "DE":
        st["pages"], st["count"] = {}, int(data[:4])
        return "DEO"
    page, body = int(data[:4]), data[4:]
    if head == "DD":
        ok = boot and 0 <= page < st["count"]
        if ok:
            st["pages"][page] = body
        return "DD" + ("O" if ok else "X")
    if head == "DV":
        return "DV" + ("O" if st["pages"].get(page) == body else "X")
    return None


def main():
    master, slave = pty.openpty()
    tty.setraw(slave)
    link = sys.argv[1]
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    print("jig stand-in on " + link, flush=True)

    st = {"mode": "A", "pages": {}, "count": 0}
    buf = ""
    while True:
        buf += os.read(master, 4096).decode("latin-1")
        # A request may come split over two reads, or two in one read.
        while "#" in buf:
            req, buf = buf.split("#", 1)
            if "@" not in req:
                continue
            req = req[req.rindex("@") + 1:]
            reply = answer(req, st)
            print("@" + req[:6], "->", reply, flush=True)
            if reply is not None:
                os.write(master, ("$" + reply + "#").encode("latin-1"))


if __name__ == "__main__":
    main()
