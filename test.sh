#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, a C compiler; NuGet packages), builds the library, its
# stand-ins, the tests and the example, and runs the tests under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
missing=""
for package in mono-devel libmono-system-windows-forms4.0-cil xvfb xauth gcc; do
    dpkg -s "$package" >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
    sudo=""; [ "$(id -u)" -eq 0 ] || sudo="sudo"
    $sudo apt-get update
    $sudo apt-get install -y $missing
fi
dotnet build example/Bralerio.Example.csproj -c Release
dotnet build tests/Bralerio.Windows.Forms.InfragisticsExtended.Tests.csproj -c Release
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
log="$(mktemp)"
status=0
xvfb-run -a mono "$runner" tests/bin/Release/net48/Bralerio.Windows.Forms.InfragisticsExtended.Tests.dll -parallel none -noshadow "$@" | tee "$log" || status=$?
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$log" | while read -r total errors failed skipped; do
    echo "$((total - errors - failed - skipped)) passed, $((errors + failed)) failed, $skipped skipped"
done
rm -f "$log"
exit "$status"
