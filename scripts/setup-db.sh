#!/usr/bin/env bash
# Installs MariaDB (Debian) and Mono when missing, starts MariaDB on 127.0.0.1, creates the
# database and its user named by the connection string "SAR" in tests/App.config, and loads
# the schema that ships with the DAO (002_SARDAO/db/schema.sql).
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mariadbd >/dev/null || ! command -v mono >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mariadb-server
fi
cs=$(grep -o 'connectionString="[^"]*"' tests/App.config | head -n 1 | sed 's/^connectionString="//; s/"$//')
get() { echo "$cs" | tr ';' '\n' | grep -i "^$1=" | head -n 1 | cut -d= -f2-; }
host=$(get server); port=$(get port); port=${port:-3306}; db=$(get database); user=$(get uid); pass=$(get pwd)
running() { mysqladmin --protocol=tcp -h "$host" -P "$port" ping >/dev/null 2>&1; }
# A server started without the mode below (by the package's own start, say) is stopped first.
if running && ! mariadb -u root -N -e 'SELECT @@old_mode' | grep -q NO_NULL_COLLATION_IDS; then
  mysqladmin -u root shutdown
  for _ in $(seq 1 30); do running || break; sleep 1; done
fi
if ! running; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  [ -d /var/lib/mysql/mysql ] || mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
  # The old connector (MySql.Data 6.9.5) fails on MariaDB's collation list without this mode.
  (mariadbd --user=mysql --bind-address="$host" --port="$port" --old-mode=NO_NULL_COLLATION_IDS \
     --lower-case-table-names=0 >/tmp/mariadb.log 2>&1 &)
  for _ in $(seq 1 60); do running && break; sleep 1; done
fi
mariadb -u root <<SQL
DROP DATABASE IF EXISTS \`$db\`;
CREATE DATABASE \`$db\` CHARACTER SET utf8;
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$pass';
CREATE USER IF NOT EXISTS '$user'@'127.0.0.1' IDENTIFIED BY '$pass';
GRANT ALL PRIVILEGES ON \`$db\`.* TO '$user'@'localhost';
GRANT ALL PRIVILEGES ON \`$db\`.* TO '$user'@'127.0.0.1';
FLUSH PRIVILEGES;
SQL
mariadb -u root "$db" < 002_SARDAO/db/schema.sql
echo "database $db ready on $host:$port"
