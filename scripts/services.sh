# Shared by start.sh and test.sh: builds the program and starts or stops it with its stand-ins.
# Ports are settings: APP_PORT (nginx, 8080) and FCGI_PORT (fastcgi-mono-server4, 9000).
TOP=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN=$TOP/.run
APP_PORT=${APP_PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
# The database: SQL_PORT (the SQL Server stand-in, 1433, as Web.config's connection strings name it) in front of
# database PG_DB (dc_aims) of Debian's PostgreSQL cluster; FRESH_DB=1 starts from an empty database (the test command does).
SQL_PORT=${SQL_PORT:-1433}
PG_DB=${PG_DB:-dc_aims}
export MONO_IOMAP=all

build_all() {
    dotnet build "$TOP/src/RalbeRen.csproj" -nologo -v q || return 1
}

wait_port() {
    for _ in $(seq 1 120); do
        (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
        sleep 0.5
    done
    echo "nothing answers on port $1" >&2
    return 1
}

start_web() {
    mkdir -p "$RUN"
    sed -e "s#@ROOT@#$TOP/src#g" -e "s#@RUN@#$RUN#g" -e "s#@PORT@#$APP_PORT#g" -e "s#@FCGI@#$FCGI_PORT#g" \
        "$TOP/scripts/nginx.conf" > "$RUN/nginx.conf"
    fastcgi-mono-server4 /applications=/:"$TOP/src" /socket=tcp:127.0.0.1:$FCGI_PORT > "$RUN/fastcgi.log" 2>&1 &
    echo $! > "$RUN/fastcgi.pid"
    wait_port $FCGI_PORT || return 1
    nginx -c "$RUN/nginx.conf" -p "$RUN" || return 1
    wait_port $APP_PORT
}

pg_sql() {
    (cd / && runuser -u postgres -- psql -X -q -p "$PG_PORT" -v ON_ERROR_STOP=1 "$@")
}

# Starts Debian's PostgreSQL cluster (creating it if missing), the role ralberen and database PG_DB, and applies
# stubs/db/schema.sql and then every other stubs/db/*.sql in name order (each can be applied again without harm).
start_db() {
    local v
    v=$(ls /usr/lib/postgresql 2>/dev/null | sort -V | tail -1)
    [ -n "$v" ] || { echo "PostgreSQL is not installed: run scripts/install.sh" >&2; return 1; }
    pg_lsclusters -h | awk '{print $1, $2}' | grep -qx "$v main" || pg_createcluster "$v" main >/dev/null || return 1
    if ! pg_lsclusters -h | awk -v v="$v" '$1 == v && $2 == "main" {print $4}' | grep -q online; then
        pg_ctlcluster "$v" main start || return 1
        touch "$RUN/postgresql.started"
    fi
    PG_PORT=$(pg_lsclusters -h | awk -v v="$v" '$1 == v && $2 == "main" {print $3}')
    pg_sql -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'ralberen'" | grep -q 1 ||
        pg_sql -c "CREATE ROLE ralberen LOGIN PASSWORD 'ralberen'" || return 1
    [ "$FRESH_DB" = 1 ] && { pg_sql -c "DROP DATABASE IF EXISTS $PG_DB WITH (FORCE)" || return 1; }
    pg_sql -tAc "SELECT 1 FROM pg_database WHERE datname = '$PG_DB'" | grep -q 1 ||
        pg_sql -c "CREATE DATABASE $PG_DB OWNER ralberen" || return 1
    for f in "$TOP/stubs/db/schema.sql" $(ls "$TOP"/stubs/db/*.sql | grep -v '/schema\.sql$'); do
        PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=ralberen psql -X -q -h 127.0.0.1 -p "$PG_PORT" -U ralberen -d "$PG_DB" -v ON_ERROR_STOP=1 -f "$f" \
            > /dev/null || { echo "applying $f failed" >&2; return 1; }
    done
}

# Builds stand-in NAME (stubs/NAME) and starts it with the given arguments; it answers on PORT and logs to
# $RUN/<name>.log (its build to $RUN/<name>-build.log), with its pid in $RUN/<name>.pid (name in lower case).
start_stub() {
    local name=$1 port=$2 log=$RUN/${1,,}
    shift 2
    dotnet build "$TOP/stubs/$name/$name.csproj" -nologo -v q > "$log-build.log" || { cat "$log-build.log"; return 1; }
    dotnet "$TOP/stubs/$name/bin/Debug/net10.0/$name.dll" "$@" > "$log.log" 2>&1 &
    echo $! > "$log.pid"
    wait_port "$port"
}

# The SQL Server stand-in (stubs/SqlServer) on SQL_PORT logs every call to $RUN/sqlserver.log. The e-mail API stand-in
# (stubs/EmailApi) on EMAIL_PORT (8091, as Web.config's EmailApi names) keeps each mail as a file in $RUN/outbox (the
# tests read it there). The SOLDAREX (CAD dispatch) service stand-in (stubs/Cad) on CAD_PORT (8092, as Web.config's
# client endpoint names) records each request's CAD response in the database.
EMAIL_PORT=${EMAIL_PORT:-8091}
CAD_PORT=${CAD_PORT:-8092}
start_stubs() {
    local pg="Host=127.0.0.1;Port=$PG_PORT;Database=$PG_DB;Username=ralberen;Password=ralberen"
    start_stub SqlServer "$SQL_PORT" "127.0.0.1:$SQL_PORT" "$pg" || return 1
    start_stub EmailApi "$EMAIL_PORT" "$EMAIL_PORT" "$RUN/outbox" || return 1
    start_stub Cad "$CAD_PORT" "$CAD_PORT" "$pg"
}

start_all() {
    stop_all
    mkdir -p "$RUN"
    start_db || return 1
    start_stubs || return 1
    start_web
}

stop_all() {
    [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -p "$RUN" -s stop 2>/dev/null
    for p in "$RUN"/*.pid; do
        [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null
        rm -f "$p"
    done
    if [ -f "$RUN/postgresql.started" ]; then
        pg_ctlcluster "$(ls /usr/lib/postgresql | sort -V | tail -1)" main stop
        rm -f "$RUN/postgresql.started"
    fi
    return 0
}
