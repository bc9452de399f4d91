set -e
pg_ctlcluster 15 main start || true
su postgres -c 'psql -q' <<EOF
DROP DATABASE IF EXISTS his;
DROP ROLE IF EXISTS his;
CREATE ROLE his LOGIN PASSWORD 'his';
CREATE DATABASE his OWNER his;
EOF
PGPASSWORD=his psql -qv ON_ERROR_STOP=1 -h localhost -U his -f src/HISClinic/HISClinic.sql
