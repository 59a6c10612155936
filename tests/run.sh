#!/usr/bin/env bash
# Builds the program, the stand-in device and the tests, then runs the tests under Mono with the
# modem-lines shim preloaded, in a Russian culture, on Xvfb when there is no display.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
mkdir -p "$root/stubs/bin"
gcc -shared -fPIC -o "$root/stubs/bin/modem-lines.so" "$root/stubs/modem-lines.c" -ldl
dotnet build "$root/tests/EMBU.Tests/EMBU.Tests.csproj" -c Release -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
if [ -z "${DISPLAY:-}" ]; then
    exec 3< <(exec Xvfb -displayfd 1 -screen 0 1400x900x24 2>/dev/null)
    xvfb=$!
    trap 'kill $xvfb' EXIT
    read -r display <&3
    export DISPLAY=":$display"
fi
# The program keeps its registry and files under HOME; the tests get a fresh one.
HOME=$(mktemp -d) LANG=ru_RU.UTF-8 MONO_IOMAP=all LD_PRELOAD="$root/stubs/bin/modem-lines.so" \
    mono "$runner" "$root/tests/EMBU.Tests/bin/Release/net48/EMBU.Tests.dll" -parallel none -noshadow
