#!/usr/bin/env bash
# Builds everything, starts the database and the site, runs every test project and prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build Backend.slnx -nologo -v q 2>&1 | grep -E "error|Build succeeded" | sort -u
[ "${PIPESTATUS[0]}" -eq 0 ] || { echo "0 passed, 1 failed"; exit 1; }
bash start.sh || { echo "0 passed, 1 failed"; exit 1; }
passed=0; failed=0
for proj in tests/*/*.csproj; do
    out=$(dotnet test "$proj" --no-build -nologo 2>&1); echo "$out" | tail -n 15
    line=$(echo "$out" | grep -Eo "Failed: +[0-9]+, Passed: +[0-9]+" | tail -n 1)
    f=$(echo "$line" | grep -Eo "Failed: +[0-9]+" | grep -Eo "[0-9]+"); p=$(echo "$line" | grep -Eo "Passed: +[0-9]+" | grep -Eo "[0-9]+")
    [ -n "$line" ] || { f=1; p=0; echo "no test result from $proj"; }
    passed=$((passed + p)); failed=$((failed + f))
done
bash start.sh stop >/dev/null 2>&1
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
