#!/bin/bash
# Builds everything and runs all the tests: starts the site (host/site.sh) on a new stand-in
# database, runs the xunit tests under mono, then stops the site. Exits non-zero when a test fails.
cd "$(dirname "$0")"
mkdir -p run
rm -f run/test.db
DB=run/test.db ./host/site.sh || exit 1
RUNNER="$(dotnet nuget locals global-packages -l | sed 's/^[^:]*: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
mono "$RUNNER" tests/bin/Debug/net48/Tests.dll | tee run/xunit.log
status=${PIPESTATUS[0]}
./host/site.sh stop
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\).*/\1 \2 \3/p' run/xunit.log | { read total errors failed; echo "$((total - errors - failed)) passed, $((errors + failed)) failed"; }
exit $status
