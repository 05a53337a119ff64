#!/usr/bin/env bash
# Starts the program: FichajesWS in the background on 127.0.0.1, then the device (the phone).
set -euo pipefail
cd "$(dirname "$0")"
PORT="${FICHAJESWS_PORT:-5123}"
dotnet build stubs/FichajesWS -v q -nologo >/dev/null
dotnet build stubs/Device -v q -nologo >/dev/null
dotnet stubs/FichajesWS/bin/Debug/net10.0/FichajesWS.dll --urls "http://127.0.0.1:$PORT" >"${TMPDIR:-/tmp}/fichajesws.log" 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT
for _ in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null && break; sleep 0.2; done
FICHAJESWS_URL="http://127.0.0.1:$PORT" mono stubs/Device/bin/Debug/net48/Device.exe "$@"
