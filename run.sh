#!/usr/bin/env bash
# Starts the game server stand-in and the game (the host) together, then takes typed commands
# (see README.md). PORT picks the port (8765), DATA the game's data folder (.gamedata).
set -euo pipefail
cd "$(dirname "$0")"
port="${PORT:-8765}"
data="${DATA:-$PWD/.gamedata}"
dotnet build host/Host.csproj -nologo -v:q >/dev/null
dotnet build stubs/GameServer/GameServer.csproj -nologo -v:q >/dev/null
mkdir -p "$data"
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$port" > "$data/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
for i in $(seq 100); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
dotnet host/bin/Debug/net10.0/Host.dll "http://127.0.0.1:$port/" "$data"
