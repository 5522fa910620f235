#!/bin/sh
# Starts the configuration program against the stand-ins (Linux, Mono).
#
#   ./start.sh        the BRADETO 330i2 window (BRADETO330i2.exe), stand-in unit in i2 mode
#   ./start.sh 330    the BRADETO 330 window (BRADETO330.exe), stand-in unit in 330 mode
#
# The program runs in the caller's current folder (it writes settings.osl and logfile.txt there).
# It builds the program first (dotnet build) if the exe is missing, builds the pseudo-terminal
# shim (stubs/serial/ptyioctl.c) with cc, starts the stand-in unit (stubs/unit/unit.py) on a
# pseudo-terminal linked as <run folder>/COM7, and writes the table that the WMI stand-in reads.
# Without a DISPLAY it runs under xvfb-run. On exit it stops the stand-ins it started.
#
# Settings (environment):
#   BRADETO_UNIT_PIN   the stand-in unit's PIN (default 1234)
#   BRADETO_RUN_DIR    run folder for the shim, port link, WMI table and logs (unit.log); kept.
#                      Default: a new folder under ${TMPDIR:-/tmp}, removed on exit.
#   BRADETO_UNIT=none  start no stand-in unit and write no WMI table (a real unit: give the
#                      program your own table in BRADETO_WMI_SERIALPORTS, lines
#                      "<path holding COM><TAB>USB\VID_04D8&PID_...", e.g. a link to /dev/ttyACM0)
#   BRADETO_MODEM_PORT the stand-in GSM modem's link (default /dev/ttyUSB9)
#   BRADETO_MODEM=none start no stand-in GSM modem (a real modem: pick its port on the SMS tab)
set -eu

REPO=$(cd "$(dirname "$0")" && pwd)
MODE=i2
if [ "${1:-}" = 330 ]; then
    MODE=330
    shift
fi

if [ "$MODE" = 330 ]; then
    PROJECT="$REPO/Start_Project/BRADETO330/BRADETO330.csproj"
    EXE="$REPO/Start_Project/BRADETO330/bin/Debug/net48/BRADETO330.exe"
else
    PROJECT="$REPO/Start_Project/Start_Project.csproj"
    EXE="$REPO/Start_Project/bin/Debug/net48/BRADETO330i2.exe"
fi
if [ ! -f "$EXE" ]; then
    echo "start.sh: building $PROJECT" >&2
    dotnet build "$PROJECT"
fi

if [ -n "${BRADETO_RUN_DIR:-}" ]; then
    RUN_DIR=$BRADETO_RUN_DIR
    mkdir -p "$RUN_DIR"
    OWN_RUN_DIR=no
else
    RUN_DIR=$(mktemp -d "${TMPDIR:-/tmp}/bradeto.XXXXXX")
    OWN_RUN_DIR=yes
fi
RUN_DIR=$(cd "$RUN_DIR" && pwd)

PIDS=""     # stand-ins started here
PROGRAM=""  # the program's process (xvfb-run, or the program itself)
cleanup() {
    trap - EXIT INT TERM HUP
    if [ -n "$PROGRAM" ]; then
        # Stop the program itself, so that xvfb-run (if any) ends and tidies up after it.
        if [ -s "$RUN_DIR/program.pid" ]; then
            kill "$(cat "$RUN_DIR/program.pid")" 2>/dev/null || true
        else
            kill "$PROGRAM" 2>/dev/null || true
        fi
        wait "$PROGRAM" 2>/dev/null || true
    fi
    for pid in $PIDS; do
        kill "$pid" 2>/dev/null || true
    done
    for pid in $PIDS; do
        wait "$pid" 2>/dev/null || true
    done
    rm -f "$RUN_DIR/program.pid"
    if [ "$OWN_RUN_DIR" = yes ]; then
        rm -rf "$RUN_DIR"
    fi
}
trap cleanup EXIT
trap 'exit 130' INT
trap 'exit 143' TERM HUP

# The shim that lets Mono's SerialPort use a pseudo-terminal (modem-control ioctls) and notice a
# port that goes away (read on a hung-up port fails instead of returning 0).
SHIM="$RUN_DIR/ptyioctl.so"
cc -shared -fPIC -o "$SHIM" "$REPO/stubs/serial/ptyioctl.c" -ldl

# ---- stand-in unit (the device on the program's own serial port) ----
if [ "${BRADETO_UNIT:-standin}" != none ]; then
    PORT="$RUN_DIR/COM7"
    python3 "$REPO/stubs/unit/unit.py" --link "$PORT" --mode "$MODE" \
        --pin "${BRADETO_UNIT_PIN:-1234}" 2>"$RUN_DIR/unit.log" &
    PIDS="$PIDS $!"
    n=0
    while [ ! -e "$PORT" ]; do
        n=$((n + 1))
        if [ $n -gt 50 ]; then
            echo "start.sh: the stand-in unit did not start; see $RUN_DIR/unit.log" >&2
            cat "$RUN_DIR/unit.log" >&2
            exit 1
        fi
        sleep 0.1
    done
    # The WMI stand-in lists a row only while its DeviceID path exists.
    BRADETO_WMI_SERIALPORTS="$RUN_DIR/serialports.txt"
    printf '%s\t%s\n' "$PORT" 'USB\VID_04D8&PID_000A\STANDIN0001' >"$BRADETO_WMI_SERIALPORTS"
    export BRADETO_WMI_SERIALPORTS
    echo "start.sh: stand-in unit ($MODE mode, PIN ${BRADETO_UNIT_PIN:-1234}) on $PORT" >&2
fi

# ---- stand-in GSM modem (the SMS tab's modem link, main window only) ----
# Mono lists modem ports under /dev/ttyS*, ttyUSB*, ttyACM* only, so the link goes in /dev (root).
# Incoming SMS: drop a file in <run folder>/modem-inbox (first line the sender, then the text).
if [ "$MODE" = i2 ] && [ "${BRADETO_MODEM:-standin}" != none ]; then
    MODEM_LINK=${BRADETO_MODEM_PORT:-/dev/ttyUSB9}
    if [ -w "$(dirname "$MODEM_LINK")" ]; then
        python3 "$REPO/stubs/modem/modem.py" --link "$MODEM_LINK" \
            --inbox "$RUN_DIR/modem-inbox" --outbox "$RUN_DIR/modem-outbox" \
            >"$RUN_DIR/modem.out" 2>"$RUN_DIR/modem.log" &
        PIDS="$PIDS $!"
        for i in $(seq 50); do [ -e "$MODEM_LINK" ] && break; sleep 0.1; done
        echo "start.sh: stand-in GSM modem on $MODEM_LINK (inbox $RUN_DIR/modem-inbox)" >&2
    else
        echo "start.sh: no stand-in GSM modem: $(dirname "$MODEM_LINK") is not writable" >&2
    fi
fi

# ---- the program ----
# No sound card: the PIN's beep goes to ALSA's null device (stubs/sound/asound.conf).
if ! grep -qs '^ *[0-9]' /proc/asound/cards; then
    export ALSA_CONFIG_PATH="$REPO/stubs/sound/asound.conf"
fi
XVFB=""
if [ -z "${DISPLAY:-}" ]; then
    XVFB="xvfb-run -a"
fi
rm -f "$RUN_DIR/program.pid"
$XVFB sh -c 'echo $$ >"$0"; exec "$@"' "$RUN_DIR/program.pid" \
    env LD_PRELOAD="$SHIM${LD_PRELOAD:+:$LD_PRELOAD}" MONO_IOMAP=all mono "$EXE" "$@" &
PROGRAM=$!
set +e
wait "$PROGRAM"
STATUS=$?
set -e
PROGRAM=""
exit $STATUS
