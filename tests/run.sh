#!/usr/bin/env bash
# Builds the site, serves it with start.sh on a fresh database and drives it over HTTP with curl
# through the test files beside this one; prints "N passed, N failed" last and fails on a failure.
set -u
cd "$(dirname "$0")/.."
export PORT=${TEST_PORT:-8091} FCGI_PORT=${TEST_FCGI_PORT:-9091}
db=src/App_Data/CurryShoes.db base=http://127.0.0.1:$PORT tmp=$(mktemp -d)
[ -f $db ] && mv $db $tmp/kept.db
./start.sh > $tmp/start.log 2>&1 &
server=$!
stop() { kill $server; wait $server; rm -f $db; [ -f $tmp/kept.db ] && mv $tmp/kept.db $db; rm -rf $tmp; }
trap stop EXIT
for i in $(seq 120); do curl -sf -o /dev/null -m 60 $base/ && break; sleep 1; done

passed=0 failed=0
check() { # name, then a command that succeeds when the test passes
    local name=$1; shift
    if "$@"; then passed=$((passed + 1)); echo "ok   $name"; else failed=$((failed + 1)); echo "FAIL $name"; fi
}
get() { curl -s -b $tmp/jar -c $tmp/jar "$base$1"; }
post() { local url=$1; shift; curl -s -b $tmp/jar -c $tmp/jar -o /dev/null -w '%{http_code} %{redirect_url}' "$base$url" "${@/#/--data-urlencode=}"; }
status() { curl -s -o /dev/null -w '%{http_code}' -b $tmp/jar -c $tmp/jar "$base$1"; }
has() { grep -q -- "$2" <<< "$1"; }
token() { get "$1" | sed -n 's/.*name="__RequestVerificationToken" type="hidden" value="\([^"]*\)".*/\1/p' | head -1; }
sql() { sqlite3 $db "$1"; }

for t in tests/test_*.sh; do . $t; done
[ $failed -gt 0 ] && tail -n 40 $tmp/start.log .run/$PORT/fastcgi.log
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
