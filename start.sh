#!/usr/bin/env bash
# Installs what is missing, builds, loads the schema and serves the site at http://localhost:8080/.
set -e
cd "$(dirname "$0")"
if ! which fastcgi-mono-server4 nginx mariadb mcs > /dev/null
then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mono-fastcgi-server4 nginx-light mariadb-server
fi
(cd src && npm install --no-audit --no-fund)
dotnet build src
service mariadb start
mariadb < src/App_Data/schema.sql
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 &
pids="$! $(cat /run/mysqld/mysqld.pid)"
nginx -c "$PWD/nginx.conf" -g "daemon off;" &
pids="$pids $!"
