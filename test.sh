#!/usr/bin/env bash
# Builds the solution and runs its tests against the local PostgreSQL 15 server.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v pg_ctlcluster >/dev/null; then
  apt-get update && apt-get install -y postgresql
fi
pg_ctlcluster 15 main status >/dev/null || pg_ctlcluster 15 main start
# The password that host/Pelmenia.Dash.ProjectService.HttpApi.Host/appsettings.json uses.
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\""
dotnet test Pelmenia.Dash.ProjectService.sln
