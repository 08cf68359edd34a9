#!/usr/bin/env bash
# Starts the program under Mono with the stand-ins of stubs/: bash run.sh [hide]
set -e
cd "$(dirname "$0")"
source stubs/env.sh
EXE=AnyWallpaper/bin/Debug/net48/AnyWallpaper.exe
if [ ! -f "$EXE" ] || [ -n "$(find AnyWallpaper AnyUtilsLib -newer "$EXE" -type f -not -path '*/bin/*' -not -path '*/obj/*' | head -1)" ]; then
	dotnet build AnyWallpaper/AnyWallpaper.csproj
fi
PORT=${UPDATE_PORT:-8765}
python3 stubs/update_server.py "$PORT" &
SERVER=$!
trap 'kill $SERVER' EXIT
export http_proxy="http://127.0.0.1:$PORT"
mono "$EXE" "$@"
