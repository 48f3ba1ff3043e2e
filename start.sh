#!/usr/bin/env bash
# Starts the shop on this machine: builds it, makes the database from App_Data/IxlaTro.sql when
# there is none, then runs Debian's fastcgi-mono-server4 behind nginx, both on 127.0.0.1.
#   ./start.sh          start (a running copy is stopped first)
#   ./start.sh stop     stop what the last start left running
# Settings (environment): PORT (8080) for nginx, FCGI_PORT (9000) for the FastCGI server,
# SITE (src/) the web root, RUN (run/) where config, logs and pids go, NO_BUILD=1 to skip the build.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
SITE=${SITE:-$here/src}
RUN=${RUN:-$here/run}

stop() {
  for name in nginx fastcgi; do
    if [ -f "$RUN/$name.pid" ]; then
      pid=$(cat "$RUN/$name.pid")
      kill "$pid" 2>/dev/null || true
      for _ in $(seq 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
      kill -9 "$pid" 2>/dev/null || true
      rm -f "$RUN/$name.pid"
    fi
  done
}

if [ "${1:-}" = stop ]; then stop; exit 0; fi

mkdir -p "$RUN"
stop
if [ "${NO_BUILD:-}" != 1 ]; then
  dotnet build "$here/src/DraleLio.csproj" -nologo -v q
fi
mkdir -p "$SITE/App_Data/mail"
if [ ! -f "$SITE/App_Data/IxlaTro.db" ]; then
  sqlite3 "$SITE/App_Data/IxlaTro.db" < "$SITE/App_Data/IxlaTro.sql"
fi

cat > "$RUN/nginx.conf" <<CONF
daemon on;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $RUN/nginx-access.log;
    client_body_temp_path $RUN/client_body;
    fastcgi_temp_path $RUN/fastcgi_temp;
    proxy_temp_path $RUN/proxy_temp;
    uwsgi_temp_path $RUN/uwsgi_temp;
    scgi_temp_path $RUN/scgi_temp;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
        }
    }
}
CONF

cd "$SITE"
nohup fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FCGI_PORT" \
  /logfile="$RUN/fastcgi.log" /printlog=false > "$RUN/fastcgi.out" 2>&1 < /dev/null &
echo $! > "$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf" -p "$RUN"
echo "The shop runs at http://127.0.0.1:$PORT/Default.aspx (admin: http://127.0.0.1:$PORT/Administrator); stop it with ./start.sh stop"
