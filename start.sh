#!/bin/bash
# Builds the screen, makes the database if it is missing, and serves UID02135A.aspx on 127.0.0.1:$PORT
# (default 8080) through mono-fastcgi-server4 behind nginx, in the foreground. Ctrl-C stops both.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
dotnet build src/Ixlelin.csproj -c Release -nologo -v q
mkdir -p web/App_Data
[ -f web/App_Data/ixlelin.db ] || sqlite3 web/App_Data/ixlelin.db < db/schema.sql
run=$(mktemp -d)
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log stderr;
events { worker_connections 64; }
http {
	access_log off;
	client_body_temp_path $run/body;
	fastcgi_temp_path $run/fastcgi;
	proxy_temp_path $run/proxy;
	uwsgi_temp_path $run/uwsgi;
	scgi_temp_path $run/scgi;
	server {
		listen 127.0.0.1:$PORT;
		root $PWD/web;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_param PATH_INFO "";
			fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
		}
	}
}
CONF
fastcgi-mono-server4 /applications=/:"$PWD/web" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
fastcgi=$!
trap 'kill $fastcgi 2>/dev/null; rm -rf "$run"' EXIT
echo "Open http://127.0.0.1:$PORT/UID02135A.aspx?ZZLiveBlock=DEMO"
nginx -c "$run/nginx.conf" -g 'daemon off;'
