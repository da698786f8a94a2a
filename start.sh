#!/usr/bin/env bash
# Starts the SQL Server and content store stand-ins on loopback, runs PLManager, and stops the
# stand-ins when it exits.
set -euo pipefail
cd "$(dirname "$0")"
[ -f src/bin/Debug/net48/PLManager.exe ] && [ -f stubs/Servers/bin/Debug/net10.0/Servers.dll ] || dotnet build PLManager.sln -nologo -v q
mkdir -p .data
coproc SERVERS { exec dotnet stubs/Servers/bin/Debug/net10.0/Servers.dll --sql-port 14330 --http-port 18080 \
    --db .data/plmanager.db --schema db/schema.sql --data stubs/data/sample-data.sql --pages stubs/data/pages; }
trap 'kill $SERVERS_PID 2>/dev/null || true' EXIT
read -r line <&"${SERVERS[0]}"
[ "$line" = READY ] || { echo "stand-ins did not start: $line" >&2; exit 1; }
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then mono src/bin/Debug/net48/PLManager.exe; else xvfb-run -a mono src/bin/Debug/net48/PLManager.exe; fi
