#!/usr/bin/env bash
# Starts Hotei30 under Mono: builds first if needed, and runs under Xvfb where there is no display.
set -euo pipefail
cd "$(dirname "$0")"
exe=Hand.Fendevio.Hotei30/bin/Debug/net48/Hotei30.exe
if [ ! -f "$exe" ] || [ -n "$(find Hand.Fendevio.Hotei30 Hand.Fendevio.Lambda stubs -newer "$exe" \( -name '*.cs' -o -name '*.csproj' -o -name '*.xsd' -o -name '*.xml' -o -name '*.resx' \) -print -quit)" ]; then
  dotnet build Hotei30.sln
fi
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/fonts.conf"
# the help viewer stand-in (for Adobe Reader) registers itself where ShowHelp looks for the viewer
mono stubs/HelpViewer/bin/Debug/net48/AcroRd32.exe /register || true
# the CUPS PDF printer stands in for the office printer (README, "Printing"): started when installed
if [ -x /usr/sbin/cupsd ] && [ -e /usr/lib/cups/backend/cups-pdf ]; then
  lpstat -r 2>/dev/null | grep -q "is running" || /usr/sbin/cupsd || true
  for _ in $(seq 50); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.1; done
  lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF; } || true
fi
cd "$(dirname "$exe")"
if [ -z "${DISPLAY:-}" ]; then
  exec xvfb-run -a mono Hotei30.exe "$@"
fi
exec mono Hotei30.exe "$@"
