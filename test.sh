#!/usr/bin/env bash
# Builds and runs the tests under Xvfb, with MONO_IOMAP=all and the Win32 shim preloaded;
# the tests that need the FTP stand-in start it themselves.
set -e
cd "$(dirname "$0")"
dotnet build tests/SOLTEVIA.Tests -nologo -v q
MONO_IOMAP=all LD_PRELOAD="$PWD/src/bin/Debug/net48/libwin32shim.so" \
  xvfb-run -a -s "-screen 0 1600x900x24" dotnet test tests/SOLTEVIA.Tests --no-build
