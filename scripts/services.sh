# Shared by start.sh and test.sh: builds the program and starts or stops it with its stand-ins.
# Ports are settings: APP_PORT (nginx, 8080) and FCGI_PORT (fastcgi-mono-server4, 9000).
TOP=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN=$TOP/.run
APP_PORT=${APP_PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}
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

start_all() {
    stop_all
    start_web
}

stop_all() {
    [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -p "$RUN" -s stop 2>/dev/null
    for p in "$RUN"/*.pid; do
        [ -f "$p" ] && kill "$(cat "$p")" 2>/dev/null
        rm -f "$p"
    done
    return 0
}
