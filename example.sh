#!/usr/bin/env bash
# Builds and starts the example window; without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build example/Bralerio.Example.csproj -c Release
if [ -n "${DISPLAY:-}" ]; then
    mono example/bin/Release/net48/Bralerio.Example.exe
else
    xvfb-run -a mono example/bin/Release/net48/Bralerio.Example.exe
fi
