#!/bin/bash
# Builds the program, starts the database stand-in and runs the program (on $DISPLAY, or on an Xvfb :1 started here).
set -e
cd "$(dirname "$0")"
dotnet build src/IMMIS.csproj -nologo -v q
bash stubs/db/setup.sh
if [ -z "$DISPLAY" ]; then
  Xvfb :1 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:1
  sleep 2
  openbox >/dev/null 2>&1 &
  sleep 1
fi
export PATH="$PWD/stubs/shell:$PATH" LANG=zh_CN.UTF-8
cd src/bin/Debug/net48
exec mono IMMIS.exe
