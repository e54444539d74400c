#!/bin/bash
# Builds waitForFile, then runs it as a user would and checks what it prints.
dotnet build -v q -o bin/test || exit 1
w=bin/test/waitForFile d=$(mktemp -d) p=0 f=0
trap 'rm -rf "$d"' EXIT
check() { if [ $? = 0 ]; then p=$((p + 1)); else f=$((f + 1)); echo "FAIL: $1"; fi; }

o=$(timeout 5 $w) && [[ $o == "Usage: waitForFile <file> [<check_every_ms>]"* ]]
check "no arguments prints the usage and exits at once"

timeout 10 $w "$d/new" 100 >"$d/out" & sleep 2
kill -0 $! && grep -qF "Waiting for $d/new... " "$d/out" && ! grep -q found "$d/out" &&
    touch "$d/new" && wait $! && grep -q ": found\.$" "$d/out"
check "waits for a file that does not exist yet, then finds it"

touch "$d/old"
o=$(timeout 5 $w "$d/old") && [[ $o == *": found." ]]
check "finds an existing file at the default interval"

echo "$p passed, $f failed"
[ $f = 0 ]
