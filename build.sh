#!/usr/bin/env bash
# Installs what a new machine lacks (Debian's Mono, Xvfb, the FTP server and a C compiler), then builds the
# stand-ins in stubs/ and the solution
set -e
cd "$(dirname "$0")"
Need=""
for P in mono-devel xvfb xauth python3-pyftpdlib gcc libx11-dev; do dpkg -s $P >/dev/null 2>&1 || Need="$Need $P"; done
if [ -n "$Need" ]; then
	apt-get update
	DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends $Need
fi
mkdir -p stubs/lib
gcc -shared -fPIC -o stubs/lib/libkernel32.so stubs/kernel32.c
gcc -shared -fPIC -o stubs/lib/libuser32.so stubs/user32.c -lX11
dotnet build RegScrubXP.sln -c Release
