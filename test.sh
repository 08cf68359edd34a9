#!/usr/bin/env bash
# Builds the program and runs the tests under Mono and Xvfb with the stand-ins of stubs/.
set -e
cd "$(dirname "$0")"
export XDG_DATA_HOME="$(mktemp -d)" WINSTUB_DIR="$(mktemp -d)"
source stubs/env.sh
# Xvfb picks a display that no other server holds and writes its number once it takes clients.
Xvfb -displayfd 3 -nolisten tcp -screen 0 1280x800x24 3>"$XDG_DATA_HOME/display" &
XVFB=$!
trap 'kill $XVFB' EXIT
while [ ! -s "$XDG_DATA_HOME/display" ]; do kill -0 $XVFB; sleep 0.1; done
export DISPLAY=":$(cat "$XDG_DATA_HOME/display")"
dotnet test tests/AnyWallpaper.Tests.csproj "$@"
