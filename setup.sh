#!/bin/bash
# Installs and starts what the build, the tests and the program need, on Debian as root.
# Safe to run again: it creates the database, its user and its tables only where they are missing.
set -e
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
# Before MariaDB's first start: the SQL names one table both kqResult and KQResult.
mkdir -p /etc/mysql/mariadb.conf.d
printf '[mysqld]\nlower_case_table_names=1\n' > /etc/mysql/mariadb.conf.d/90-kq.cnf
apt-get update
apt-get install -y mono-complete xvfb xauth mariadb-server fonts-wqy-zenhei
mariadb-admin ping --silent 2>/dev/null || /etc/init.d/mariadb start
until mariadb-admin ping --silent 2>/dev/null; do sleep 1; done
mariadb -e "create database if not exists kq;
  create user if not exists 'kq'@'localhost' identified by 'kq';
  create user if not exists 'kq'@'127.0.0.1' identified by 'kq';
  grant all on kq.* to 'kq'@'localhost', 'kq'@'127.0.0.1';"
mariadb kq -e "select 1 from kqSource limit 0" >/dev/null 2>&1 || mariadb kq < FenlaLix.KQ/schema.sql
