#!/usr/bin/env bash
# Builds the program and runs the tests under Mono and Xvfb with the stand-ins of stubs/.
set -e
cd "$(dirname "$0")"
export XDG_DATA_HOME="$(mktemp -d)" WINSTUB_DIR="$(mktemp -d)"
source stubs/env.sh
xvfb-run -a dotnet test tests/AnyWallpaper.Tests.csproj "$@"
