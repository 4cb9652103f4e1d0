#!/usr/bin/env bash
# Builds and starts the site on a fresh copy of the seed database, runs the tests against it and
# stops the site; a database already in src/App_Data is kept aside and put back afterwards.
set -e
cd "$(dirname "$0")/.."
host/stop.sh
db=src/App_Data/Portfolio.db
[ -f $db ] && mv $db $db.keep
trap 'host/stop.sh; rm -f $db; [ -f $db.keep ] && mv $db.keep $db; true' EXIT
host/start.sh
dotnet test tests/Portfolio.Tests -nologo
