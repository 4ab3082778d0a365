#!/usr/bin/env bash
# Stand-in for SQL Server: MariaDB from Debian's packages, in its MSSQL sql_mode, serves the
# library here. Installs mariadb-server when missing, starts it when it is not running, creates
# the database and the user that the App.config files name (INV, inv@localhost) and loads
# Database/INV.sql afresh. Safe to run twice.
set -e
top=$(cd "$(dirname "$0")/../.." && pwd)
if ! command -v mariadbd >/dev/null 2>&1; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mariadb-server >/dev/null
fi
if ! mariadb-admin ping --silent >/dev/null 2>&1; then
  service mariadb start >/dev/null
fi
mariadb <<'SQL'
DROP DATABASE IF EXISTS INV;
CREATE DATABASE INV CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'inv'@'localhost' IDENTIFIED BY 'inv';
GRANT ALL ON INV.* TO 'inv'@'localhost';
SQL
mariadb INV < "$top/Database/INV.sql"
echo "INV database loaded"
