#!/usr/bin/env bash
# Starts B1Client here against the stand-in module: builds what is missing, starts
# stubs/b1module.py at the port path B1_PORT (/dev/ttyUSB9 unless set), runs B1Client.exe under
# mono with the modem-line shim stubs/ptyshim.c preloaded, and stops the stand-in when the window
# closes. The arguments go to the stand-in, such as --tag 04A1B2C3D4E5F6 --tag-type 6.
set -euo pipefail
cd "$(dirname "$0")/.."
port=${B1_PORT:-/dev/ttyUSB9}
exe=src/bin/Debug/net48/B1Client.exe

mkdir -p stubs/bin
[ -f stubs/bin/ptyshim.so ] || gcc -shared -fPIC -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
[ -f "$exe" ] || dotnet build src

/usr/bin/python3 stubs/b1module.py "$port" "$@" &
module=$!
trap 'kill $module' EXIT
while [ ! -e "$port" ]; do sleep 0.1; done

LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" mono "$exe"
