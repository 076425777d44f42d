#!/usr/bin/env bash
# Builds the program and the tests, then runs the tests under Mono (with a virtual display for the forms).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Tests.csproj -nologo -v q
# The program opens the stand-in's pty only with this library preloaded (see stubs/ptyfix).
ptyfix="$PWD/../stubs/ptyfix/ptyfix.so"
[ -f "$ptyfix" ] || gcc -shared -fPIC -o "$ptyfix" ../stubs/ptyfix/ptyfix.c -ldl
cd bin/Debug/net48
set +e
LD_PRELOAD="$ptyfix" MONO_IOMAP=all xvfb-run -a mono xunit.console.exe Tests.dll -noappdomain -xml results.xml
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("results.xml").getroot().find("assembly")
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
