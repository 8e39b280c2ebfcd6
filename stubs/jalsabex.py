#!/usr/bin/env python3
"""Stand-in for the JalsaBex encoder box, the device that JalsaBex Tester tests.

Opens a pseudo-terminal and links its slave end under the given port name
(for example COM7) in the current folder, so that the program, started from
the same folder with stubs/ptyserial.so preloaded, reaches it when COM7 is
typed in its Port box. Answers the program's commands from its own state;
16-bit values go low byte first, alt before az:
  'z' alt az  stores both resolutions, answers one byte ('z')
  'h'         answers alt resolution, az resolution
  'y'         answers alt ticks, az ticks; the encoders turn a few ticks at
              each read and wrap at the resolutions in force
  'p'         answers the encoder error count in one byte
Usage: python3 stubs/jalsabex.py COM7 [--errors N]
"""
import argparse
import os
import signal
import struct
import sys
import tty

AZ_STEP = 5
ALT_STEP = 3


def read_exactly(a_fd, a_count):
	data = b""
	while len(data) < a_count:
		data += os.read(a_fd, a_count - len(data))
	return data


def serve(a_fd, a_errors):
	az_res, alt_res = 4000, 4000
	az_ticks, alt_ticks = 0, 0
	while True:
		command = read_exactly(a_fd, 1)
		if command == b"z":
			alt_res, az_res = struct.unpack("<HH", read_exactly(a_fd, 4))
			os.write(a_fd, b"z")
		elif command == b"h":
			os.write(a_fd, struct.pack("<HH", alt_res, az_res))
		elif command == b"y":
			az_ticks = (az_ticks + AZ_STEP) % az_res
			alt_ticks = (alt_ticks + ALT_STEP) % alt_res
			os.write(a_fd, struct.pack("<HH", alt_ticks, az_ticks))
		elif command == b"p":
			os.write(a_fd, bytes([a_errors]))


def main():
	parser = argparse.ArgumentParser(description="JalsaBex encoder box stand-in")
	parser.add_argument("port", help="name to link the pseudo-terminal under, e.g. COM7")
	parser.add_argument("--errors", type=int, default=0, help="encoder error count (0-255)")
	args = parser.parse_args()

	master, slave = os.openpty()
	tty.setraw(slave)
	os.symlink(os.ttyname(slave), args.port)
	signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
	try:
		serve(master, args.errors)
	except KeyboardInterrupt:
		pass
	finally:
		os.remove(args.port)


if __name__ == "__main__":
	main()
