#!/bin/sh
# Setup for the explorer stand-in: registers it where Windows registers Adobe Reader
# (HKCU\Software\Microsoft\Windows\CurrentVersion\App Paths\AcroRd32.exe), in Mono's registry
# files for the current user (~/.mono/registry), so a check for an installed PDF reader finds one.
# Usage: sh stubs/explorer/register-adobe.sh
cheie="$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/app paths/acrord32.exe"
mkdir -p "$cheie"
printf '<values>\n<value name=""\ntype="string">%s</value>\n</values>\n' \
  "$(cd "$(dirname "$0")" && pwd)/explorer.exe" > "$cheie/values.xml"
