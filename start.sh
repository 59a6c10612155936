#!/bin/bash
# Запускает конфигуратор без прибора и модема: прибор играет stubs/HartDevice на паре
# псевдотерминалов от socat, а stubs/bin/modem-lines.so дает Mono открыть псевдотерминал как порт.
# Использование: ./start.sh [адрес опроса прибора 0-63]   (нужен DISPLAY, например xvfb-run ./start.sh)
set -e
cd "$(dirname "$0")"
root=$(pwd)
address=${1:-0}

if [ -z "$DISPLAY" ]; then
    echo "DISPLAY не задан: запустите на рабочем столе или через xvfb-run ./start.sh" >&2
    exit 1
fi
if ! [[ "$address" =~ ^[0-9]+$ ]] || [ "$address" -gt 63 ]; then
    echo "Адрес опроса должен быть числом от 0 до 63" >&2
    exit 1
fi

mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/modem-lines.so stubs/modem-lines.c -ldl
dotnet build -c Release src/EMBU/EMBU.csproj
dotnet build -c Release stubs/HartDevice/HartDevice.csproj

tmp=$(mktemp -d)
pids=()
cleanup() {
    [ ${#pids[@]} -eq 0 ] || kill "${pids[@]}" 2>/dev/null || true
    rm -rf "$tmp"
}
trap cleanup EXIT

socat pty,raw,echo=0,link="$tmp/A" pty,raw,echo=0,link="$tmp/B" &
pids+=($!)
for i in $(seq 50); do
    [ -e "$tmp/A" ] && [ -e "$tmp/B" ] && break
    sleep 0.1
done
if ! [ -e "$tmp/A" ] || ! [ -e "$tmp/B" ]; then
    echo "socat не создал пару псевдотерминалов" >&2
    exit 1
fi

mono stubs/HartDevice/bin/Release/net48/HartDevice.exe "$tmp/B" "$address" &
pids+=($!)

echo "В окне «Настройки подключения» введите порт: $tmp/A (адрес опроса $address)"

LANG=ru_RU.UTF-8 MONO_IOMAP=all LD_PRELOAD="$root/stubs/bin/modem-lines.so" \
    mono src/EMBU/bin/Release/net48/EMBU.exe
