#!/usr/bin/env bash
# Builds the program, starts it with its stand-ins, runs the HTTP tests in tests/, then stops what it started.
set -e
. "$(dirname "$0")/services.sh"
build_all
trap stop_all EXIT
FRESH_DB=1 start_all
APP_URL=http://127.0.0.1:$APP_PORT/ dotnet test "$TOP/tests/RalbeRen.Tests.csproj" -nologo
