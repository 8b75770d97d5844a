#!/usr/bin/env bash
# CalroMex: ./run.sh test  - install what is missing, build, load a fresh database, start the stand-ins and the site, run the tests, stop.
#           ./run.sh start - the same without tests; the site stays on http://localhost:3720/frm_Login.aspx
#           ./run.sh stop  - stop what start left running.
set -euo pipefail
ROOT=$(cd "$(dirname "$0")" && pwd)
RUN="$ROOT/run"
PGBIN=/usr/lib/postgresql/15/bin
TMPRUN=/tmp/calromex-run   # database and nginx temp files: reachable by the postgres and nginx users wherever the clone lies
PGPORT=3722

install() {
  local missing=""
  command -v mono >/dev/null || missing="$missing mono-complete"
  command -v fastcgi-mono-server4 >/dev/null || missing="$missing mono-fastcgi-server4"
  command -v nginx >/dev/null || missing="$missing nginx-light"
  [ -x $PGBIN/initdb ] || missing="$missing postgresql"
  command -v curl >/dev/null || missing="$missing curl"
  if [ -n "$missing" ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
  fi
}

build() {
  dotnet build "$ROOT/src/CalroMex.csproj" -nologo -clp:ErrorsOnly
}

stop() {
  [ -f "$RUN/nginx.pid" ] && nginx -c "$RUN/nginx.conf" -s stop 2>/dev/null || true
  for f in "$RUN"/*.fcgi.pid; do [ -f "$f" ] && { kill "$(cat "$f")" 2>/dev/null || true; }; rm -f "$f"; done
  [ -f "$TMPRUN/pg/postmaster.pid" ] && su postgres -c "$PGBIN/pg_ctl -D '$TMPRUN/pg' -m fast stop" >/dev/null || true
}

database() {
  rm -rf "$TMPRUN/pg"; mkdir -p "$TMPRUN/pg"; chmod 755 "$TMPRUN"; chown postgres "$TMPRUN/pg"
  su postgres -c "$PGBIN/initdb -D '$TMPRUN/pg' -A trust -U postgres -E UTF8 --locale=C.UTF-8" >/dev/null
  su postgres -c "$PGBIN/pg_ctl -D '$TMPRUN/pg' -o '-p $PGPORT -k $TMPRUN/pg -c listen_addresses=127.0.0.1' -l '$TMPRUN/pg/log' -w start" >/dev/null
  psql -h 127.0.0.1 -p $PGPORT -U postgres -qc "CREATE DATABASE pdedb" -c "ALTER DATABASE pdedb SET DateStyle = 'ISO, MDY'"
  psql -h 127.0.0.1 -p $PGPORT -U postgres -d pdedb -q -v ON_ERROR_STOP=1 -f "$ROOT/db/schema.sql" -f "$ROOT/db/seed.sql"
}

fcgi() { # name, application folder, port
  MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$2"/ /socket=tcp:127.0.0.1:$3 /loglevels=Standard \
    >"$RUN/$1.log" 2>&1 &
  echo $! >"$RUN/$1.fcgi.pid"
}

servers() {
  rm -rf /tmp/calromex-drive; mkdir -p "$TMPRUN/nginx" "/tmp/calromex-drive/PDE UPLOADS"
  sed -e "s#@RUN@#$RUN#g" -e "s#@TMPRUN@#$TMPRUN#g" -e "s#@SRC@#$ROOT/src#g" -e "s#@STUBS@#$ROOT/stubs/services#g" "$ROOT/nginx.conf" >"$RUN/nginx.conf"
  : >"$RUN/sms-outbox.txt"; chmod 666 "$RUN/sms-outbox.txt"
  fcgi site "$ROOT/src" 3724
  fcgi stubs "$ROOT/stubs/services" 3725
  nginx -c "$RUN/nginx.conf"
  for u in http://127.0.0.1:3721/EfService.asmx http://127.0.0.1:3720/frm_Login.aspx; do
    for i in $(seq 1 60); do curl -sf -o /dev/null "$u" && break; sleep 1; done
  done
}

case "${1:-}" in
  test)
    install; stop; build; mkdir -p "$RUN"; database; servers
    trap stop EXIT
    dotnet test "$ROOT/tests/CalroMex.Tests.csproj" -nologo --logger "console;verbosity=normal" ;;
  start)
    install; stop; build; mkdir -p "$RUN"; database; servers
    echo "CalroMex: http://localhost:3720/frm_Login.aspx (user testuser, password Test@123); ./run.sh stop to end" ;;
  stop) stop ;;
  *) echo "usage: $0 test|start|stop"; exit 2 ;;
esac
