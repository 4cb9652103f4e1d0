#!/usr/bin/env bash
# Stops what host/start.sh started.
cd "$(dirname "$0")/.."
[ -f host/run/nginx.pid ] && nginx -p "$PWD/host/" -c nginx.conf -s stop
[ -f host/run/mono.pid ] && kill "$(cat host/run/mono.pid)" 2>/dev/null
rm -f host/run/mono.pid
exit 0
