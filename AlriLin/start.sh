#!/bin/bash
# Starts the web app: builds it (AlriLin.dll and what it needs into src/bin), builds a fresh database and starts
# PostgreSQL with the SQL Server stand-in (stubs/SqlServer/start.sh), then serves the site root src/ through
# nginx + fastcgi-mono-server4 on 127.0.0.1 and prints the URL.   `AlriLin/start.sh stop` stops all of it.
# Settings (environment): WEB_PORT (8080) the site, FCGI_PORT (9080) nginx -> mono, SQL_PORT (1433) the stand-in,
# PG_PORT (5432) PostgreSQL, VF_PORT (8020) WSServer's verification host, WEB_RUN_DIR (/tmp/alrilin-web) logs and PIDs.
# SQL_PORT and VF_PORT are written into src/Web.config while it runs; stop puts the file back.
# Mail: the code sends through "smtp." + the sender's domain; MAIL_DOMAIN (mail.example) gets a hosts entry for
# this machine, where a local SMTP server on port 25 writes what it receives to $run/mail.log (use a sender address of
# that domain in 邮件参数).
set -e
here="$(cd "$(dirname "$0")" && pwd)"
run="${WEB_RUN_DIR:-/tmp/alrilin-web}"
export SQL_RUN_DIR="$run/sql" SQL_PORT="${SQL_PORT:-1433}" PG_PORT="${PG_PORT:-5432}"
port="${WEB_PORT:-8080}"; fport="${FCGI_PORT:-9080}"; vfport="${VF_PORT:-8020}"

if [ "$1" = stop ]; then
  for name in nginx fcgi mail; do
    [ -f "$run/$name.pid" ] || continue
    pid=$(cat "$run/$name.pid"); kill "$pid" 2>/dev/null || true
    for i in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
    rm -f "$run/$name.pid"
  done
  "$here/../stubs/SqlServer/stop.sh"
  [ -f "$run/Web.config.orig" ] && mv "$run/Web.config.orig" "$here/src/Web.config"
  echo "stopped"; exit 0
fi

mkdir -p "$run/tmp"
dotnet build -v q "$here/AlriLin.csproj" >"$run/build.log" || { cat "$run/build.log"; exit 1; }
[ -f "$run/Web.config.orig" ] || cp "$here/src/Web.config" "$run/Web.config.orig"
sed -i -e "s/127\.0\.0\.1,[0-9]*;/127.0.0.1,$SQL_PORT;/g" -e "s|http://127\.0\.0\.1:[0-9]*/verification|http://127.0.0.1:$vfport/verification|" "$here/src/Web.config"
SQL_FRESH=1 "$here/../stubs/SqlServer/start.sh"
grep -q " smtp.${MAIL_DOMAIN:-mail.example}$" /etc/hosts || echo "127.0.0.1 smtp.${MAIL_DOMAIN:-mail.example}" >>/etc/hosts
if ! (exec 3<>/dev/tcp/127.0.0.1/25) 2>/dev/null; then
  /usr/bin/python3 -u -W ignore -m smtpd -n -c DebuggingServer 127.0.0.1:25 >"$run/mail.log" 2>&1 &
  echo $! >"$run/mail.pid"
fi

cat >"$run/nginx.conf" <<CONF
daemon off; worker_processes 1; pid $run/nginx.pidfile; error_log $run/nginx-error.log;
events { worker_connections 256; }
http {
  include /etc/nginx/mime.types; access_log $run/nginx-access.log; charset utf-8; client_max_body_size 50m;
  client_body_temp_path $run/tmp/body; fastcgi_temp_path $run/tmp/fcgi; proxy_temp_path $run/tmp/proxy; uwsgi_temp_path $run/tmp/uwsgi; scgi_temp_path $run/tmp/scgi;
  server {
    listen 127.0.0.1:$port; root $here/src;
    location / {
      fastcgi_pass 127.0.0.1:$fport; include /etc/nginx/fastcgi_params; fastcgi_index Default.aspx;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_param PATH_INFO "";
    }
  }
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 --applications=/:"$here/src" --socket=tcp:127.0.0.1:$fport >"$run/fcgi.log" 2>&1 &
echo $! >"$run/fcgi.pid"
nginx -c "$run/nginx.conf" >"$run/nginx.log" 2>&1 &
echo $! >"$run/nginx.pid"
for i in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w '%{http_code}' -m 60 "http://127.0.0.1:$port/Default.aspx" || true)
  case "$code" in 2*|3*|4*|500) break;; esac
  sleep 1
done
echo "The web app is served at http://127.0.0.1:$port/Default.aspx   (stop: $0 stop)"
