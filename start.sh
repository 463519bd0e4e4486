#!/usr/bin/env bash
# Builds the site, creates its database if missing and serves it on http://127.0.0.1:${PORT:-8080}/
# (nginx in front of fastcgi-mono-server4 on 127.0.0.1:${FCGI_PORT:-9000}) until it is stopped.
set -eu
cd "$(dirname "$0")"
PORT=${PORT:-8080} FCGI_PORT=${FCGI_PORT:-9000}; run=$PWD/.run/$PORT
dotnet build src -nologo -v q
[ -f src/App_Data/CurryShoes.db ] || sqlite3 src/App_Data/CurryShoes.db < src/App_Data/CurryShoes.sql
mkdir -p "$run"
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
    access_log off;
    client_body_temp_path $run; fastcgi_temp_path $run; proxy_temp_path $run;
    server {
        listen 127.0.0.1:$PORT;
        root $PWD/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
        }
    }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null' EXIT
TMPDIR=$run LD_LIBRARY_PATH=$PWD/src/bin fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:"$FCGI_PORT" > "$run/fastcgi.log" 2>&1 &
nginx -c "$run/nginx.conf" -e "$run/nginx.log" &
echo "serving http://127.0.0.1:$PORT/"
wait
