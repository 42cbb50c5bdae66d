#!/bin/bash
# Builds the site, starts MariaDB, the Mono FastCGI server and nginx, all on 127.0.0.1.
set -e
cd "$(dirname "$0")"
root=$PWD
dotnet build redeem.csproj -nologo -v q -clp:ErrorsOnly
service mariadb start
mysql -e "create database if not exists pos character set utf8mb4;
  create user if not exists pos@localhost identified by 'pos'; grant all on pos.* to pos@localhost;"
mysql pos < schema.sql
pkill -f fastcgi-mono-server4 || true
nginx -s stop 2>/dev/null || true
setsid fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:9000 > /tmp/redeem-fastcgi.log 2>&1 < /dev/null &
cat > /tmp/redeem-nginx.conf <<CONF
error_log /tmp/redeem-nginx.log;
events {}
http {
  server {
    listen 127.0.0.1:8080;
    root $root;
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
nginx -c /tmp/redeem-nginx.conf
url=http://127.0.0.1:8080/src/redeemedit.aspx
for i in $(seq 60); do curl -sfo /dev/null "$url" && break; sleep 1; done
echo "Open $url"
