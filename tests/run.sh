#!/usr/bin/env bash
# Builds the whole solution and runs every test assembly (tests/*/bin/Debug/*.Tests.dll) under Mono and Xvfb.
# Ends with the line "N passed, N failed, N skipped"; exits non-zero when a test fails or the build breaks.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build UVTransmittanceMeter.slnx -nologo -v q -clp:ErrorsOnly
home=$(mktemp -d)   # the app keeps its settings and downloads under HOME: the tests get their own
runenv=(env "HOME=$home")
if [ -f stubs/Instrument/ptyfix.c ]; then
  mkdir -p stubs/Instrument/bin
  gcc -shared -fPIC -o stubs/Instrument/bin/libptyfix.so stubs/Instrument/ptyfix.c -ldl
  runenv+=("LD_PRELOAD=$PWD/stubs/Instrument/bin/libptyfix.so")
fi
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48"
# Each test assembly runs in its own process, without a second AppDomain (Mono can deadlock unloading one whose
# timers are busy): the runner is copied beside the assembly, with the assembly's config (binding redirects).
for dll in tests/*/bin/Debug/*.Tests.dll; do
  dir=$(dirname "$dll")
  cp "$runner"/xunit.console.exe "$runner"/xunit.runner.*.dll "$dir"/
  cp "${dll}.config" "$dir"/xunit.console.exe.config 2>/dev/null || cp "$runner"/xunit.console.exe.config "$dir"/
done
log=$(mktemp)
status=0
xvfb-run -a -s "-screen 0 1600x1000x24" "${runenv[@]}" bash -c 'status=0
  for dll in tests/*/bin/Debug/*.Tests.dll; do
    timeout 900 mono "$(dirname "$dll")"/xunit.console.exe "$dll" -noappdomain -noshadow -parallel none || status=1
  done
  exit $status' 2>&1 | tee "$log" || status=$?
awk '/Total: +[0-9]+, Errors: +[0-9]+, Failed: +[0-9]+, Skipped: +[0-9]+/ && !/GRAND TOTAL/ {
       gsub(/,/, ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Errors:") e += $(i+1); if ($i == "Failed:") f += $(i+1); if ($i == "Skipped:") s += $(i+1) } }
     END { printf "%d passed, %d failed, %d skipped\n", t - e - f - s, f + e, s }' "$log"
rm -rf "$log" "$home"
exit "$status"
