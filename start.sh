#!/usr/bin/env bash
# Starts the tester window under Mono (with Xvfb when there is no display).
# The window reads Windows-style names such as ..\Config\fluidics.txt, which under Mono are single
# file names in the working folder: run/ holds them as links into Config/.
set -e
cd "$(dirname "$0")"
dotnet build AVMP.csproj -nologo -v q
mkdir -p run && cd run
ln -sfn ../Config '..\Config'
ln -sf ../Config/fluidics.txt '..\Config\fluidics.txt'
if [ -n "$DISPLAY" ]; then exec mono ../bin/Debug/net48/AVMP.exe; else exec xvfb-run -a mono ../bin/Debug/net48/AVMP.exe; fi
