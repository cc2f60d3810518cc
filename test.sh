#!/bin/bash
# Installs what is missing, builds, starts the SQL Server stand-in and runs the tests under Xvfb.
set -e
cd "$(dirname "$0")"
if ! dpkg -s mono-devel libgdiplus xvfb xauth >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel libgdiplus xvfb xauth
fi
dotnet build tests/DBASecurityAssistant.Tests -c Release
python3 stubs/sqlserver.py &
trap 'kill $!' EXIT
sleep 1
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/DBASecurityAssistant.Tests/bin/Release/net48/DBASecurityAssistant.Tests.dll
