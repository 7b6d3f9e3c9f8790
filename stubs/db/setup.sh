#!/bin/bash
# Stands in for the SQL Server: makes the local PostgreSQL serve login sa and database SQLDJ003.
# Usage: bash stubs/db/setup.sh [--reset]
set -e
cd "$(dirname "$0")/../.."
psql_pg() { runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -X "$@"; }
service postgresql start >/dev/null
for i in $(seq 60); do
  pg_isready -q -h 127.0.0.1 -p 5432 && break
  sleep 1
done
pg_isready -h 127.0.0.1 -p 5432
if [ -z "$(psql_pg -tAc "select 1 from pg_roles where rolname='sa'")" ]; then
  psql_pg -c "create role sa login password '<password>'"
fi
if [ "$1" = "--reset" ]; then
  psql_pg -c 'drop database if exists "SQLDJ003" with (force)'
fi
if [ -z "$(psql_pg -tAc "select 1 from pg_database where datname='SQLDJ003'")" ]; then
  psql_pg -c "create database \"SQLDJ003\" owner sa encoding 'UTF8' template template0"
  { echo 'set role sa;'; echo 'create domain datetime as timestamp;'; cat db/schema.sql db/data.sql; } |
    psql_pg -1 -d SQLDJ003
fi
