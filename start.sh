#!/usr/bin/env bash
# Starts the SQL Server stand-in on localhost,14330 (or $PORT) with its sample catalog, then the
# program from its own folder. Under Xvfb where there is no display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build FragmentationAnalyzer.slnx -v q -nologo
mono stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe "${PORT:-14330}" &
server=$!
trap 'kill $server' EXIT
cd src/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  MONO_IOMAP=all mono FragmentationAnalyzer.exe
else
  MONO_IOMAP=all xvfb-run -a mono FragmentationAnalyzer.exe
fi
