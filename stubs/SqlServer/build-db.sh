#!/bin/bash
# Stand-in for SQL Server: builds a fresh PostgreSQL database $SQL_DB on 127.0.0.1:$PG_PORT from AlriLinDB/sql/*.sql,
# the files in name order.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
pgport="${PG_PORT:-5432}"; db="${SQL_DB:-WSPublicDBGroup}"
bin="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
export PGOPTIONS="-c client_min_messages=warning"
psql=("$bin/psql" -h 127.0.0.1 -p "$pgport" -U postgres -q -v ON_ERROR_STOP=1)
"${psql[@]}" -d postgres -c "DROP DATABASE IF EXISTS \"$db\" WITH (FORCE)" -c "CREATE DATABASE \"$db\"" >/dev/null
for f in $(ls "$here"/../../AlriLinDB/sql/*.sql 2>/dev/null | LC_ALL=C sort); do
  "${psql[@]}" -d "$db" -f "$f" >/dev/null
done
