#!/usr/bin/env bash
# Builds the solution into install/ and runs every test there under mono (needs a display: use xvfb-run).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PriteVik.sln -nologo -v q
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
cd install
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" PriteVik.Tests.dll -noshadow -parallel none "$@"
