#!/usr/bin/env bash
# Stops what start.sh started: the TDS endpoint of the SQL Server stand-in and its PostgreSQL cluster.
set -uo pipefail
base="${SQLSTANDIN_DIR:-/tmp/sqlstandin}"
if [ -f "$base/standin.pid" ]; then
  kill "$(cat "$base/standin.pid")" 2>/dev/null
  rm -f "$base/standin.pid"
fi
pgbin="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)"
if [ -f "$base/pg/data/PG_VERSION" ] && [ -n "$pgbin" ]; then
  as_pg=()
  [ "$(id -u)" = 0 ] && as_pg=(runuser -u postgres --)
  "${as_pg[@]}" "$pgbin/pg_ctl" -D "$base/pg/data" -m fast stop >/dev/null 2>&1
fi
exit 0
