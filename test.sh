#!/usr/bin/env bash
# Builds every part that has joined and runs every test under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
# one solution of every joined project, so that NuGet restores the whole graph once
mkdir -p out
dotnet new sln -n all -o out --format sln --force >/dev/null
dotnet sln out/all.sln add $(ls */*.csproj stubs/*/*.csproj tests/*/*.csproj) >/dev/null
dotnet build out/all.sln -nologo -clp:ErrorsOnly -m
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
