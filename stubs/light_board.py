#!/usr/bin/env python3
"""Stand-in for the light controller board on COM4. It makes a pseudo-terminal, links it under the
name given (COM4 by default) in the working folder, and prints each 2-byte frame it receives as one
line: bank 1 then bank 2, eight bits each, most significant first (all on: 11111111 11111111)."""
import os
import sys
import tty

name = sys.argv[1] if len(sys.argv) > 1 else "COM4"
master, slave = os.openpty()  # the slave stays open, so the program can close and reopen the port
tty.setraw(slave)
if os.path.lexists(name):
    os.remove(name)
os.symlink(os.ttyname(slave), name)
print("board ready on", name, flush=True)

pending = b""
while True:
    pending += os.read(master, 64)
    while len(pending) >= 2:
        print("{:08b} {:08b}".format(pending[0], pending[1]), flush=True)
        pending = pending[2:]
