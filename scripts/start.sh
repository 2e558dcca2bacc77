#!/bin/bash
# Starts the program: PostgreSQL prepared, the SINTIA stand-in started, then the main window
# (under xvfb-run when there is no screen). The XML files go to XmlDornenia/ in this checkout.
set -e
cd "$(dirname "$0")/.."
scripts/db.sh
dotnet build -v q -nologo
source scripts/sintia.sh
if [ -n "$DISPLAY" ]; then
    mono src/bin/Debug/net48/ALPHA.DORNENIA.exe
else
    xvfb-run -a mono src/bin/Debug/net48/ALPHA.DORNENIA.exe
fi
