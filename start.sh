#!/usr/bin/env bash
# Builds and starts the control centre with its stand-ins (stubs/): the FTP stand-in on
# 127.0.0.1:2121, then SOLTEVIA.exe under Mono with MONO_IOMAP=all and the Win32 shim.
set -e
cd "$(dirname "$0")"
dotnet build src/SOLTEVIA.csproj -nologo -v q
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -u FTP_USER_PLACEHOLDER -P FTP_PASSWORD_PLACEHOLDER -d stubs/ftp >/dev/null 2>&1 &
ftp=$!
trap 'kill $ftp' EXIT
cd src/bin/Debug/net48
MONO_IOMAP=all LD_PRELOAD="$PWD/libwin32shim.so" mono SOLTEVIA.exe
