#!/bin/bash
# Starts the tool here (Linux, Mono) with the display module stand-in on COM3, in the folder
# stubs/run. Run it under a display (xvfb-run -a works). "-f" is passed on to the tool.
set -e
cd "$(dirname "$0")"
dotnet build --nologo -v q
[ bin/ptyshim.so -nt ptyshim.c ] || gcc -shared -fPIC -o bin/ptyshim.so ptyshim.c -ldl
[ bin/displaymodule -nt displaymodule.c ] || gcc -o bin/displaymodule displaymodule.c
mkdir -p run
cd run
../bin/displaymodule &
trap "kill $!" EXIT
sleep 0.5
LD_PRELOAD=../bin/ptyshim.so mono ../bin/Debug/net48/SerialEventLauncher.exe "$@"
