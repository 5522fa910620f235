#!/bin/bash
# Builds every part and runs the tests with xunit.runner.console under Mono
# (under Xvfb when there is no display). Usage: bash tests/run.sh
set -e
cd "$(dirname "$0")/.."
dotnet build BRADETO.sln -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
# The stand-in devices answer on pseudo-terminals: the shim lets Mono's SerialPort open them.
shim=$(mktemp -d)/ptyioctl.so
cc -shared -fPIC -o "$shim" stubs/serial/ptyioctl.c -ldl
export MONO_IOMAP=all
# No sound card: the PIN's beep goes to ALSA's null device (stubs/sound/asound.conf).
if ! grep -qs '^ *[0-9]' /proc/asound/cards; then
    export ALSA_CONFIG_PATH=$PWD/stubs/sound/asound.conf
fi
# A native crash ends the run at once (Mono's crash dumper can hang after one), and a run that
# hangs all the same is stopped after 30 minutes (the suite takes about 8). -verbose names each
# test as it starts, so that the output tells which one a crash ended.
export MONO_DEBUG=no-gdb-backtrace
run="timeout -k 10 1800 mono $runner tests/BRADETO.Tests/bin/Debug/net48/BRADETO.Tests.dll -parallel none -verbose"
if [ -z "$DISPLAY" ]; then
    xvfb-run -a env LD_PRELOAD=$shim $run
else
    LD_PRELOAD=$shim $run
fi
