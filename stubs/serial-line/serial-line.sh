#!/bin/sh
# Stand-in for the serial cable between the program and the device: socat links two pseudo-terminals.
# The program opens $1 (Mono needs libptyshim.so preloaded, see ptyshim.c), the simulator opens $2.
# Runs in the foreground; callers background it.  Usage: serial-line.sh [port] [device-side port]
exec socat pty,raw,echo=0,link="${1:-/tmp/ttyDRARAVAN}" pty,raw,echo=0,link="${2:-/tmp/ttyDRARAVAN-dev}"
