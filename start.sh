#!/usr/bin/env bash
# Starts the admin site: MariaDB (scripts/db-setup.sh), fastcgi-mono-server4 on the built SeldaLio.T1.MVCWEB site and nginx on
# 127.0.0.1:PORT (PORT from start.conf). Runs in the background; `bash start.sh stop` stops it.
set -u
ROOT="$(cd "$(dirname "$0")" && pwd)"
SITE="$ROOT/SeldaLio.T1.MVCWEB"
. "$ROOT/start.conf"
FCGI_PORT=$((PORT + 1000))
RUN="${TMPDIR:-/tmp}/t1-site-$PORT"

stop() {
    for name in nginx fastcgi; do
        if [ -f "$RUN/$name.pid" ]; then
            pid=$(cat "$RUN/$name.pid")
            kill "$pid" 2>/dev/null && echo "stopped $name ($pid)"
            rm -f "$RUN/$name.pid"
        fi
    done
}

if [ "${1:-}" = "stop" ]; then
    stop
    exit 0
fi
stop >/dev/null
mkdir -p "$RUN"

bash "$ROOT/scripts/db-setup.sh" || { echo "database setup failed" >&2; exit 1; }

if [ ! -f "$SITE/bin/SeldaLio.T1.MVCWEB.dll" ]; then
    dotnet build "$SITE/SeldaLio.T1.MVCWEB.csproj" -nologo -v q -clp:ErrorsOnly || { echo "build failed" >&2; exit 1; }
fi

export MONO_IOMAP=all
nohup fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI_PORT \
    >"$RUN/fastcgi.log" 2>&1 </dev/null &
echo $! >"$RUN/fastcgi.pid"

cat >"$RUN/nginx.conf" <<EOF
user $(id -un);
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
    include /etc/nginx/mime.types;
    access_log $RUN/nginx-access.log;
    client_body_temp_path $RUN/client_body;
    fastcgi_temp_path $RUN/fastcgi_temp;
    proxy_temp_path $RUN/proxy_temp;
    uwsgi_temp_path $RUN/uwsgi_temp;
    scgi_temp_path $RUN/scgi_temp;
    client_max_body_size 10m;
    server {
        listen 127.0.0.1:$PORT;
        root $SITE;
        location / {
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_read_timeout 300;
        }
    }
}
EOF
nginx -c "$RUN/nginx.conf" -p "$RUN" 2>>"$RUN/nginx-error.log" || { echo "nginx failed, see $RUN/nginx-error.log" >&2; stop; exit 1; }

# The first request starts the application and compiles the views.
URL="http://127.0.0.1:$PORT/Index/Index"
for i in $(seq 1 180); do
    code=$(curl -s -o /dev/null -w "%{http_code}" -H "Accept-Language: zh-CN" "$URL")
    if [ "$code" = "200" ]; then
        echo "site started: $URL  (stop: bash start.sh stop; logs: $RUN)"
        exit 0
    fi
    sleep 1
done
echo "site did not answer at $URL (last status $code), see $RUN/fastcgi.log" >&2
exit 1
