#!/usr/bin/env bash
# TeltaLin en esta máquina (Mono + fastcgi-mono-server4 + nginx, y el sustituto de SQL Server de stubs/).
#   ./sitio.sh test    instala lo que falte, compila, arranca todo sobre una base nueva, corre las pruebas y lo detiene
#   ./sitio.sh start   lo mismo sin pruebas, conservando la base (.run/teltalin.db); sirve http://127.0.0.1:8080/ hasta Ctrl+C
set -euo pipefail
cd "$(dirname "$0")"
RAIZ=$PWD
RUN=$RAIZ/.run
SITIO=http://127.0.0.1:8080
export MONO_IOMAP=all
mkdir -p "$RUN"

instalar() {
    local faltan=() sudo=""
    [ "$(id -u)" = 0 ] || sudo=sudo
    for p in mono-complete mono-fastcgi-server4 nginx-light; do
        dpkg -s "$p" >/dev/null 2>&1 || faltan+=("$p")
    done
    if [ ${#faltan[@]} -gt 0 ]; then
        $sudo apt-get update
        DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y "${faltan[@]}"
    fi
    npm install --no-audit --no-fund
    mkdir -p src/Scripts
    cp node_modules/sweetalert2/dist/sweetalert2.all.min.js src/Scripts/
    cp node_modules/jquery/dist/jquery.js src/Scripts/jquery-3.7.0.js
    cp node_modules/jquery/dist/jquery.min.js src/Scripts/jquery-3.7.0.min.js
}

compilar() {
    dotnet build src/TeltaLin.csproj
    dotnet build stubs/SqlServerStandIn/SqlServerStandIn.csproj -o "$RUN/sqlserver"
}

esperar() { # esperar URL segundos
    for _ in $(seq "$2"); do
        curl -s -o /dev/null --max-time 60 "$1" && return 0
        sleep 1
    done
    echo "No respondió: $1" >&2
    return 1
}

iniciar() { # iniciar archivo-de-base
    dotnet "$RUN/sqlserver/SqlServerStandIn.dll" --port 1433 --database "$1" --schema db/TeltaLin.sql >"$RUN/sqlserver.log" 2>&1 &
    echo $! >"$RUN/sqlserver.pid"
    for _ in $(seq 60); do grep -q listening "$RUN/sqlserver.log" && break; sleep 1; done
    grep -q listening "$RUN/sqlserver.log" || { cat "$RUN/sqlserver.log" >&2; return 1; }

    fastcgi-mono-server4 /applications=/:"$RAIZ/src/" /socket=tcp:127.0.0.1:9001 >"$RUN/fastcgi.log" 2>&1 &
    echo $! >"$RUN/fastcgi.pid"

    mkdir -p "$RUN/nginx"
    cat >"$RUN/nginx.conf" <<EOF
worker_processes 1;
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events { worker_connections 256; }
http {
    access_log off;
    client_body_temp_path $RUN/nginx/body;
    fastcgi_temp_path $RUN/nginx/fastcgi;
    proxy_temp_path $RUN/nginx/proxy;
    uwsgi_temp_path $RUN/nginx/uwsgi;
    scgi_temp_path $RUN/nginx/scgi;
    server {
        listen 127.0.0.1:8080;
        root $RAIZ/src;
        location / {
            fastcgi_pass 127.0.0.1:9001;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_read_timeout 300;
        }
    }
}
EOF
    nginx -c "$RUN/nginx.conf" -g 'daemon off;' &
    echo $! >"$RUN/nginx.pid.fg"
    esperar "$SITIO/About.aspx" 180
}

detener() {
    for f in nginx.pid.fg fastcgi.pid sqlserver.pid; do
        [ -f "$RUN/$f" ] && kill "$(cat "$RUN/$f")" 2>/dev/null || true
        rm -f "$RUN/$f"
    done
}

case "${1:-}" in
    test)
        instalar
        compilar
        detener
        rm -f "$RUN/prueba.db"
        trap detener EXIT
        iniciar "$RUN/prueba.db"
        SITIO=$SITIO dotnet test tests/TeltaLin.Tests/TeltaLin.Tests.csproj
        ;;
    start)
        instalar
        compilar
        detener
        trap detener EXIT
        iniciar "$RUN/teltalin.db"
        echo "TeltaLin en $SITIO/ (Ctrl+C para detener)"
        wait
        ;;
    *)
        echo "uso: $0 test|start" >&2
        exit 2
        ;;
esac
