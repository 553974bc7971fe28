#!/usr/bin/env bash
# Builds GammaControlv4 where needed and starts it under Mono with the stand-ins from stubs/.
set -e
cd "$(dirname "$0")"
dotnet build src -v q -nologo
# Mono keeps the registry in files, and there the Run key that Windows always has is missing.
mkdir -p ~/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/run
# The update server's stand-in, as the proxy of the program's web requests.
python3 stubs/updateserver.py 8765 &
trap "kill $!" EXIT
cd src/bin/Debug/net48
export http_proxy=http://127.0.0.1:8765
if [ -n "$DISPLAY" ]; then mono GammaControlv4.exe; else xvfb-run -a mono GammaControlv4.exe; fi
