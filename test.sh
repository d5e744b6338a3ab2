#!/usr/bin/env bash
# Installs what is missing, builds everything and runs every test under Xvfb, in a Mono registry of their own
set -e
cd "$(dirname "$0")"
./build.sh
. stubs/env.sh
pkill -f "pyftpdlib -i 127.0.0.1 -p 21" || true  # The update tests serve their own copy of the site
Registry=$(mktemp -d)
cd tests/ScrubTests/bin/Release/net48
HOME=$Registry MONO_REGISTRY_PATH=$Registry/machine timeout 1800 xvfb-run -a -s "-screen 0 1600x1200x24" \
	mono ScrubTests.exe | tee "$Registry/tests.log" || true
# The summary decides: Mono may stumble while it shuts down after the last test
grep -q "Errors: 0, Failed: 0, Skipped: 0, Not Run: 0" "$Registry/tests.log"
