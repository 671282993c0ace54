#!/usr/bin/env bash
# Builds the program and its tests, makes a private MariaDB for them on port 3307 (db/setup.sh,
# data in /tmp/camp-office-test-db), starts an X display when there is none, and runs the tests
# under Mono with xunit's console runner.
set -uo pipefail
cd "$(dirname "$0")/.."
[ -d node_modules/@fortawesome/fontawesome-free ] || npm ci --no-audit --no-fund || exit 1
dotnet build tests/RalviRen.Tests/RalviRen.Tests.csproj -nologo -v q || exit 1
bash db/setup.sh 3307 /tmp/camp-office-test-db || exit 1
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x800x24 >/dev/null 2>&1 & xvfb=$!
  export DISPLAY=:97; sleep 1
fi

cd tests/RalviRen.Tests/bin/Debug/net48
MONO_IOMAP=all mono xunit.console.exe RalviRen.Tests.dll "$@" | tee /tmp/camp-office-tests.log
rc=${PIPESTATUS[0]}

kill "$(cat /tmp/camp-office-test-db/mysqld.pid)" 2>/dev/null
[ -n "${xvfb:-}" ] && kill "$xvfb" 2>/dev/null
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/camp-office-tests.log | tail -1)
if [ -n "$summary" ]; then
  set -- $(echo "$summary" | tr -dc '0-9 ')
  echo "$(( $1 - $2 - $3 - $4 )) passed, $(( $2 + $3 )) failed, $4 skipped"
fi
exit $rc
