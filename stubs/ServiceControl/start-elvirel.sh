#!/usr/bin/env bash
# Starts 003 ElviRel under mono-service with its stand-ins on this machine (build Program.sln first):
#  - the ERP REST stand-in as the service "Dorlevel NetOpenX Rest Service" on 127.0.0.1:$ELVIREL_REST_PORT,
#  - the SSO host as the service "Dorlevel Sso Service" on 127.0.0.1:$ELVIREL_SSO_PORT, holding two
#    logins of the REST stand-in's process and one of another ($ELVIREL_RUN/logins.json), its address
#    seeded into Mono's registry (HKLM\Software\Dorlevel\10.0\Sso under $MONO_REGISTRY_PATH),
#  - the service list of the service-control stand-in (services.json beside ElviRel.exe, ElviRel too),
#  - DATA/sp.nshc with the entries pointing at these, when there is none yet.
# `start-elvirel.sh stop` ends ElviRel with SIGTERM, then the REST stand-in and the SSO host.
# Settings: ELVIREL_RUN [/tmp/elvirel] (pid files, registry, logs), ELVIREL_REST_PORT [7101], ELVIREL_SSO_PORT [7102].
set -euo pipefail
root="$(cd "$(dirname "$0")/../.." && pwd)"
bin="$root/003_ElviRel/bin/Debug/net48"
run="${ELVIREL_RUN:-/tmp/elvirel}"
rest_port="${ELVIREL_REST_PORT:-7101}"
sso_port="${ELVIREL_SSO_PORT:-7102}"
export MONO_REGISTRY_PATH="$run/registry"
alive() { [ -f "$run/$1" ] && kill -0 "$(cat "$run/$1")" 2>/dev/null; }

if [ "${1:-}" = stop ]; then
  # ElviRel's processes are found by their lock file argument: mono-service deletes the lock at
  # SIGTERM before the process ends, and a failed start may have left one running without it.
  elvirel() { pgrep -f -- "-l:$run/elvirel.lock" || true; }
  pids="$(elvirel)"
  if [ -n "$pids" ]; then
    kill $pids
    for _ in $(seq 1 60); do [ -z "$(elvirel)" ] && break; sleep 0.5; done
    [ -n "$(elvirel)" ] && { echo "ElviRel did not end (pid $(elvirel | xargs))" >&2; exit 1; }
  fi
  rm -f "$run/elvirel.lock"
  for f in rest.pid sso.pid; do alive $f && kill "$(cat "$run/$f")"; rm -f "$run/$f"; done
  echo "ElviRel and its stand-ins stopped"
  exit 0
fi

mkdir -p "$run/registry/LocalMachine/software/dorlevel/10.0" "$bin/DATA"
cat >"$run/registry/LocalMachine/software/dorlevel/10.0/values.xml" <<XML
<values>
<value name="Sso" type="string">127.0.0.1:$sso_port/SsoService</value>
</values>
XML
cat >"$bin/services.json" <<JSON
[
  { "ServiceName": "Dorlevel NetOpenX Rest Service", "Command": "mono", "PidFile": "$run/rest.pid",
    "Arguments": "$root/stubs/NetOpenXRest/bin/Debug/net48/NetOpenXRest.exe http://127.0.0.1:$rest_port/" },
  { "ServiceName": "Dorlevel Sso Service", "Command": "mono", "PidFile": "$run/sso.pid",
    "Arguments": "$root/stubs/SsoHost/bin/Debug/net48/SsoHost.exe 127.0.0.1:$sso_port/SsoService $run/logins.json" },
  { "ServiceName": "Dorlevel Services HealthChecker", "Command": "env", "PidFile": "$run/elvirel.lock",
    "Arguments": "MONO_REGISTRY_PATH=$MONO_REGISTRY_PATH mono-service -d:$bin -l:$run/elvirel.lock $bin/ElviRel.exe" }
]
JSON
if [ ! -f "$bin/DATA/sp.nshc" ]; then
  sed -e "s|@REST_PORT@|$rest_port|" "$(dirname "$0")/sp.nshc.sample" >"$bin/DATA/sp.nshc"
fi

if ! alive rest.pid; then
  setsid nohup mono "$root/stubs/NetOpenXRest/bin/Debug/net48/NetOpenXRest.exe" "http://127.0.0.1:$rest_port/" \
    >"$run/rest.log" 2>&1 </dev/null &
  echo $! >"$run/rest.pid"
fi
rest_pid="$(cat "$run/rest.pid")"
cat >"$run/logins.json" <<JSON
[
  { "UId": "6f1c2a10-0000-4000-8000-000000000001", "AppId": 1, "UserId": 5, "Pid": $rest_pid },
  { "UId": "6f1c2a10-0000-4000-8000-000000000002", "AppId": 1, "UserId": 7, "Pid": $rest_pid },
  { "UId": "6f1c2a10-0000-4000-8000-000000000003", "AppId": 2, "UserId": 5, "Pid": 1 }
]
JSON
if ! alive sso.pid; then
  setsid nohup mono "$root/stubs/SsoHost/bin/Debug/net48/SsoHost.exe" "127.0.0.1:$sso_port/SsoService" "$run/logins.json" \
    >"$run/sso.log" 2>&1 </dev/null &
  echo $! >"$run/sso.pid"
fi
if ! alive elvirel.lock; then
  rm -f "$run/elvirel.lock"
  mono-service "-d:$bin" "-l:$run/elvirel.lock" "$bin/ElviRel.exe"
  for _ in $(seq 1 40); do alive elvirel.lock && break; sleep 0.5; done
fi
alive elvirel.lock || { echo "ElviRel did not start" >&2; exit 1; }
echo "ElviRel runs (pid $(cat "$run/elvirel.lock")); REST stand-in pid $rest_pid, SSO host pid $(cat "$run/sso.pid")"
echo "Log: $bin/Log/Log_$(date +%F).txt   Stop: $0 stop"
