#!/usr/bin/env bash
# Builds the solution into install/ and runs the tests there under mono (needs a display: use xvfb-run).
# With no arguments each test class runs in a process of its own, so the windows, /Volumes watchers and
# GLib timers that one class's program leaves do not reach the next; arguments go to one xunit run.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PriteVik.sln -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
xunit="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
cd install
if [ $# -gt 0 ]; then
    exec mono "$xunit" PriteVik.Tests.dll -noshadow -parallel none "$@"
fi
failed=""
for class in $(grep -h -E '^\s*public (sealed )?class \w+Tests\b' ../tests/PriteVik.Tests/*.cs | sed -E 's/^\s*public (sealed )?class (\w+).*/\2/'); do
    timeout 1200 mono "$xunit" PriteVik.Tests.dll -noshadow -parallel none -class "PriteVik.Tests.$class" || failed="$failed $class"
done
if [ -n "$failed" ]; then
    echo "FAILED:$failed"
    exit 1
fi
