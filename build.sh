#!/usr/bin/env bash
# Builds the three parts, the stand-ins (simulator, Prism.Events, kernel32, serial-line shim) and the tests.
set -e
cd "$(dirname "$0")"
dotnet build DRARAVAN.slnx -nologo -v q
dotnet build tests/Tests.csproj -nologo -v q
gcc -shared -fPIC -O2 -o stubs/serial-line/libptyshim.so stubs/serial-line/ptyshim.c -ldl
for dir in DRARAVAN/bin/Debug/net48 tests/bin/Debug/net48; do
    gcc -shared -fPIC -O2 -o $dir/libkernel32.so stubs/kernel32/kernel32.c
done
