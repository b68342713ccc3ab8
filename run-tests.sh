#!/usr/bin/env bash
# Builds the solution into install/ and runs the tests under mono (needs a display: use xvfb-run) in
# test-install/, a fresh copy of install/ with a new client database that the build's own target makes
# from the schema, as a new install has it: the program's own install/DB/TNDockClient.sqlite.DB and
# folder are left alone.
# Devices plugged under /Volumes (start.sh leaves its stand-in plugged) would be found beside the tests'
# own: they wait in test-install/Volumes while the tests run and go back after (after a killed run, at
# the start of the next).
# With no arguments each test class runs in a process of its own, so the windows, /Volumes watchers and
# GLib timers that one class's program leaves do not reach the next; arguments go to one xunit run.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
unpark()
{
    local volume
    for volume in "$ROOT/test-install/Volumes"/*; do
        if [ -e "$volume" ]; then mv "$volume" /Volumes/; fi
    done
}
unpark
dotnet build PriteVik.sln -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xunit="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
rm -rf test-install
cp -a install test-install
rm -rf test-install/DB
dotnet msbuild PriteVik/PriteVik.csproj -nologo -v:q -t:BuildClientDatabase -p:InstallDir="$ROOT/test-install/"
mkdir test-install/Volumes
trap unpark EXIT
trap 'exit 130' INT TERM
for volume in /Volumes/*; do
    if [ -e "$volume" ]; then mv "$volume" test-install/Volumes/; fi
done
cd test-install
if [ $# -gt 0 ]; then
    mono "$xunit" PriteVik.Tests.dll -noshadow -parallel none "$@"
    exit
fi
failed=""
for class in $(grep -h -E '^\s*public (sealed )?class \w+Tests\b' ../tests/PriteVik.Tests/*.cs | sed -E 's/^\s*public (sealed )?class (\w+).*/\2/'); do
    timeout 1200 mono "$xunit" PriteVik.Tests.dll -noshadow -parallel none -class "PriteVik.Tests.$class" || failed="$failed $class"
done
if [ -n "$failed" ]; then
    echo "FAILED:$failed"
    exit 1
fi
