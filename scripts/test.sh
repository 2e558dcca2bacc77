#!/bin/bash
# Builds everything and runs all tests: PostgreSQL prepared, the SINTIA stand-in started, the
# Windows Forms tests under Mono with a virtual screen (xvfb-run).
set -e
cd "$(dirname "$0")/.."
scripts/db.sh
dotnet build -v q -nologo
source scripts/sintia.sh
xvfb-run -a dotnet test --no-build
