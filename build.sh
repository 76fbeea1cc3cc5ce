#!/usr/bin/env bash
# Builds everything and runs the tests under Mono (xunit.runner.console 2.9.3, inside xvfb-run).
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build tests/Tests.csproj -c Release -nologo -v q || exit 1
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
OUT=tests/bin/Release/net48
timeout 1800 xvfb-run -a mono "$RUNNER" "$OUT/Tests.dll" -noshadow -parallel none -xml "$OUT/results.xml" 2>&1 | tee "$OUT/results.txt"
rc=${PIPESTATUS[0]}
python3 - "$OUT/results.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    r = ET.parse(sys.argv[1]).getroot()
    a = [x for x in r.iter('assembly')]
    p = sum(int(x.get('passed', 0)) for x in a); f = sum(int(x.get('failed', 0)) + int(x.get('errors', 0)) for x in a)
    s = sum(int(x.get('skipped', 0)) for x in a)
except Exception:
    p, f, s = 0, 1, 0
print(f"{p} passed, {f} failed, {s} skipped")
PY
exit $rc
