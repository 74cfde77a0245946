#!/bin/sh
# Builds stubs/bin/ptyshim.so from stubs/ptyshim.c (the LD_PRELOAD shim that lets Mono's SerialPort
# open a pty) unless it is up to date, and prints its path.
set -e
dir=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$dir/bin"
[ "$dir/bin/ptyshim.so" -nt "$dir/ptyshim.c" ] || cc -shared -fPIC -O2 -o "$dir/bin/ptyshim.so" "$dir/ptyshim.c" -ldl
echo "$dir/bin/ptyshim.so"
