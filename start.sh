#!/usr/bin/env bash
# Starts EasyNote with its stand-ins: the platform stand-in on https://127.0.0.1:8443, then the
# Device playing Android (arguments go to the Device, e.g. `start <Activity>`). With --standalone
# first, no platform is started and the app runs on its own.
set -euo pipefail
cd "$(dirname "$0")"
sh stubs/Android/setup.sh
sh stubs/PlatformServer/cert.sh
dotnet build stubs/PlatformServer -v q -nologo >&2
dotnet build stubs/Device -v q -nologo >&2
if [ "${1:-}" = "--standalone" ]; then
	shift
	exec dotnet run --no-build --project stubs/Device -- "$@"
fi
out=$(mktemp)
dotnet run --no-build --project stubs/PlatformServer -- --urls https://127.0.0.1:8443 > "$out" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 60); do grep -q '^EASYNOTE_SERVER_URL=' "$out" && break; sleep 1; done
while IFS= read -r line; do case "$line" in EASYNOTE_*) export "$line";; esac; done < "$out"
dotnet run --no-build --project stubs/Device -- "$@"
