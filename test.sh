#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb; the tests start the stand-ins they use.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PLManager.sln -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
export MONO_IOMAP=all
xvfb-run -a mono "$runner" tests/PLManager.Tests/bin/Debug/net48/PLManager.Tests.dll -parallel none "$@"
