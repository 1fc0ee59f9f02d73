#!/usr/bin/env bash
# Stand-in wiring (stubs/) for the air-curtain controller, a device on a serial line: a socat pty
# pair with COM3 in the working folder, the simulated controller (stubs/Controller) on the other
# end, then the given command, run in that folder with MONO_CONFIG (Mono's SerialPort can then
# open a pty) and MONO_IOMAP=all. It ends what it started when the command ends.
#
# Usage: stubs/with-controller.sh [-C FOLDER] COMMAND [ARGUMENTS...]
#   -C FOLDER        the working folder (default: the current one)
#   CONTROLLER_ARGS  more controller options: --slave N, --software 0xNN
# The command sees CONTROLLER_PORT (the path of COM3) and CONTROLLER_OVERRIDE (the override file,
# FOLDER/controller-override.txt: lines "register value" that replace input registers).
set -eu
stubs=$(cd "$(dirname "$0")" && pwd)
if [ "${1:-}" = "-C" ]; then cd "$2"; shift 2; fi
dotnet build "$stubs/Controller" -c Release -nologo -v q >/dev/null

run=$(mktemp -d)
pids=""
trap 'kill $pids 2>/dev/null; wait 2>/dev/null; rm -rf "$run"' EXIT
# Mono's native set_signal (DTR/RTS) fails on a pty; this entry maps it to a harmless libc call.
# It has to come before the general MonoPosixHelper line.
sed '/<dllmap dll="MonoPosixHelper"/i <dllmap dll="MonoPosixHelper" os="!windows"><dllentry dll="libc.so.6" name="set_signal" target="getpid"/></dllmap>' \
  /etc/mono/config > "$run/config"
export MONO_CONFIG="$run/config" MONO_IOMAP=all
export CONTROLLER_PORT="$PWD/COM3" CONTROLLER_OVERRIDE="$PWD/controller-override.txt"

socat pty,raw,echo=0,link="$CONTROLLER_PORT" pty,raw,echo=0,link="$run/device" &
pids="$pids $!"
for i in $(seq 50); do [ -e "$run/device" ] && [ -e "$CONTROLLER_PORT" ] && break; sleep 0.1; done
mono "$stubs/Controller/bin/Release/net48/Controller.exe" "$run/device" --override "$CONTROLLER_OVERRIDE" ${CONTROLLER_ARGS:-} &
pids="$pids $!"
"$@"
