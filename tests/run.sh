#!/usr/bin/env bash
# Installs what is missing, builds, and runs all the tests under Xvfb with the modem-line shim.
set -euo pipefail
cd "$(dirname "$0")/.."
packages="mono-runtime mono-devel libmono-system-windows-forms4.0-cil xvfb xauth python3-cryptography gcc libc6-dev"
missing=$(for package in $packages; do dpkg -s "$package" >/dev/null 2>&1 || echo "$package"; done)
sudo=$([ "$(id -u)" -eq 0 ] || echo sudo)
if [ -n "$missing" ]; then
  $sudo apt-get update -qq
  DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y -qq $missing
fi

mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/ptyshim.so stubs/ptyshim.c -ldl
LD_PRELOAD="$PWD/stubs/bin/ptyshim.so" xvfb-run -a -s "-screen 0 1280x800x24" dotnet test tests
