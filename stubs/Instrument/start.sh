#!/usr/bin/env bash
# Stand-in for the UV transmittance meter: starts socat (a pty pair) and the instrument stand-in in the background
# and prints the serial port the app or the SDK should open. Builds nothing (build the solution first).
#   stubs/Instrument/start.sh [port link, default /dev/ttyUSB0] [curve: cotton|polyester|uvcut|air|file, default cotton]
#   echo key > /tmp/uv-instrument/<port name>/in     presses the instrument's key (sends the device-key frame)
#   stubs/Instrument/start.sh stop [port link]        stops both
# The program opening the port needs LD_PRELOAD=stubs/Instrument/bin/libptyfix.so (Mono's SerialPort on a pty).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
stop=0
if [ "${1:-}" = stop ]; then stop=1; shift; fi
port="${1:-/dev/ttyUSB0}"
curve="${2:-cotton}"
[ -f "$curve" ] && curve="$(cd "$(dirname "$curve")" && pwd)/$(basename "$curve")"
dir="/tmp/uv-instrument/$(basename "$port")"
if [ -f "$dir/pids" ]; then kill $(cat "$dir/pids") 2>/dev/null || true; rm -f "$dir/pids"; fi
[ "$stop" = 1 ] && exit 0
mkdir -p "$dir"
rm -f "$dir/in" && mkfifo "$dir/in"
[ -L "$port" ] && rm -f "$port"   # a link left by a killed socat (never a real device)
socat pty,raw,echo=0,link="$port",ignoreeof pty,raw,echo=0,link="$dir/dev",ignoreeof >"$dir/socat.log" 2>&1 &
echo $! >"$dir/pids"
for _ in $(seq 50); do [ -e "$port" ] && [ -e "$dir/dev" ] && break; sleep 0.1; done
mono "$here/bin/Debug/Instrument.exe" "$dir/dev" --curve "$curve" <>"$dir/in" >"$dir/instrument.log" 2>&1 &
echo $! >>"$dir/pids"
echo "$port"
