#!/usr/bin/env bash
# Starts the app as a user would, with its stand-ins: the instrument (stubs/Instrument) on a pseudo-terminal and
# the web server (stubs/WebServer) on 127.0.0.1, then the app under Mono, on $DISPLAY if set, else under Xvfb.
# Build first (dotnet build UVTransmittanceMeter.slnx); this script builds only when the app is missing.
# Usage: ./run-app.sh [web server port, default 5080] [instrument's sample curve: cotton|polyester|uvcut|air|file]
# The instrument answers on $INSTRUMENT_PORT (default /dev/ttyUSB0; the connect window lists /dev/ttyUSB*).
# The stand-ins stop when the app exits.
set -euo pipefail
cd "$(dirname "$0")"
app=001_UVTransmittanceMeter/bin/Debug/UVTransmittanceMeter.exe
port=${1:-5080}
curve=${2:-cotton}
tty=${INSTRUMENT_PORT:-/dev/ttyUSB0}
[ -f "$app" ] || dotnet build UVTransmittanceMeter.slnx -nologo -v q -clp:ErrorsOnly
if [ ! -f stubs/Instrument/bin/libptyfix.so ]; then
  mkdir -p stubs/Instrument/bin
  gcc -shared -fPIC -o stubs/Instrument/bin/libptyfix.so stubs/Instrument/ptyfix.c -ldl
fi

# The web stand-in runs in its own process group, stopped as a group on exit; the instrument by its script.
pids=()
instrument=0
stop() {
  for p in "${pids[@]}"; do kill -- -"$p" 2>/dev/null || true; done
  [ "$instrument" = 0 ] || bash stubs/Instrument/start.sh stop "$tty"
}
trap stop EXIT

# Instrument stand-in: socat's pty pair with the app's end at $tty, and the instrument on the other.
bash stubs/Instrument/start.sh "$tty" "$curve" >/dev/null && instrument=1

# Web stand-in on a temp copy of its seed and packages (it writes uploads and its log beside the seed);
# the app and WebAPI read the server URL from UVTM_SERVER_URL.
web=$(mktemp -d)
cp -r stubs/WebServer/seed.json stubs/WebServer/packages "$web"/
setsid mono stubs/WebServer/bin/Debug/WebServer.exe "$port" "$web/seed.json" & pids+=($!)
for _ in $(seq 50); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.2; done

export UVTM_SERVER_URL="http://127.0.0.1:$port/" MONO_IOMAP=all
run=(env "LD_PRELOAD=$PWD/stubs/Instrument/bin/libptyfix.so" mono "$app")
if [ -n "${DISPLAY:-}" ]; then
  "${run[@]}"
else
  xvfb-run -a -s "-screen 0 1600x1000x24" "${run[@]}"
fi
