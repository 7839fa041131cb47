#!/usr/bin/env bash
# bash run.sh start | stop | test
# start: installs what is missing, loads db/ into a fresh database, builds and serves the site on
# http://127.0.0.1:8080/ (nginx + fastcgi-mono-server4); test: the same, then the tests, then stop.
set -e
cd "$(dirname "$0")"
top=$PWD
run=/tmp/connecting

stop() {
    [ -f $run/nginx.pid ] && nginx -c $run/nginx.conf -s stop 2>/dev/null || true
    pkill -f fastcgi-mono-server4.exe || true
    rm -f $run/nginx.pid
}

start() {
    dpkg -s mono-devel mono-fastcgi-server4 nginx-light postgresql curl >/dev/null 2>&1 || {
        apt-get update
        DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel mono-fastcgi-server4 nginx-light postgresql curl
    }
    stop
    pg_ctlcluster 15 main start 2>/dev/null || true
    su postgres -c "psql -qc \"create role connecting login password 'connecting'\"" 2>/dev/null || true
    su postgres -c "dropdb --if-exists connecting && createdb -O connecting connecting"
    for f in db/schema.sql db/datos.sql; do
        PGPASSWORD=connecting psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U connecting -f $f connecting
    done
    dotnet build src/Connecting_Web -nologo -v q
    mkdir -p $run
    cat > $run/nginx.conf <<CONF
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    server {
        listen 127.0.0.1:8080;
        charset utf-8;
        root $top/src/Connecting_Web;
        location = / { return 302 /FormLogin.aspx; }
        location / {
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
CONF
    MONO_IOMAP=all setsid fastcgi-mono-server4 /applications=/:$top/src/Connecting_Web/ /socket=tcp:127.0.0.1:9000 > $run/mono.log 2>&1 < /dev/null &
    nginx -c $run/nginx.conf
    for i in $(seq 120); do
        curl -sf -o /dev/null http://127.0.0.1:8080/FormLogin.aspx && { echo "site up: http://127.0.0.1:8080/"; return; }
        sleep 1
    done
    echo "site did not start, see $run/mono.log" >&2
    return 1
}

case "$1" in
    start) start ;;
    stop) stop ;;
    test) start; trap stop EXIT; dotnet test tests -nologo ;;
    *) echo "usage: bash run.sh start|stop|test" >&2; exit 2 ;;
esac
