#!/usr/bin/env bash
# Builds the program, its stand-ins and its tests, and runs the tests under Xvfb.
# Installs Mono and Xvfb from Debian's packages first where they are missing.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb >/dev/null
fi
dotnet build FragmentationAnalyzer.slnx -v q -nologo
# The runner is copied beside the tests, so that Application.StartupPath is the folder that holds
# StaticHTML and TracerX.xml, as it is for the program.
out=tests/FragmentationAnalyzer.Tests/bin/Debug/net48
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* "$out"
cd "$out"
MONO_IOMAP=all xvfb-run -a mono xunit.console.exe FragmentationAnalyzer.Tests.dll -noappdomain
