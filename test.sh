#!/usr/bin/env bash
# Builds the program and runs the tests under Mono and Xvfb with the stand-ins of stubs/.
set -e
cd "$(dirname "$0")"
export XDG_DATA_HOME="$(mktemp -d)" WINSTUB_DIR="$(mktemp -d)"
source stubs/env.sh
dotnet build tests/AnyWallpaper.Tests.csproj
# Xvfb picks a display that no other server holds and writes its number once it takes clients.
start_xvfb() {
	: >"$XDG_DATA_HOME/display"
	Xvfb -displayfd 3 -nolisten tcp -screen 0 1280x800x24 3>"$XDG_DATA_HOME/display" &
	XVFB=$!
	while [ ! -s "$XDG_DATA_HOME/display" ]; do kill -0 $XVFB; sleep 0.1; done
	export DISPLAY=":$(cat "$XDG_DATA_HOME/display")"
}
start_xvfb
trap 'kill $XVFB' EXIT
dotnet test --no-build tests/AnyWallpaper.Tests.csproj "$@" && exit
# Every window test fails once the display server is gone. If something outside ended it, run them again on a new one.
kill -0 $XVFB 2>/dev/null && exit 1
STATUS=0; wait $XVFB || STATUS=$?
echo "Xvfb on $DISPLAY ended with status $STATUS during the tests; running them again on a new display"
start_xvfb
dotnet test --no-build tests/AnyWallpaper.Tests.csproj "$@"
