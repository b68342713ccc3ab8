#!/bin/bash
# Starts PriteVik from install/ with the stand-ins (README "Stand-ins for the device and the host
# programs"): builds first if install/ is missing, starts the stand-in web-services server unless
# one already answers on 127.0.0.1:8731, plugs a stand-in device unless one is plugged, puts
# stubs/bin first on PATH and runs the program (under xvfb-run when there is no display).
# Arguments are passed to PriteVik.exe; with --launcher first, PriteVikLauncher.exe runs in its place
# and gets the rest. The server started here is stopped when the program ends.
set -eu
cd "$(dirname "$0")"
ROOT=$(pwd)
[ -n "${DISPLAY:-}" ] || exec xvfb-run -a "$ROOT/start.sh" "$@"
program=PriteVik.exe
if [ "${1:-}" = "--launcher" ]; then
    program=PriteVikLauncher.exe
    shift
fi

if [ ! -d install ]; then
    dotnet build PriteVik.sln -nologo -v q
fi

answers()
{
    (exec 3<>/dev/tcp/127.0.0.1/8731) 2>/dev/null
}

server=""
stop_server()
{
    if [ -n "$server" ]; then
        kill "$server" 2>/dev/null || true
        wait "$server" 2>/dev/null || true
    fi
}
trap stop_server EXIT
trap 'exit 130' INT TERM

if ! answers; then
    server_log=/tmp/pritevik-standin-server.log
    mono install/stubs/StandInServer.exe --data stubs/Server/data > "$server_log" 2>&1 &
    server=$!
    for i in $(seq 100); do
        answers && break
        kill -0 "$server" 2>/dev/null || { echo "stand-in server did not start, see $server_log" >&2; exit 1; }
        sleep 0.2
    done
    answers || echo "stand-in server does not answer on 127.0.0.1:8731 yet, see $server_log" >&2
fi

plugged()
{
    local id
    for id in /Volumes/*/NaviInfo /Volumes/*/RVNDInfo /Volumes/*/RMCInfo; do
        [ -f "$id" ] && return 0
    done
    return 1
}
plugged || stubs/device.sh plug

export PATH="$ROOT/stubs/bin:$PATH"
export MONO_IOMAP=all
cd install
status=0
mono "$program" "$@" || status=$?
# A client update restarts the program through PriteVikLauncher: the server stays up while the
# launcher or a program it started from this install folder runs.
restarted()
{
    local p
    for p in /proc/[0-9]*; do
        [ "$(readlink "$p/cwd" 2>/dev/null)" = "$ROOT/install" ] || continue
        tr '\0' ' ' < "$p/cmdline" 2>/dev/null | grep -q 'PriteVik\.exe\|PriteVikLauncher' && return 0
    done
    return 1
}
while restarted; do sleep 2; done
exit $status
