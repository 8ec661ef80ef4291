#!/usr/bin/env bash
# Serves a copy of the site through start.sh and drives its pages as a browser does.
set -uo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
tmp=$(mktemp -d)
dotnet build "$root/src/renvanex/renvanex.csproj" -nologo -v q >&2 && cp -r "$root/src/renvanex" $tmp/site || exit 1
rm -f $tmp/site/App_Data/urunler.db
port=$((20000 + RANDOM % 20000))
while (: </dev/tcp/127.0.0.1/$port || : </dev/tcp/127.0.0.1/$((port + 1))) 2>/dev/null; do port=$((port + 2)); done
"$root/start.sh" $port $tmp/site > $tmp/log 2>&1 &
trap "kill $!; wait; rm -rf $tmp" EXIT
base=http://127.0.0.1:$port
for _ in $(seq 60); do curl -sfo /dev/null $base/ && break; sleep 1; done

passed=0 failed=0
# check NAME PATTERN [TEST]: the count of lines with PATTERN passes TEST
check() {
  if [ $(grep -c "$2" <<<"$page") ${3--gt 0} ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1: $2"; fi
}
get() { page=$(curl -sL -b $tmp/jar -c $tmp/jar $base$1); }

get /
check form 'type="text"' "= 5"
check form 'type="submit"' "= 4"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
