# Sourced by start.sh and test.sh: points RegScrubXP at the stand-ins in stubs/ (see the README)
Stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
export MONO_IOMAP=all
export PATH="$Stubs/bin:$PATH"
export LD_PRELOAD="$Stubs/lib/libkernel32.so${LD_PRELOAD:+:$LD_PRELOAD}"
export LD_LIBRARY_PATH="$Stubs/lib${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
# The update site's host name reaches its stand-in on this machine
grep -q " ftp.scrubber-updates.example" /etc/hosts || echo "127.0.0.1 ftp.scrubber-updates.example" >> /etc/hosts
