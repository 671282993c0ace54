#!/usr/bin/env bash
# Starts MariaDB and makes the program's databases: calsatroo_oms and the year databases
# calsatroo_yoms2019 and calsatroo_yoms2018, each from db/schema.sql, and the program's account
# camp_office (password camp_office) that App.config names.
#   db/setup.sh            the machine's MariaDB on port 3306; the schema goes only into a database
#                          that has no tables yet, so a second run keeps the data
#   db/setup.sh PORT DIR   a private server on 127.0.0.1:PORT with its data in DIR, made afresh
#                          each time, offering TLS with a self-signed certificate (the tests use it)
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"

if [ $# -ge 2 ]; then
  port=$1; dir=$2; sock="$dir/mysqld.sock"
  [ -f "$dir/mysqld.pid" ] && kill "$(cat "$dir/mysqld.pid")" 2>/dev/null && sleep 2 || true
  rm -rf "$dir"; mkdir -p "$dir"
  mariadb-install-db --no-defaults --datadir="$dir/data" --user=root --skip-test-db >"$dir/install.log" 2>&1
  openssl req -x509 -newkey rsa:2048 -nodes -days 2 -subj /CN=127.0.0.1 -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
  nohup mariadbd --no-defaults --datadir="$dir/data" --port="$port" --bind-address=127.0.0.1 --socket="$sock" \
    --pid-file="$dir/mysqld.pid" --user=root --skip-log-bin --ssl-cert="$dir/cert.pem" --ssl-key="$dir/key.pem" >"$dir/server.log" 2>&1 &
else
  sock=/run/mysqld/mysqld.sock
  if ! mariadb -uroot -S "$sock" -e 'SELECT 1' >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || { mkdir -p /run/mysqld; chown mysql:mysql /run/mysqld; nohup mysqld_safe >/dev/null 2>&1 & }
  fi
fi

for i in $(seq 1 60); do
  mariadb -uroot -S "$sock" -e 'SELECT 1' >/dev/null 2>&1 && break
  sleep 1
done
sql() { mariadb -uroot -S "$sock" "$@"; }

for db in calsatroo_oms calsatroo_yoms2019 calsatroo_yoms2018; do
  sql -e "CREATE DATABASE IF NOT EXISTS \`$db\` CHARACTER SET utf8mb4"
  if [ "$(sql -N -e "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = '$db'")" = 0 ]; then
    sql "$db" < "$here/schema.sql"
  fi
done
for host in localhost 127.0.0.1; do
  sql -e "CREATE USER IF NOT EXISTS 'camp_office'@'$host' IDENTIFIED BY 'camp_office';
          GRANT ALL PRIVILEGES ON \`calsatroo\\_%\`.* TO 'camp_office'@'$host';"
done
echo "MariaDB ready on socket $sock"
