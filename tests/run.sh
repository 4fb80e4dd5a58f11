#!/usr/bin/env bash
# Builds everything and runs the tests under Mono. Needs a display in $DISPLAY (Xvfb, see README).
# Settings, pictures and the registry go to a throwaway HOME for the run, never the user's own.
set -eu
cd "$(dirname "$0")/.."
dotnet build --nologo -v q tests/PelriMex.Tests
export DOTNET_CLI_HOME="${DOTNET_CLI_HOME:-$HOME}"
HOME=$(mktemp -d)
export HOME
trap 'rm -rf "$HOME"' EXIT
. stubs/setup.sh
dotnet test --no-build tests/PelriMex.Tests "$@"
