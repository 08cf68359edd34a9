# Sourced by run.sh and test.sh: prepares the stand-ins of stubs/ and the environment that Mono
# needs to run the program as it would run on Windows.
STUBS="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
mkdir -p "$STUBS/out"
# Windows shell stand-in, reached by a dllmap in a copy of Mono's config.
gcc -shared -fPIC -o "$STUBS/out/libwinshell.so" "$STUBS/winshell.c"
sed "s|</configuration>|\t<dllmap dll=\"user32.dll\" target=\"$STUBS/out/libwinshell.so\"/>\n\t<dllmap dll=\"shell32.dll\" target=\"$STUBS/out/libwinshell.so\"/>\n</configuration>|" \
	/etc/mono/config > "$STUBS/out/mono.config"
export MONO_CONFIG="$STUBS/out/mono.config"
export MONO_IOMAP=all
export WINSTUB_DIR="${WINSTUB_DIR:-$HOME/.winstub}"
mkdir -p "$WINSTUB_DIR"
# The registry key that Windows always has and AutoRun opens.
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"
