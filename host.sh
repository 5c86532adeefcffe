#!/usr/bin/env bash
# Starts or stops everything GEST_BUS needs on 127.0.0.1: the two web applications and the fleet
# service stand-in under nginx + fastcgi-mono-server4, the Maps web API and SQL Server stand-ins,
# and a fresh SQLite fleet database.   Usage: ./host.sh start | stop
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
RUN="$ROOT/.run"
. "$ROOT/ports.env"
export GESTBUS_DB="$RUN/gestbus.db" MONO_IOMAP=all LANG=C.UTF-8

stop() {
  [ -f "$RUN/nginx.pid" ] && nginx -p "$RUN" -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
  for f in "$RUN"/*.pid; do [ -f "$f" ] && kill "$(cat "$f")" 2>/dev/null || true; rm -f "$f"; done
}

wait_port() {
  for _ in $(seq 1 120); do (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0; sleep 0.5; done
  echo "nothing answers on port $1" >&2; return 1
}

start() {
  stop
  mkdir -p "$RUN"; rm -f "$GESTBUS_DB"
  sqlite3 "$GESTBUS_DB" < "$ROOT/stubs/GestorFlotas/schema.sql"
  local servers=""
  for app in "GEST_BUS:src/GEST_BUS:$WEB_PORT" "Autocar_ServiceLocator:src/Autocar_ServiceLocator:$LOCATOR_PORT" "GestorFlotas:stubs/GestorFlotas:$FLOTAS_PORT"; do
    IFS=: read -r name dir port <<< "$app"
    fastcgi-mono-server4 /applications=/:"$ROOT/$dir" /socket=tcp:127.0.0.1:$((port + 1000)) > "$RUN/$name.log" 2>&1 &
    echo $! > "$RUN/$name.pid"
    servers+="server { listen 127.0.0.1:$port; root $ROOT/$dir; index Default.aspx Login.aspx;
      location / { fastcgi_pass 127.0.0.1:$((port + 1000)); include /etc/nginx/fastcgi_params;
        fastcgi_param PATH_INFO \"\"; fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; } }
"
  done
  cat > "$RUN/nginx.conf" <<CONF
user root; worker_processes 1; pid $RUN/nginx.pid; error_log $RUN/nginx.log;
events { worker_connections 256; }
http { access_log off; client_body_temp_path $RUN; fastcgi_temp_path $RUN; proxy_temp_path $RUN;
  $servers}
CONF
  nginx -p "$RUN" -c "$RUN/nginx.conf"
  mono "$ROOT/stubs/GoogleMaps/bin/GoogleMaps.exe" "$MAPS_PORT" "$ROOT/stubs/GoogleMaps/lugares.csv" > "$RUN/GoogleMaps.log" 2>&1 &
  echo $! > "$RUN/GoogleMaps.pid"
  mono "$ROOT/stubs/SqlServer/bin/SqlServer.exe" "$SQL_PORT" > "$RUN/SqlServer.log" 2>&1 &
  echo $! > "$RUN/SqlServer.pid"
  for p in $WEB_PORT $LOCATOR_PORT $FLOTAS_PORT $MAPS_PORT $SQL_PORT; do wait_port $p; done
  echo "GEST_BUS:               http://127.0.0.1:$WEB_PORT/Login.aspx"
  echo "  log in as admin@gestbus.local / admin"
  echo "Autocar_ServiceLocator: http://127.0.0.1:$LOCATOR_PORT/Default.aspx?From=Madrid&To=Toledo&CPFrom=28001&CPTo=45001"
  echo "GestorFlotas stand-in:  http://127.0.0.1:$FLOTAS_PORT/GestorFlotas.asmx"
  echo "Maps web API stand-in:  http://127.0.0.1:$MAPS_PORT/maps/api/"
  echo "SQL Server stand-in:    127.0.0.1,$SQL_PORT    fleet database: $GESTBUS_DB"
}

case "${1:-}" in
  start) start ;;
  stop) stop ;;
  *) echo "usage: $0 start|stop" >&2; exit 2 ;;
esac
