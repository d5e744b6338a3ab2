#!/usr/bin/env bash
# Starts RegScrubXP under Mono with the stand-ins in stubs/; arguments go to the program (e.g. /bootup)
set -e
cd "$(dirname "$0")"
Exe=src/RegScrubXP/bin/Release/net48/RegScrubXP-v5.1.exe
[ -f "$Exe" ] && [ -f stubs/lib/libkernel32.so ] || ./build.sh
. stubs/env.sh
if ! pgrep -f "pyftpdlib -i 127.0.0.1 -p 21" >/dev/null; then
	/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 21 -d "$PWD/stubs/update-site" -u FTP_USER -P FTP_PASSWORD >/dev/null 2>&1 &
fi
exec mono "$Exe" "$@"
