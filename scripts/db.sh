#!/bin/bash
# Prepares the program's PostgreSQL database: a cluster of its own (DORNENIA_PGDATA, default
# /tmp/dornenia-pg) on 127.0.0.1:54329, the role and database "dornenia", filled from
# src/dornenia.sql. Safe to run again.
set -e
cd "$(dirname "$0")/.."
PGDATA="${DORNENIA_PGDATA:-/tmp/dornenia-pg}"
PORT=54329
PGBIN="/usr/lib/postgresql/$(ls /usr/lib/postgresql | sort -V | tail -1)/bin"
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }

if [ ! -f "$PGDATA/PG_VERSION" ]; then
    mkdir -p "$PGDATA"
    [ "$(id -u)" = 0 ] && chown postgres "$PGDATA"
    as_pg "$PGBIN/initdb" -D "$PGDATA" -U postgres --auth=trust >/dev/null
fi
if ! as_pg "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null; then
    as_pg "$PGBIN/pg_ctl" -D "$PGDATA" -w -l "$PGDATA/server.log" \
        -o "-p $PORT -k $PGDATA -c listen_addresses=127.0.0.1" start >/dev/null
fi
PSQL="psql -h 127.0.0.1 -p $PORT -U postgres -v ON_ERROR_STOP=1 -q"
$PSQL -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'dornenia'" | grep -q 1 || $PSQL -c "CREATE ROLE dornenia LOGIN"
$PSQL -tAc "SELECT 1 FROM pg_database WHERE datname = 'dornenia'" | grep -q 1 || $PSQL -c "CREATE DATABASE dornenia OWNER dornenia"
PGOPTIONS=--client-min-messages=warning psql -h 127.0.0.1 -p $PORT -U dornenia -d dornenia -v ON_ERROR_STOP=1 -q -f src/dornenia.sql
