#!/usr/bin/env bash
# Starts MariaDB when it is not running, creates the user t1 (password t1) and the databases t1 and t1_game
# from SeldaLio.T1.DAL/sql/schema.sql when they are absent. Safe to run again.
set -e
cd "$(dirname "$0")/.."
if ! mysqladmin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || (mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld && (mysqld_safe --user=mysql >/dev/null 2>&1 &))
    for i in $(seq 60); do mysqladmin ping --silent >/dev/null 2>&1 && break; sleep 1; done
    mysqladmin ping --silent >/dev/null 2>&1 || { echo "MariaDB did not start"; exit 1; }
fi
for host in localhost 127.0.0.1; do
    mariadb -e "CREATE USER IF NOT EXISTS 't1'@'$host' IDENTIFIED BY 't1'; GRANT ALL PRIVILEGES ON t1.* TO 't1'@'$host'; GRANT ALL PRIVILEGES ON t1_game.* TO 't1'@'$host';"
done
for db in t1 t1_game; do
    if [ -z "$(mariadb -N -e "SHOW DATABASES LIKE '$db'")" ]; then
        mariadb -e "CREATE DATABASE $db CHARACTER SET utf8mb4"
        mariadb "$db" < SeldaLio.T1.DAL/sql/schema.sql || { mariadb -e "DROP DATABASE $db"; exit 1; }
        echo "created database $db"
    fi
done
