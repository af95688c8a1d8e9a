#!/usr/bin/env bash
# Builds SyraVex.sln, starts the CRM stand-in on a free local port, then the Outlook stand-in with the
# add-in pointed at it; the server is stopped when the window closes. Under Xvfb: xvfb-run -a ./start.sh
# An argument is the access tokens' lifetime (minutes, or seconds as 20s): ./start.sh 20s
set -euo pipefail
cd "$(dirname "$0")"
dotnet build SyraVex.sln

port=8180
while (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null; do port=$((port + 1)); done

mono stubs/CrmServer/bin/Debug/net48/CrmServer.exe "$port" "$@" &
server=$!
trap 'kill "$server" 2>/dev/null || true' EXIT
for _ in $(seq 50); do
    (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break
    sleep 0.2
done

mono stubs/OutlookHost/bin/Debug/net48/OutlookHost.exe "http://127.0.0.1:$port/mobileApi/V3/"
