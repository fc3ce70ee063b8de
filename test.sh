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
# one runner process a test assembly, so that a runner that hangs after its tests (seen under Mono when
# an app domain is unloaded) is ended and run once more instead of stalling the whole run
rm -rf out/results && mkdir -p out/results
# -noreset: the X server does not reset each time a runner, its last client, closes, so the next runner
# does not meet a server in mid-reset (seen once as "Could not open display")
xvfb-run -a -s "-screen 0 1280x1024x24 -noreset" bash -c '
  runner=$1; shift; rc=0
  for dll in "$@"; do
    xml=out/results/$(basename "$dll" .dll).xml
    for try in 1 2; do
      code=0; timeout 600 mono "$runner" "$dll" -noshadow -parallel none -xml "$xml" || code=$?
      [ $code -eq 124 ] || break
      echo "$dll: runner timed out (try $try)"
    done
    [ $code -eq 0 ] || rc=$code
  done
  exit $rc' _ "$runner" "${dlls[@]}" || rc=$?
python3 - "${dlls[@]}" <<'PY'
import os, sys, xml.etree.ElementTree as ET
p = f = s = 0
for dll in sys.argv[1:]:
    x = "out/results/" + os.path.basename(dll)[:-4] + ".xml"
    if not os.path.exists(x):
        print(dll + ": no results"); f += 1; continue
    for a in ET.parse(x).getroot().iter("assembly"):
        p += int(a.get("passed", 0)); f += int(a.get("failed", 0)) + int(a.get("errors", 0)); s += int(a.get("skipped", 0))
print(f"{p} passed, {f} failed, {s} skipped")
PY
exit $rc
