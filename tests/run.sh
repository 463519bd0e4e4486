#!/usr/bin/env bash
# Serves the site with start.sh on a fresh database and drives it with curl through the tests/test_*.sh files.
set -u
cd "$(dirname "$0")/.."
export PORT=8091 FCGI_PORT=9091
db=src/App_Data/CurryShoes.db base=http://127.0.0.1:8091 tmp=$(mktemp -d)
[ -f $db ] && mv $db $tmp/kept.db
./start.sh > $tmp/start.log 2>&1 &
server=$!
trap 'kill $server; wait $server; rm -f $db; [ -f $tmp/kept.db ] && mv $tmp/kept.db $db; rm -rf $tmp' EXIT
for i in $(seq 120); do curl -sf -o /dev/null -m 60 $base/ && break; sleep 1; done

passed=0 failed=0
check() { # name, then a command that succeeds when the test passes
    local name=$1; shift
    if "$@"; then passed=$((passed + 1)); echo "ok   $name"; else failed=$((failed + 1)); echo "FAIL $name"; fi
}
get() { curl -s -b $tmp/jar -c $tmp/jar "$base$1"; }
fetch() { # url, then name=value pairs to post; prints the status and where it redirects, keeps the page in $tmp/page
    local url=$1 a=(); shift; for kv; do a+=(--data-urlencode "$kv"); done
    curl -s -b $tmp/jar -c $tmp/jar -o $tmp/page -w '%{http_code} %{redirect_url}' "$base$url" "${a[@]}"; }
token() { get "$1" | sed -n 's/.*name="__RequestVerificationToken" type="hidden" value="\([^"]*\)".*/\1/p'; }
form() { local url=$1; shift; fetch "$url" "__RequestVerificationToken=$(token "$url")" "$@"; }
has() { grep -qF -- "$2" <<< "$1"; }
sql() { sqlite3 $db "$1"; }

for t in tests/test_*.sh; do . $t; done
[ $failed -gt 0 ] && tail -n 40 $tmp/start.log .run/$PORT/fastcgi.log
echo "$passed passed, $failed failed"
[ $failed -eq 0 ]
