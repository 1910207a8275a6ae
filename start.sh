#!/usr/bin/env bash
# Starts the program on http://127.0.0.1:$PORT (8080 unless set): builds it, creates
# src/App_Data/HMSYSTEM.db from the schema when it is missing, then runs
# fastcgi-mono-server4 behind nginx until stopped.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
dotnet build src -nologo -v q
[ -f src/App_Data/HMSYSTEM.db ] || sqlite3 src/App_Data/HMSYSTEM.db < src/App_Data/HMSYSTEM.sql
mkdir -p run
sed -e "s|@RUN@|$PWD/run|g; s|@ROOT@|$PWD/src|; s|@PORT@|$PORT|; s|@FASTCGI_PORT@|$FASTCGI_PORT|" nginx.conf > run/nginx.conf
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
trap 'kill $!' EXIT
nginx -c "$PWD/run/nginx.conf"
