#!/bin/bash
# Builds the site if needed, starts PostgreSQL (throw-away cluster with the schema of Data/Schema),
# Redis, fastcgi-mono-server4 and nginx on 127.0.0.1, and prints the base URL.
# Ports: PostgreSQL and Redis from Web.config (ConnectionString, RedisIP); WEB_PORT and FCGI_PORT from the environment.
set -e
ROOT=$(cd "$(dirname "$0")/.." && pwd)
RUN=$ROOT/run
WEB_PORT=${WEB_PORT:-58080}
FCGI_PORT=${FCGI_PORT:-59000}
PG_PORT=$(grep -o 'Port=[0-9]*' "$ROOT/Interface/Web.config" | head -1 | cut -d= -f2)
REDIS_PORT=$(grep -o '"RedisIP" value="[^"]*"' "$ROOT/Interface/Web.config" | grep -o ':[0-9]*' | tr -d :)
mkdir -p "$RUN"

if [ ! -f "$ROOT/Interface/bin/Interface.dll" ] || [ -n "$(find "$ROOT/Data" "$ROOT/Interface/src" "$ROOT/stubs" -newer "$ROOT/Interface/bin/Interface.dll" -type f \( -name '*.cs' -o -name '*.xml' -o -name '*.csproj' \) | head -1)" ]; then
  dotnet build "$ROOT/Interface/Interface.csproj" -nologo -v q >"$RUN/build.log" 2>&1 || { tail -30 "$RUN/build.log"; exit 1; }
fi

# PostgreSQL
PGBIN=/usr/lib/postgresql/15/bin
if ! runuser -u postgres -- "$PGBIN/pg_ctl" -D "$RUN/pg" status >/dev/null 2>&1; then
  rm -rf "$RUN/pg"; mkdir -p "$RUN/pg"; chown postgres "$RUN" "$RUN/pg"
  runuser -u postgres -- "$PGBIN/initdb" -D "$RUN/pg" -U postgres -A trust -E UTF8 >"$RUN/initdb.log"
  runuser -u postgres -- "$PGBIN/pg_ctl" -D "$RUN/pg" -l "$RUN/pg.log" -o "-p $PG_PORT -k /tmp -c listen_addresses=127.0.0.1" -w start >/dev/null
  psql -h 127.0.0.1 -p "$PG_PORT" -U postgres -qc "CREATE DATABASE lis"
  cat $(ls "$ROOT"/Data/Schema/*.sql | grep -v '\.data\.sql$') $(ls "$ROOT"/Data/Schema/*.data.sql 2>/dev/null) | psql -h 127.0.0.1 -p "$PG_PORT" -U postgres -d lis -q -v ON_ERROR_STOP=1 >/dev/null
fi

# Redis
redis-cli -p "$REDIS_PORT" ping >/dev/null 2>&1 || redis-server --bind 127.0.0.1 --port "$REDIS_PORT" --daemonize yes --dir "$RUN" --pidfile "$RUN/redis.pid" --logfile "$RUN/redis.log" --save ""

# fastcgi-mono-server4 (working directory = site root, so the relative folders of Web.config land there)
if [ ! -f "$RUN/fcgi.pid" ] || ! kill -0 "$(cat "$RUN/fcgi.pid")" 2>/dev/null; then
  cd "$ROOT/Interface"
  nohup fastcgi-mono-server4 /applications=/:. /socket=tcp:127.0.0.1:$FCGI_PORT >"$RUN/fcgi.log" 2>&1 </dev/null &
  echo $! >"$RUN/fcgi.pid"
  cd "$ROOT"
fi

# nginx
cat >"$RUN/nginx.conf" <<CONF
daemon on;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
  access_log $RUN/nginx-access.log;
  client_max_body_size 100m;
  client_body_temp_path $RUN/nginx-body;
  fastcgi_temp_path $RUN/nginx-fcgi;
  proxy_temp_path $RUN/nginx-proxy;
  uwsgi_temp_path $RUN/nginx-uwsgi;
  scgi_temp_path $RUN/nginx-scgi;
  server {
    listen 127.0.0.1:$WEB_PORT;
    root $ROOT/Interface;
    location / {
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_read_timeout 300;
    }
  }
}
CONF
if [ -f "$RUN/nginx.pid" ] && kill -0 "$(cat "$RUN/nginx.pid")" 2>/dev/null; then nginx -c "$RUN/nginx.conf" -s reload; else nginx -c "$RUN/nginx.conf"; fi

# wait until the site answers (the first request starts the application)
for i in $(seq 1 120); do
  code=$(curl -s -m 30 -o /dev/null -w '%{http_code}' "http://127.0.0.1:$WEB_PORT/api/PathologyClinic/ClinicList?SynchStatus=0" || true)
  [ "$code" != "000" ] && [ "$code" != "502" ] && [ "$code" != "504" ] && break
  sleep 1
done
echo "http://127.0.0.1:$WEB_PORT/"
