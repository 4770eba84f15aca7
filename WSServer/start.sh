#!/bin/sh
# Builds and starts WSServer under Mono. Where no DISPLAY is set, the window opens on a virtual display (xvfb-run).
# The debug console is this terminal: what the program prints reaches it while the console is shown.
cd "$(dirname "$0")" || exit 1
dotnet build -v q -nologo WSServer.csproj >/dev/null || exit 1
cd bin/Debug/net48 || exit 1
export MONO_IOMAP=all
# the file dialogs start in the Windows desktop folder the code names; Mono falls back to ~/Desktop and needs it to exist
mkdir -p "$HOME/Desktop"
if [ -n "${DISPLAY:-}" ]; then
  exec mono WSServer.exe
else
  exec xvfb-run -a -s "-screen 0 1024x768x24" mono WSServer.exe
fi
