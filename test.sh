#!/usr/bin/env bash
# Builds every part that has joined and runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build build.proj -nologo -clp:ErrorsOnly -m
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
mapfile -t dlls < <(ls out/*.Tests/*.Tests.dll)
rc=0
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" "${dlls[@]}" -noshadow -parallel none -xml out/results.xml || rc=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
r = ET.parse("out/results.xml").getroot()
p = sum(int(a.get("passed", 0)) for a in r.iter("assembly"))
f = sum(int(a.get("failed", 0)) + int(a.get("errors", 0)) for a in r.iter("assembly"))
s = sum(int(a.get("skipped", 0)) for a in r.iter("assembly"))
print(f"{p} passed, {f} failed, {s} skipped")
PY
exit $rc
