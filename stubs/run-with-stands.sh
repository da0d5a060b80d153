#!/usr/bin/env bash
# STAND-IN of the stands: starts N stand-in stands (stubs/stands.py) on a pseudo-terminal linked at
# /dev/ttyUSB0 (or $STANDS_PORT), then runs a command under stubs/ptyioctl.so, which lets Mono's
# SerialPort open that pseudo-terminal; by default the command is the built TeleStepper under mono.
# The stand-in's pid is in $STANDS_PID; it is ended when the command ends.
# usage: stubs/run-with-stands.sh N [command...]
here=$(cd "$(dirname "$0")" && pwd)
count=${1:?usage: run-with-stands.sh N [command...]}
shift
gcc -shared -fPIC -O2 -o "$here/ptyioctl.so" "$here/ptyioctl.c" -ldl || exit 1

export STANDS_PORT=${STANDS_PORT:-/dev/ttyUSB0}
port=$STANDS_PORT
rm -f "$port"
python3 "$here/stands.py" "$count" "$port" &
export STANDS_PID=$!
for i in $(seq 50); do [ -e "$port" ] && break; sleep 0.1; done

[ $# -gt 0 ] || set -- mono "$here/../src/PeldaNor/TeleStepper_TFS/TeleStepper/bin/Debug/net48/TeleStepper.exe"
LD_PRELOAD="$here/ptyioctl.so" "$@"
rc=$?
kill "$STANDS_PID" 2>/dev/null
wait
exit $rc
