#!/usr/bin/env python3
r"""Stand-in for the motion-control drive, which can't be had here.

Answers the drive's text protocol, as the program's callers send and parse it, from its own
simulated state, so SEPLink can be run and tested without hardware. Python 3, stdlib only.

Start:   python3 drive.py [--port COM7] [--dir .] [--axes 0,1] [--state FILE]
--axes lists the axes that answer, as numbers 0..35 or letters A..Z (default 0).
It opens a pseudo-terminal (raw, no tty echo), links <dir>/<port> to the slave device, prints
"ready COM7 -> /dev/pts/N" and serves until SIGTERM/SIGINT, then removes the link. It keeps the
slave open itself, so the program on the other side may close and reopen the link at will.
--state is where `save` writes the parameters (default <dir>/drive_state.json); read at start.

Framing (bytes are Latin-1 text):
  - Every received byte is echoed at once, CR included. LF is echoed and otherwise ignored.
    Backspace (0x08, also 0x7F) drops the last buffered character; 0x08 is echoed.
  - CR ends the command line. After the echo of the CR come the reply lines, each ended by CR,
    then the prompt "-->" (or "NC-->" while the selected axis is absent). Nothing else, no LF.
  - So a transaction `<cmd>\r` reads back exactly `<cmd>\r` + `<line>\r`... + `-->`.
  - Errors are one line starting with "ERR: ". Numbers that don't parse and addresses above FFFF
    give "ERR: bad value".
  - When the last program that opened the link closes it, output it left unread and a partly
    received command line are dropped (the slave is watched with inotify), so a program that
    closed the link in mid-transaction does not read the old reply after reopening.

Commands (keywords and parameter names are case-insensitive; numbers decimal unless noted):
  \0..\9, \A..\Z  select axis 0..35 (letters = 10..35); no reply lines. If the axis is not in
                  --axes the prompt is "NC-->" and every command but another select gets only
                  "NC-->" until a present axis is selected. At start the first --axes axis is
                  selected.
  (empty), " "    no reply lines.
  ver             "SEP drive stand-in", "Software version 1.0 axis N".
  dump            "NAME=VALUE" for each stored parameter (TARGET SPEED KP KI MODE), replayable.
  NAME=VALUE      set; VALUE decimal or hXXXX/HXXXX hex. No reply lines. Unknown name ->
                  "ERR: unknown parameter"; VEL, CURRENT, STATUS -> "ERR: read-only parameter";
                  POS=v sets the position at once.
  NAME            the value in decimal, e.g. "1200". All parameters are integers.
  save            writes the stored parameters of all axes to the state file; "OK".
  config, tune    one line reporting the axis' MODE/KP/KI (nothing changes).
  op ADDR [VAL]   memory word (64K 16-bit words per axis); ADDR and VAL hex, with or without
                  h/H/0x. Read -> "H00A5" (upper-case H, 4 digits); write -> no reply lines.
  rd ADDR [N]     N (decimal, default 1) words from ADDR (hex as for op), one line, separated by
                  single spaces: "H00A5 H1234". N=1 gives the plain "H00A5" a watch can show.
                  Past the end of memory -> "ERR: bad address".
                  Seeded words: 100=H00A5, 101=H1234, 102=axis number, 103=millisecond counter.
  REC N GAP NAME [NAME ...]  record N samples of the named parameters every GAP ticks of 0.5 ms
                  (recorder of the selected axis). Real time is capped: if N*GAP*0.5 ms exceeds
                  1 s the samples are spread evenly over 1 s. Names must be parameter names.
  RECING          "1" while recording, else "0".
  get             the last recording: "Recorded data" (no digits), "N,GAP", "\"NAME1\",\"NAME2\"",
                  then N lines "v1,v2" (integers). No recording -> "ERR: no recording"; while it
                  still runs -> "ERR: still recording".
  other           "ERR: unknown command".

Simulation per axis: with MODE non-zero POS moves toward TARGET at SPEED units/s (VEL is the
current velocity); CURRENT = 300*sin(2*pi*2Hz*t), plus 150 while moving. STATUS bits:
1 = enabled (MODE != 0), 2 = moving, 4 = at target.
"""
import argparse, ctypes, json, math, os, select, signal, struct, sys, termios, time, tty

TICK = 0.0005
IN_OPEN, IN_CLOSE = 0x20, 0x18	# inotify: open; close after write or read only
STORED = ["TARGET", "SPEED", "KP", "KI", "MODE"]
DEFAULTS = {"TARGET": 0, "SPEED": 1000, "KP": 1200, "KI": 50, "MODE": 1}
LIVE = ["POS", "VEL", "CURRENT", "STATUS"]


class Axis:
	def __init__(self, n, stored):
		self.n = n
		self.p = dict(DEFAULTS)
		self.p.update({k: int(v) for k, v in stored.items() if k in STORED})
		self.pos, self.vel, self.t = 0.0, 0, time.monotonic()
		self.mem = [0] * 0x10000
		self.mem[0x100:0x103] = [0x00A5, 0x1234, n]
		self.rec = None

	def advance(self):
		now = time.monotonic()
		d, step = self.p["TARGET"] - self.pos, abs(self.p["SPEED"]) * (now - self.t)
		self.t = now
		if not self.p["MODE"]:
			self.vel = 0
		elif step >= abs(d):
			self.pos, self.vel = float(self.p["TARGET"]), 0
		else:
			self.pos += math.copysign(step, d)
			self.vel = int(math.copysign(abs(self.p["SPEED"]), d))

	def get(self, name):
		self.advance()
		if name in self.p:
			return self.p[name]
		if name == "POS":
			return int(round(self.pos))
		if name == "VEL":
			return self.vel
		if name == "CURRENT":
			return int(round(300 * math.sin(2 * math.pi * 2 * self.t))) + (150 if self.vel else 0)
		if name == "STATUS":
			return (1 if self.p["MODE"] else 0) | (2 if self.vel else 0) | (4 if self.pos == self.p["TARGET"] else 0)

	def peek(self, addr):
		return int(time.monotonic() * 1000) & 0xFFFF if addr == 0x103 else self.mem[addr]


def num(s):
	"""Decimal, or hex with a leading h/H."""
	return int(s[1:], 16) if s[:1] in "hH" else int(s, 10)


def hexnum(s, top=0xFFFF):
	"""Hex, with or without h/H/0x, from 0 to top."""
	v = int(s[1:] if s[:1] in "hH" else s[2:] if s[:2].lower() == "0x" else s, 16)
	if not 0 <= v <= top:
		raise ValueError(s)
	return v


class Drive:
	def __init__(self, axes, state_file):
		self.state_file = state_file
		self.saved = {}
		if os.path.exists(state_file):
			with open(state_file) as f:
				self.saved = json.load(f)
		self.axes = {n: Axis(n, self.saved.get(str(n), {})) for n in axes}
		self.sel = axes[0]

	def prompt(self):
		return "-->" if self.sel in self.axes else "NC-->"

	def execute(self, line):
		"""Returns the reply lines for one command line."""
		cmd = line.strip()
		if line.startswith("\\"):
			c = line[1:].upper()
			if len(c) == 1 and (c.isdigit() or "A" <= c <= "Z"):
				self.sel = int(c, 36)
				return []
			return ["ERR: unknown command"]
		if self.sel not in self.axes or cmd == "":
			return []
		ax, words = self.axes[self.sel], cmd.split()
		w = words[0].upper()
		try:
			if w == "VER" and len(words) == 1:
				return ["SEP drive stand-in", "Software version 1.0 axis %d" % ax.n]
			if w == "DUMP" and len(words) == 1:
				return ["%s=%d" % (k, ax.p[k]) for k in STORED]
			if w == "SAVE" and len(words) == 1:
				for a in self.axes.values():
					self.saved[str(a.n)] = dict(a.p)
				with open(self.state_file, "w") as f:
					json.dump(self.saved, f, indent=1, sort_keys=True)
				return ["OK"]
			if w in ("CONFIG", "TUNE") and len(words) == 1:
				return ["%s axis %d: MODE=%d KP=%d KI=%d" % (w.lower(), ax.n, ax.p["MODE"], ax.p["KP"], ax.p["KI"])]
			if w == "OP" and len(words) in (2, 3):
				addr = hexnum(words[1])
				if len(words) == 2:
					return ["H%04X" % ax.peek(addr)]
				ax.mem[addr] = hexnum(words[2])
				return []
			if w == "RD" and len(words) in (2, 3):
				addr, n = hexnum(words[1]), int(words[2]) if len(words) == 3 else 1
				if n < 1 or addr + n > 0x10000:
					return ["ERR: bad address"]
				return [" ".join("H%04X" % ax.peek(a) for a in range(addr, addr + n))]
			if w == "REC" and len(words) >= 4:
				n, gap, names = int(words[1]), int(words[2]), [x.upper() for x in words[3:]]
				if n < 1 or gap < 1:
					return ["ERR: bad value"]
				if any(x not in STORED + LIVE for x in names):
					return ["ERR: unknown parameter"]
				ax.rec = {"n": n, "gap": gap, "names": names, "rows": [],
					"t0": time.monotonic(), "dt": min(gap * TICK, 1.0 / n)}
				self.sample()
				return []
			if w == "RECING" and len(words) == 1:
				return ["1" if ax.rec and len(ax.rec["rows"]) < ax.rec["n"] else "0"]
			if w == "GET" and len(words) == 1:
				r = ax.rec
				if not r:
					return ["ERR: no recording"]
				if len(r["rows"]) < r["n"]:
					return ["ERR: still recording"]
				return (["Recorded data", "%d,%d" % (r["n"], r["gap"]),
					",".join('"%s"' % x for x in r["names"])] +
					[",".join(str(v) for v in row) for row in r["rows"]])
			if "=" in cmd:
				name, val = [x.strip() for x in cmd.split("=", 1)]
				name = name.upper()
				if name in LIVE and name != "POS":
					return ["ERR: read-only parameter"]
				if name not in STORED + LIVE:
					return ["ERR: unknown parameter"]
				ax.advance()
				if name == "POS":
					ax.pos = float(num(val))
				else:
					ax.p[name] = num(val)
				return []
			if len(words) == 1 and w in STORED + LIVE:
				return [str(ax.get(w))]
		except (ValueError, IndexError):
			return ["ERR: bad value"]
		return ["ERR: unknown command"]

	def sample(self):
		"""Takes the samples that are due; returns seconds until the next one (None: none due)."""
		wait, now = None, time.monotonic()
		for ax in self.axes.values():
			r = ax.rec
			while r and len(r["rows"]) < r["n"] and now >= r["t0"] + len(r["rows"]) * r["dt"]:
				r["rows"].append([ax.get(x) for x in r["names"]])
			if r and len(r["rows"]) < r["n"]:
				due = r["t0"] + len(r["rows"]) * r["dt"] - now
				wait = due if wait is None else min(wait, due)
		return wait


def main():
	ap = argparse.ArgumentParser(description="Stand-in for the motion-control drive on a pty.")
	ap.add_argument("--port", default="COM7")
	ap.add_argument("--dir", default=".")
	ap.add_argument("--axes", default="0")
	ap.add_argument("--state")
	a = ap.parse_args()
	axes = [int(x) if x.isdigit() else int(x, 36) for x in a.axes.split(",")]
	drive = Drive(axes, a.state or os.path.join(a.dir, "drive_state.json"))

	master, slave = os.openpty()
	tty.setraw(slave)
	link = os.path.join(a.dir, a.port)
	if os.path.islink(link):
		os.remove(link)
	os.symlink(os.ttyname(slave), link)
	# Opens and closes of the slave by others, so that what a closed client left unread is dropped.
	libc = ctypes.CDLL(None, use_errno=True)
	watch = libc.inotify_init1(os.O_NONBLOCK)
	libc.inotify_add_watch(watch, os.ttyname(slave).encode(), IN_OPEN | IN_CLOSE)
	signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
	signal.signal(signal.SIGINT, lambda *_: sys.exit(0))
	print("ready %s -> %s" % (a.port, os.ttyname(slave)), flush=True)

	buf, users = "", 0
	try:
		while True:
			ready = select.select([watch, master], [], [], drive.sample())[0]
			if watch in ready:
				events, i = os.read(watch, 4096), 0
				while i < len(events):
					mask, size = struct.unpack_from("4xI4xI", events, i)
					users, i = users + (1 if mask & IN_OPEN else -1), i + 16 + size
					if users <= 0:
						users, buf = 0, ""
						termios.tcflush(slave, termios.TCIFLUSH)
			if master in ready:
				out = ""
				for ch in os.read(master, 1024).decode("latin-1"):
					if ch in "\x08\x7f":
						buf, out = buf[:-1], out + "\x08"
					elif ch == "\r":
						out += "\r" + "".join(x + "\r" for x in drive.execute(buf)) + drive.prompt()
						buf = ""
					else:
						buf, out = buf if ch == "\n" else buf + ch, out + ch
				os.write(master, out.encode("latin-1"))
	finally:
		if os.path.islink(link):
			os.remove(link)


if __name__ == "__main__":
	main()
