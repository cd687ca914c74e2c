#!/bin/bash
# Builds the tool and its tests, then runs every test under Xvfb. Fails when a test fails.
set -e
cd "$(dirname "$0")"
dotnet build tests
cd tests/bin/Debug/net48
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" DirectDisplayDriving.Tests.dll -parallel none
