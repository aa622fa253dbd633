#!/bin/bash
# Stops what start.sh started.
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$ROOT/run
[ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null
[ -f "$RUN/fcgi.pid" ] && pkill -P "$(cat "$RUN/fcgi.pid")" 2>/dev/null; [ -f "$RUN/fcgi.pid" ] && kill "$(cat "$RUN/fcgi.pid")" 2>/dev/null; rm -f "$RUN/fcgi.pid"
pkill -f "fastcgi-mono-server4.exe /applications=/:. /socket=tcp:127.0.0.1:${FCGI_PORT:-59000}" 2>/dev/null
[ -f "$RUN/redis.pid" ] && kill "$(cat "$RUN/redis.pid")" 2>/dev/null
[ -d "$RUN/pg" ] && runuser -u postgres -- /usr/lib/postgresql/15/bin/pg_ctl -D "$RUN/pg" -m fast stop >/dev/null 2>&1
exit 0
