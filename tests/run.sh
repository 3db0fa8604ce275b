#!/usr/bin/env bash
# Builds everything, starts the stand-ins (serial line, device simulator) and runs all tests under Xvfb.
set -e
cd "$(dirname "$0")/.."
bash build.sh
bash stubs/serial-line/serial-line.sh /tmp/ttyDRARAVAN /tmp/ttyDRARAVAN-dev &
line=$!
sleep 1
mono stubs/DeviceSimulator/bin/Debug/net48/DeviceSimulator.exe --port 48899 --serial /tmp/ttyDRARAVAN-dev > /tmp/DeviceSimulator.log &
sim=$!
trap 'kill $sim $line 2>/dev/null' EXIT
sleep 2
cd tests/bin/Debug/net48
set +e
LD_PRELOAD=$PWD/../../../../stubs/serial-line/libptyshim.so MONO_IOMAP=all xvfb-run -a -s "-screen 0 1280x1024x24" \
    mono --debug ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe Tests.dll -parallel none -noshadow "$@" | tee xunit.log
status=${PIPESTATUS[0]}
# the plain closing line: N passed, N failed
grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*' xunit.log | awk -F'[:,] *' '{ print $2 - $4 - $6 " passed, " $4 + $6 " failed" }'
exit $status
