#!/usr/bin/env bash
# Builds the site, creates src/App_Data/Portfolio.db from Portfolio.sql when it is missing and starts
# fastcgi-mono-server4 behind nginx on http://127.0.0.1:8080/ in the background (host/stop.sh stops it).
set -e
cd "$(dirname "$0")/.."
dotnet build src/Portfolio.csproj -nologo -v q
[ -f src/App_Data/Portfolio.db ] || sqlite3 src/App_Data/Portfolio.db < src/App_Data/Portfolio.sql
mkdir -p host/run
fastcgi-mono-server4 /applications=/:"$PWD/src/" /socket=tcp:127.0.0.1:9000 > host/run/mono.log 2>&1 &
echo $! > host/run/mono.pid
nginx -p "$PWD/host/" -c nginx.conf
for i in $(seq 60); do
    case "$(curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/)" in
        000|502) sleep 1 ;;
        *) break ;;
    esac
done
echo "The site answers on http://127.0.0.1:8080/"
