#!/usr/bin/env bash
# Starts the SQL Server stand-in: a private PostgreSQL cluster (Debian's postgresql package) holding
# the company database (compat.sql, then fixture.sql when present), and the TDS endpoint in front of
# it. Does nothing when the endpoint already answers. Settings (defaults in brackets):
#   SQLSTANDIN_PORT [14333]  TDS port on 127.0.0.1     SQLSTANDIN_PGPORT [54329]  PostgreSQL port
#   SQLSTANDIN_DIR [/tmp/sqlstandin]  cluster, build output, logs and pid file
# Stop it with stop.sh.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
base="${SQLSTANDIN_DIR:-/tmp/sqlstandin}"
port="${SQLSTANDIN_PORT:-14333}"
pgport="${SQLSTANDIN_PGPORT:-54329}"
db=erp

answers() { timeout 1 bash -c "exec 3<>/dev/tcp/127.0.0.1/$1" 2>/dev/null; }
if answers "$port"; then
  echo "SQL Server stand-in already answers on 127.0.0.1:$port"
  exit 0
fi

pgbin="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
[ -x "$pgbin/initdb" ] || { echo "PostgreSQL is missing: apt-get install -y postgresql" >&2; exit 1; }
mkdir -p "$base/pg"
as_pg=()
if [ "$(id -u)" = 0 ]; then
  # initdb refuses to run as root, so the cluster belongs to the package's postgres user.
  chown postgres: "$base/pg"
  as_pg=(runuser -u postgres --)
fi
if [ ! -f "$base/pg/data/PG_VERSION" ]; then
  "${as_pg[@]}" "$pgbin/initdb" -D "$base/pg/data" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! "${as_pg[@]}" "$pgbin/pg_ctl" -D "$base/pg/data" status >/dev/null 2>&1; then
  "${as_pg[@]}" "$pgbin/pg_ctl" -D "$base/pg/data" -l "$base/pg/server.log" -w \
    -o "-p $pgport -k $base/pg -c listen_addresses=127.0.0.1" start >/dev/null
fi

export PGOPTIONS="-c client_min_messages=warning"
psql=("$pgbin/psql" -h 127.0.0.1 -p "$pgport" -U postgres -v ON_ERROR_STOP=1 -q)
"${psql[@]}" -d postgres -c "DROP DATABASE IF EXISTS $db WITH (FORCE)" -c "CREATE DATABASE $db"
"${psql[@]}" -d "$db" -f "$here/compat.sql"
if [ -f "$here/fixture.sql" ]; then
  "${psql[@]}" -d "$db" -f "$here/fixture.sql"
fi

dotnet build "$here/SqlServerStandIn.csproj" -c Release -o "$base/bin" -nologo -v q >"$base/build.log" 2>&1 \
  || { cat "$base/build.log" >&2; exit 1; }
setsid nohup dotnet "$base/bin/SqlServerStandIn.dll" --port "$port" \
  --pg "Host=127.0.0.1;Port=$pgport;Username=postgres;Database=$db" >"$base/standin.log" 2>&1 < /dev/null &
echo $! >"$base/standin.pid"

for _ in $(seq 1 60); do
  if answers "$port"; then
    echo "SQL Server stand-in answers on 127.0.0.1:$port (PostgreSQL on $pgport)"
    exit 0
  fi
  kill -0 "$(cat "$base/standin.pid")" 2>/dev/null || break
  sleep 0.5
done
cat "$base/standin.log" >&2
exit 1
