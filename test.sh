#!/usr/bin/env bash
# Builds everything and runs all tests under Mono on an Xvfb display with a window manager (openbox),
# as on a user's desktop; the tests start the stand-ins they use.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PLManager.sln -nologo -v q
export RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
export TESTS=$PWD/tests/PLManager.Tests/bin/Debug/net48/PLManager.Tests.dll MONO_IOMAP=all RC_FILE=$(mktemp) TEST_ARGS="$*"
# openbox runs the tests once it manages the screen, and exits when they end.
xvfb-run -a -s "-screen 0 1920x1080x24" openbox --sm-disable --startup \
    'bash -c "mono \"$RUNNER\" \"$TESTS\" -parallel none $TEST_ARGS; echo \$? >\"$RC_FILE\"; openbox --exit"'
exit "$(cat "$RC_FILE")"
