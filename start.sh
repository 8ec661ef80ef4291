#!/usr/bin/env bash
# Builds and serves the site on 127.0.0.1: ./start.sh [port] [site folder]
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
port=${1:-8080}
site=$(cd "${2:-$root/src/renvanex}" && pwd)
dotnet build "$root/src/renvanex/renvanex.csproj" -nologo -v q >&2
db=$site/App_Data/urunler
[ -f $db.db ] || sqlite3 $db.db < $db.sql
run=$(mktemp -d)
cat > $run/nginx.conf <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
  server {
    listen 127.0.0.1:$port;
    charset utf-8;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:$((port + 1));
    }
  }
}
CONF
fastcgi-mono-server4 /applications=/:$site/ /socket=tcp:127.0.0.1:$((port + 1)) &
mono=$!
nginx -c $run/nginx.conf &
trap "kill $mono $!; rm -rf $run" EXIT
trap 'exit 0' INT TERM
echo "http://127.0.0.1:$port/"
wait
