#!/usr/bin/env bash
# start-pack.sh: brings up the stand-in battery-pack BMS (stubs/BmsPack) for trying the program
# without hardware. It links two ports with socat, builds the stand-in and stubs/ptyfix if needed,
# and starts the stand-in on one port; the program opens the other one.
#
#   bash stubs/start-pack.sh [BmsPack options]   start (stops an older one first); e.g. --packs 2
#                                                or --modbus --packs 2 (Modbus RTU instead of "~")
#   bash stubs/start-pack.sh stop                stop the stand-in and socat
#   bash stubs/start-pack.sh status              say whether they run
#
# Ports: the program opens $BMSPACK_APP_PORT (default /dev/ttyUSB0), the stand-in answers on
# $BMSPACK_DEV_PORT (default /dev/ttyUSB1). Names under /dev/ttyUSB* show in
# SerialPort.GetPortNames(). The program must run with the same LD_PRELOAD (printed at the end),
# since Mono's SerialPort.Open fails on a pty without it. Logs and pid files: $BMSPACK_RUN
# (default /tmp/bmspack).
set -euo pipefail

here="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
app_port="${BMSPACK_APP_PORT:-/dev/ttyUSB0}"
dev_port="${BMSPACK_DEV_PORT:-/dev/ttyUSB1}"
baud="${BMSPACK_BAUD:-9600}"   # Form1 selects cmbBaudRate index 3 (9600); over a pty it does not matter
run="${BMSPACK_RUN:-/tmp/bmspack}"
ptyfix="$here/ptyfix/ptyfix.so"
proj="$here/BmsPack/BmsPack.csproj"
exe="$here/BmsPack/bin/Release/net48/BmsPack.exe"

mkdir -p "$run"

# pid_alive FILE WORD: true when the pid in FILE runs and its command line holds WORD
# (so a pid reused by another process is never taken for ours).
pid_alive() {
  local f="$1" word="$2" pid
  [ -f "$f" ] || return 1
  pid="$(cat "$f" 2>/dev/null)"
  [ -n "$pid" ] && [ -r "/proc/$pid/cmdline" ] || return 1
  tr '\0' ' ' < "/proc/$pid/cmdline" | grep -qF -- "$word"
}

stop_one() {
  local f="$1" word="$2" pid i
  if pid_alive "$f" "$word"; then
    pid="$(cat "$f")"
    kill "$pid" 2>/dev/null || true
    for i in $(seq 50); do pid_alive "$f" "$word" || break; sleep 0.1; done
    pid_alive "$f" "$word" && kill -9 "$pid" 2>/dev/null || true
  fi
  rm -f "$f"
}

stop_all() {
  stop_one "$run/bmspack.pid" "BmsPack.exe"
  stop_one "$run/socat.pid" "socat"
  for p in "$app_port" "$dev_port"; do
    # socat removes its links on a clean exit; a link left by a killed one is removed here.
    if [ -L "$p" ] && [ ! -e "$p" ]; then rm -f "$p"; fi
  done
}

case "${1:-}" in
  stop)
    stop_all
    echo "stand-in and socat stopped"
    exit 0
    ;;
  status)
    if pid_alive "$run/socat.pid" socat; then echo "socat: running (pid $(cat "$run/socat.pid"))"; else echo "socat: not running"; fi
    if pid_alive "$run/bmspack.pid" BmsPack.exe; then echo "stand-in: running (pid $(cat "$run/bmspack.pid")) on $dev_port; program port: $app_port"; else echo "stand-in: not running"; fi
    exit 0
    ;;
esac

command -v socat >/dev/null || { echo "socat is missing: apt-get install -y socat" >&2; exit 1; }
command -v mono >/dev/null || { echo "mono is missing: apt-get install -y mono-complete" >&2; exit 1; }

# An older stand-in or socat of ours is stopped first, so running this twice is safe.
stop_all
for p in "$app_port" "$dev_port"; do
  if [ -e "$p" ] && [ ! -L "$p" ]; then
    echo "$p exists and is not a link (a real device?); set BMSPACK_APP_PORT/BMSPACK_DEV_PORT" >&2
    exit 1
  fi
  if [ -L "$p" ]; then
    echo "$p is a live link made by something else; not touching it" >&2
    exit 1
  fi
done

# Build what is missing or older than its sources.
if [ ! -f "$ptyfix" ] || [ "$here/ptyfix/ptyfix.c" -nt "$ptyfix" ]; then
  gcc -shared -fPIC -o "$ptyfix" "$here/ptyfix/ptyfix.c" -ldl
fi
if [ ! -f "$exe" ] || [ -n "$(find "$here/BmsPack" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$exe")" ]; then
  dotnet build "$proj" -c Release -nologo -v q >"$run/build.log" 2>&1 || { cat "$run/build.log" >&2; exit 1; }
fi

socat "pty,link=$app_port,raw,echo=0" "pty,link=$dev_port,raw,echo=0" >"$run/socat.log" 2>&1 &
echo $! >"$run/socat.pid"
for i in $(seq 50); do [ -e "$app_port" ] && [ -e "$dev_port" ] && break; sleep 0.1; done
if [ ! -e "$app_port" ] || [ ! -e "$dev_port" ]; then
  echo "socat did not create $app_port and $dev_port:" >&2
  cat "$run/socat.log" >&2
  stop_all
  exit 1
fi

LD_PRELOAD="$ptyfix" nohup mono "$exe" "$dev_port" "$baud" "$@" >"$run/bmspack.log" 2>&1 &
echo $! >"$run/bmspack.pid"
for i in $(seq 100); do grep -q "answering on" "$run/bmspack.log" 2>/dev/null && break; pid_alive "$run/bmspack.pid" BmsPack.exe || break; sleep 0.1; done
if ! grep -q "answering on" "$run/bmspack.log" 2>/dev/null; then
  echo "the stand-in did not start:" >&2
  cat "$run/bmspack.log" >&2
  stop_all
  exit 1
fi

echo "stand-in BMS: $(grep -m1 'answering on' "$run/bmspack.log" | sed 's/^BmsPack: //')"
echo "port to use in the program: $app_port (baud $baud)"
echo "run the program with: LD_PRELOAD=$ptyfix xvfb-run -a mono BMSEnergyStorageStation.exe"
echo "log: $run/bmspack.log   stop: bash $here/start-pack.sh stop"
