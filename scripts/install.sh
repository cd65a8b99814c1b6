#!/usr/bin/env bash
# Installs what the machines lack: Mono with ASP.NET MVC 3, Mono's FastCGI server, nginx and MariaDB (Debian packages).
set -e
pkgs="mono-complete libmono-system-web-mvc3.0-cil mono-fastcgi-server4 nginx-light mariadb-server"
missing=""
for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi
