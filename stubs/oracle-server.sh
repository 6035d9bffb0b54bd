#!/usr/bin/env bash
# Stand-in for the Oracle server: a local MariaDB speaking Oracle's dialect (sql_mode ORACLE), with the
# database STANDBY, its user standby/standby, and db/schema.sql loaded. Rerunnable: the database is
# dropped and loaded anew each time.
set -euo pipefail
cd "$(dirname "$0")/.."
if ! command -v mysqld >/dev/null; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
service mariadb start
mysql -u root <<'SQL'
SET GLOBAL sql_mode = 'ORACLE';
DROP DATABASE IF EXISTS STANDBY;
CREATE DATABASE STANDBY;
CREATE OR REPLACE USER 'standby'@'localhost' IDENTIFIED BY 'standby';
CREATE OR REPLACE USER 'standby'@'%' IDENTIFIED BY 'standby';
GRANT ALL ON STANDBY.* TO 'standby'@'localhost', 'standby'@'%';
SQL
mysql -u root STANDBY < db/schema.sql
