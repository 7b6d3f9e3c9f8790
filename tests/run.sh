#!/bin/bash
# Installs what is missing, starts PostgreSQL (stubs/db) and an X display, builds and runs the tests.
set -e
cd "$(dirname "$0")/.."
if ! dpkg -s $(cat .ci/packages) >/dev/null 2>&1; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $(cat .ci/packages) >/dev/null
fi
bash stubs/db/setup.sh --reset
if [ -z "$DISPLAY" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  trap "kill $! 2>/dev/null || true" EXIT
  export DISPLAY=:99
  sleep 2
  openbox >/dev/null 2>&1 &
  sleep 1
fi
dotnet test tests/IMMIS.Tests.csproj
