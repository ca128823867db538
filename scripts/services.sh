#!/usr/bin/env bash
# 公共函数：安装依赖、构建，以及在本机回环地址上启停 MariaDB、替身服务、fastcgi-mono-server4 + nginx。
# 由 start.sh 和 test.sh 引用。端口：nginx 18080，fastcgi 18081，替身 18082/18083/18085，MariaDB 13306。
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
RUN=$ROOT/.run
WEB=$ROOT/Mimetia.WebFrame.Web
STANDINS=$ROOT/stubs/StandIns/bin/Debug/net48
export MONO_IOMAP=all
PIDS=()

install_deps() {
  local pkgs="mono-devel libmono-system-web4.0-cil libmono-system-servicemodel4.0a-cil libmono-system-data4.0-cil ca-certificates-mono mono-fastcgi-server4 nginx-light mariadb-server mariadb-client"
  local missing=""
  for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
  if [ -n "$missing" ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null || return 1
  fi
}

build() {
  dotnet build "$ROOT/Backend.sln" -nologo -v q -clp:ErrorsOnly
}

wait_port() { # port
  for _ in $(seq 1 120); do
    (echo >/dev/tcp/127.0.0.1/$1) 2>/dev/null && return 0
    sleep 0.5
  done
  echo "port $1 did not open" >&2; return 1
}

start_db() {
  mkdir -p "$RUN"
  if [ ! -d "$RUN/db/mysql" ]; then
    mariadb-install-db --user=root --datadir="$RUN/db" >"$RUN/db-install.log" 2>&1 || return 1
  fi
  mariadbd --user=root --datadir="$RUN/db" --socket="$RUN/db.sock" --port=13306 --bind-address=127.0.0.1 \
    --pid-file="$RUN/db.pid" --log-error="$RUN/db.err" &
  PIDS+=($!)
  wait_port 13306 || return 1
  mariadb --socket="$RUN/db.sock" -u root -e "CREATE USER IF NOT EXISTS 'webframe'@'localhost' IDENTIFIED BY 'webframe';
    CREATE USER IF NOT EXISTS 'webframe'@'127.0.0.1' IDENTIFIED BY 'webframe';
    GRANT ALL ON *.* TO 'webframe'@'localhost'; GRANT ALL ON *.* TO 'webframe'@'127.0.0.1';" || return 1
  mariadb --socket="$RUN/db.sock" -u root < "$ROOT/Mimetia.WebFrame.Db.DAL/schema.sql"
}

start_standins() {
  mono "$STANDINS/StandIns.exe" "$RUN/files" >"$RUN/standins.log" 2>&1 &
  PIDS+=($!)
  wait_port 18082 && wait_port 18083 && wait_port 18085
}

start_web() {
  mkdir -p "$RUN/nginx"
  sed -e "s#@RUN@#$RUN#g" -e "s#@WEB@#$WEB#g" "$ROOT/scripts/nginx.conf" > "$RUN/nginx/nginx.conf"
  (cd "$RUN" && fastcgi-mono-server4 /applications=/:"$WEB"/ /socket=tcp:127.0.0.1:18081 >"$RUN/fastcgi.log" 2>&1) &
  PIDS+=($!)
  wait_port 18081 || return 1
  nginx -c "$RUN/nginx/nginx.conf" -p "$RUN/nginx" || return 1
  wait_port 18080
}

start_all() {
  start_db && start_standins && start_web
}

stop_all() {
  [ -f "$RUN/nginx/nginx.pid" ] && nginx -c "$RUN/nginx/nginx.conf" -p "$RUN/nginx" -s stop 2>/dev/null
  for pid in "${PIDS[@]}"; do pkill -P "$pid" 2>/dev/null; kill "$pid" 2>/dev/null; done
  pkill -f "fastcgi-mono-server4.*127.0.0.1:18081" 2>/dev/null
  wait "${PIDS[@]}" 2>/dev/null
}
