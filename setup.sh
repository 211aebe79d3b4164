#!/usr/bin/env bash
# Installs and starts what the hospital program needs on this machine: Mono to run it, MariaDB as its
# MySQL server, CUPS with a PDF printer as its printer, Xvfb as a display. Running it again does no harm.
set -e
cd "$(dirname "$0")"
need=""
for p in mono-complete mariadb-server cups printer-driver-cups-pdf poppler-utils xvfb xauth; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi

# MariaDB on localhost:3306, root with the password that functions.password names.
if ! mysqladmin ping --silent 2>/dev/null; then
  mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
  (mysqld_safe >/dev/null 2>&1 &)
  for i in $(seq 60); do mysqladmin ping --silent 2>/dev/null && break; sleep 1; done
fi
password=$(grep -oP 'public static string password = "\K[^"]*' hospital/src/Shared/functions.cs)
mysql -uroot -e "ALTER USER root@localhost IDENTIFIED VIA unix_socket OR mysql_native_password USING PASSWORD('$password')"
if ! mysql -uroot -e "USE hospital" 2>/dev/null; then
  mysql -uroot -e "CREATE DATABASE hospital"
  mysql -uroot hospital < hospital/hospital.sql
fi

# CUPS with cups-pdf as the default printer: a printed page lands as a PDF in ~/PDF.
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  (cupsd >/dev/null 2>&1 || true)
  for i in $(seq 30); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 1; done
fi
if ! lpstat -d 2>/dev/null | grep -q "PDF"; then
  lpadmin -p PDF -v cups-pdf:/ -E -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
  lpadmin -d PDF
fi
