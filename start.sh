#!/bin/bash
# Builds FilmsRUs Online, starts its database and serves it with fastcgi-mono-server4 behind nginx
# on http://127.0.0.1:8080/.
set -e
cd "$(dirname "$0")"
bash setup.sh
dotnet build FilmsRUsOnline
pkill -f fastcgi-mono-server4 && sleep 1 || true
nohup fastcgi-mono-server4 /applications=/:"$PWD/FilmsRUsOnline" /socket=tcp:127.0.0.1:9000 > /tmp/filmsrus-fastcgi.log 2>&1 &
curl -s -o /dev/null http://127.0.0.1:8080/ || nginx -c "$PWD/nginx.conf"
for i in $(seq 60); do curl -sf -o /dev/null http://127.0.0.1:8080/ && break; sleep 1; done
echo "FilmsRUs Online: http://127.0.0.1:8080/"
