#!/bin/bash
# Stops what start.sh (stand-in for SQL Server) started, by the PIDs it wrote into $SQL_RUN_DIR.
run="${SQL_RUN_DIR:-/tmp/alrilin-sqlserver}"
for name in sqlserver postgres; do
  f="$run/$name.pid"; [ -f "$f" ] || continue
  pid=$(cat "$f")
  # postgres: SIGINT is its fast shutdown; the stand-in ends on SIGTERM
  if [ "$name" = postgres ]; then kill -INT "$pid" 2>/dev/null; else kill "$pid" 2>/dev/null; fi
  for i in $(seq 1 100); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
  rm -f "$f"
done
