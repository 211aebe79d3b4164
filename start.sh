#!/usr/bin/env bash
# Sets up what the program needs, builds it and starts it (under Xvfb where no display is set).
set -e
cd "$(dirname "$0")"
./setup.sh
dotnet build hospital/hospital.csproj
cd hospital/bin/Debug/net48
export MONO_IOMAP=all
if [ -z "$DISPLAY" ]; then exec xvfb-run -a mono hospital.exe; else exec mono hospital.exe; fi
