#!/usr/bin/env bash
# Starts the game server stand-in and the game (the host) together, then takes typed commands
# (see README.md). PORT picks the port (8765), DATA the game's data folder (.gamedata), PLAYER
# another player's folder under stubs/GameServer/data/players (the shipped player when unset).
set -euo pipefail
cd "$(dirname "$0")"
port="${PORT:-8765}"
data="${DATA:-$PWD/.gamedata}"
server_data="$PWD/stubs/GameServer/data"
dotnet build host/Host.csproj -nologo -v:q >/dev/null
dotnet build stubs/GameServer/GameServer.csproj -nologo -v:q >/dev/null
mkdir -p "$data"
dotnet stubs/GameServer/bin/Debug/net10.0/GameServer.dll "$port" "$server_data" ${PLAYER:+"$server_data/players/$PLAYER"} > "$data/server.log" 2>&1 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
# The server says when it listens. No connection is tried before: one that reaches the listener
# while it starts makes HttpListener.Start fail.
for i in $(seq 300); do grep -q "game server stand-in on" "$data/server.log" && break; kill -0 $server 2>/dev/null || { cat "$data/server.log" >&2; exit 1; }; sleep 0.1; done
dotnet host/bin/Debug/net10.0/Host.dll "http://127.0.0.1:$port/" "$data"
