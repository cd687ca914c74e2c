#!/bin/bash
# Builds the tool, its tests and the stand-ins in stubs/, then runs every test under Xvfb with the
# pseudo-terminal shim preloaded. Fails when a test fails.
set -e
cd "$(dirname "$0")"
dotnet build tests
dotnet build stubs
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
gcc -o stubs/bin/displaymodule stubs/displaymodule.c
cd tests/bin/Debug/net48
xvfb-run -a env LD_PRELOAD="$OLDPWD/stubs/bin/ptyshim.so" mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" DirectDisplayDriving.Tests.dll -parallel none
