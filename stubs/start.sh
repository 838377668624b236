#!/usr/bin/env bash
# Starts in the background, each only if not yet running, what the service needs on this machine:
# - PostgreSQL, standing in for SQL Server (installed with apt-get if missing), with the role and the
#   database that 004_TelbezoIndexWeb/appsettings.json names and the SQL Server functions getdate() and
#   getutcdate() that the schema's defaults call;
# - stubs/IdSrv, the identity server's stand-in, on http://localhost:5101.
set -eu
cd "$(dirname "$0")"
log=${TMPDIR:-/tmp}/telbezo-stubs
mkdir -p "$log"

if ! command -v pg_ctlcluster >/dev/null || [ -z "$(ls /usr/lib/postgresql 2>/dev/null)" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >"$log/apt.log"
fi
pg=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_lsclusters -h | grep -q "^$pg main" || pg_createcluster "$pg" main >/dev/null
pg_ctlcluster "$pg" main status >/dev/null 2>&1 || pg_ctlcluster "$pg" main start
sql() { runuser -u postgres -- psql -qAt -v ON_ERROR_STOP=1 -d "$1" -c "$2"; }
sql postgres "DO \$\$BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'telbezo') THEN
  CREATE ROLE telbezo LOGIN CREATEDB PASSWORD 'telbezo'; END IF; END\$\$"
functions="CREATE OR REPLACE FUNCTION public.getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp';
  CREATE OR REPLACE FUNCTION public.getutcdate() RETURNS timestamptz LANGUAGE sql STABLE AS 'SELECT now()';"
sql template1 "$functions"
[ "$(sql postgres "SELECT 1 FROM pg_database WHERE datname = 'telbezo_index'")" = 1 ] ||
  runuser -u postgres -- createdb -O telbezo telbezo_index
sql telbezo_index "$functions"
echo "PostgreSQL $pg (for SQL Server): localhost:5432, database telbezo_index, role telbezo"

if ! curl -sf http://localhost:5101/.well-known/openid-configuration >/dev/null; then
  dotnet build IdSrv -v q -nologo >"$log/idsrv-build.log"
  nohup dotnet IdSrv/bin/Debug/net10.0/IdSrv.dll --urls http://localhost:5101 >"$log/idsrv.log" 2>&1 &
  for _ in $(seq 60); do curl -sf http://localhost:5101/.well-known/openid-configuration >/dev/null && break; sleep 0.5; done
fi
curl -sf http://localhost:5101/.well-known/openid-configuration >/dev/null || { cat "$log/idsrv.log"; exit 1; }
echo "identity stand-in: http://localhost:5101"
