#!/usr/bin/env bash
# bash site.sh test   installs what is missing, builds the site and runs the tests against it on a free port.
# bash site.sh start  builds the site and serves it on 127.0.0.1:${PORT:-8080} until Ctrl-C.
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
pids=""

setup() {
  local packages="mono-devel mono-fastcgi-server4 nginx-light libmono-microsoft-web-infrastructure1.0-cil $*"
  if ! dpkg -s $packages >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $packages >/dev/null
  fi
  npm install --prefix src --no-audit --no-fund --silent
  dotnet build src/T10_GR_13.csproj -nologo -v q
}

free_port() {
  node -e 'const s = require("net").createServer().listen(0, "127.0.0.1", () => { console.log(s.address().port); s.close(); })'
}

# serve PORT: FastCGI behind nginx, both on 127.0.0.1, their runtime files in .run/PORT; returns once the site answers.
serve() {
  local port=$1 fcgi run=$root/.run/$1
  fcgi=$(free_port)
  mkdir -p "$run"
  cat > "$run/nginx.conf" <<EOF
daemon off;
pid $run/nginx.pid;
error_log $run/error.log;
events {}
http {
    access_log off;
    client_body_temp_path $run/body;
    fastcgi_temp_path $run/fastcgi;
    proxy_temp_path $run/proxy;
    uwsgi_temp_path $run/uwsgi;
    scgi_temp_path $run/scgi;
    server {
        listen 127.0.0.1:$port;
        root $root/src;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_pass 127.0.0.1:$fcgi;
        }
    }
}
EOF
  trap 'kill $pids 2>/dev/null || true' EXIT
  trap 'exit 130' INT TERM
  fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:$fcgi > "$run/fastcgi.log" 2>&1 &
  pids="$pids $!"
  nginx -p "$run" -e "$run/error.log" -c "$run/nginx.conf" &
  pids="$pids $!"
  node -e 'const url = process.argv[1];
    (async () => {
      for (let i = 0; i < 120; i++) {
        try { if ((await fetch(url)).status < 500) return; } catch (e) {}
        await new Promise(r => setTimeout(r, 1000));
      }
      console.error("the site did not answer at " + url); process.exit(1);
    })()' "http://127.0.0.1:$port/Monitor/Cloud"
}

case "${1:-}" in
  test)
    setup chromium
    npm install --prefix tests --no-audit --no-fund --silent
    port=$(free_port)
    USERS_FILE=$(mktemp -d)/Users.json
    export USERS_FILE
    serve "$port"
    BASE_URL=http://127.0.0.1:$port node --test tests/*.test.js
    ;;
  start)
    setup
    serve "${PORT:-8080}"
    echo "http://127.0.0.1:${PORT:-8080}/Monitor/Cloud  (Ctrl-C stops it)"
    wait
    ;;
  *)
    echo "usage: bash site.sh test|start" >&2
    exit 2
    ;;
esac
