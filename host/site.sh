#!/bin/bash
# Starts the site: the SQL Server stand-in (database file $DB, run/game.db when unset),
# fastcgi-mono-server4 serving Web, and nginx on 127.0.0.1:8080. "site.sh stop" stops them.
set -e
cd "$(dirname "$0")/.."
mkdir -p run
stop() { for p in run/*.pid; do [ -f "$p" ] && { kill "$(cat "$p")" 2>/dev/null || true; rm -f "$p"; }; done; true; }
if [ "$1" = stop ]; then stop; exit 0; fi
stop
dotnet build All.slnx -v q -nologo > run/build.log || { cat run/build.log; exit 1; }
# ConvertBig5ToUTF8 expects the Big5 code page of the host the page was made for as Encoding.Default.
locale -a | grep -qi '^zh_TW.big5$' || localedef -i zh_TW -f BIG5 zh_TW.BIG5
dotnet stubs/SqlServerStandIn/bin/Debug/net10.0/SqlServerStandIn.dll 1433 "${DB:-run/game.db}" > run/standin.log 2>&1 &
echo $! > run/standin.pid
LANG=zh_TW.BIG5 fastcgi-mono-server4 --applications=/:"$PWD/Web" --socket=tcp:127.0.0.1:9000 > run/fastcgi.log 2>&1 &
echo $! > run/fastcgi.pid
nginx -p "$PWD/" -c host/nginx.conf
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/Default.aspx && break; sleep 1; done
echo "http://127.0.0.1:8080/Default.aspx"
