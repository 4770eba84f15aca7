#!/bin/bash
# Starts the stand-in for SQL Server: PostgreSQL (Debian's binaries, a data folder of its own, loopback only) and the
# TDS stand-in (SqlServer.exe under mono) in front of it. Settings come from the environment:
#   SQL_RUN_DIR  folder for the data folder, logs and PID files   (default /tmp/alrilin-sqlserver)
#   PG_PORT      PostgreSQL port on 127.0.0.1                      (default 5432)
#   SQL_PORT     the stand-in's port on 127.0.0.1                  (default 1433)
#   SQL_DB       database name                                     (default WSPublicDBGroup)
#   SQL_FRESH=1  build a fresh database from AlriLinDB/sql/*.sql (also done when the database does not exist)
#   SQL_EXE      the stand-in program (default: built from stubs/SqlServer/SqlServer.csproj)
# PIDs go to $SQL_RUN_DIR/postgres.pid and $SQL_RUN_DIR/sqlserver.pid; stop.sh ends them.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
run="${SQL_RUN_DIR:-/tmp/alrilin-sqlserver}"; pgport="${PG_PORT:-5432}"; port="${SQL_PORT:-1433}"; db="${SQL_DB:-WSPublicDBGroup}"
bin="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
mkdir -p "$run"; [ "$(id -u)" = 0 ] && chown postgres "$run"
if [ ! -f "$run/pgdata/PG_VERSION" ]; then
  as_pg "$bin/initdb" -D "$run/pgdata" -U postgres -A trust -E UTF8 --locale=C >"$run/initdb.log"
fi
if ! as_pg "$bin/pg_ctl" -D "$run/pgdata" status >/dev/null 2>&1; then
  as_pg "$bin/pg_ctl" -D "$run/pgdata" -l "$run/postgres.log" -w -o "-h 127.0.0.1 -p $pgport -k '$run'" start >/dev/null
fi
head -1 "$run/pgdata/postmaster.pid" >"$run/postgres.pid"
exists=$("$bin/psql" -h 127.0.0.1 -p "$pgport" -U postgres -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname='$db'")
if [ "${SQL_FRESH:-0}" = 1 ] || [ -z "$exists" ]; then
  PG_PORT="$pgport" SQL_DB="$db" "$here/build-db.sh"
fi
exe="${SQL_EXE:-$here/bin/Debug/net48/SqlServer.exe}"
if [ -z "$SQL_EXE" ]; then dotnet build -v q "$here/SqlServer.csproj" >"$run/build.log" || { cat "$run/build.log" >&2; exit 1; }; fi
if [ -f "$run/sqlserver.pid" ] && kill -0 "$(cat "$run/sqlserver.pid")" 2>/dev/null; then kill "$(cat "$run/sqlserver.pid")"; sleep 0.5; fi
mono "$exe" --port "$port" --pg "Host=127.0.0.1;Port=$pgport;Database=$db;Username=postgres" >"$run/sqlserver.log" 2>&1 &
echo $! >"$run/sqlserver.pid"
for i in $(seq 1 100); do
  (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && exit 0
  kill -0 "$(cat "$run/sqlserver.pid")" 2>/dev/null || break
  sleep 0.1
done
echo "the SQL Server stand-in did not start; see $run/sqlserver.log" >&2; cat "$run/sqlserver.log" >&2; exit 1
