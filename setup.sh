#!/bin/bash
# Installs the Debian packages that the project needs, starts its own PostgreSQL 15 cluster on
# 127.0.0.1:5433 and loads Domain/Films.sql into its database filmsrus. Safe to run again: it
# reloads the sample films.
set -e
cd "$(dirname "$0")"
bin=/usr/lib/postgresql/15/bin
data=/tmp/filmsrus-pg
packages="mono-runtime mono-devel mono-fastcgi-server4 nginx-light libmono-system-web-mvc3.0-cil
    libmono-system-web-razor2.0-cil libmono-system-web-webpages2.0-cil libmono-system-web-webpages-razor2.0-cil
    libmono-microsoft-web-infrastructure1.0-cil postgresql-15 curl"
dpkg -s $packages > /dev/null 2>&1 || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $packages > /dev/null; }
if [ ! -d $data ]; then
    install -d -o postgres $data
    su postgres -c "$bin/initdb -D $data -A trust -U postgres" > /dev/null
fi
# A postmaster.pid left by a server that no longer runs can name a process that does: ask the port.
if ! $bin/pg_isready -q -h 127.0.0.1 -p 5433; then
    rm -f $data/postmaster.pid
    su postgres -c "$bin/pg_ctl start -w -D $data -l $data/log -o '-h 127.0.0.1 -p 5433 -k \"\"'"
fi
psql="env PGOPTIONS=--client-min-messages=warning psql -q -h 127.0.0.1 -p 5433 -U postgres"
$psql -tc "SELECT 1 FROM pg_database WHERE datname = 'filmsrus'" | grep -q 1 || $psql -c "CREATE DATABASE filmsrus"
$psql -d filmsrus -v ON_ERROR_STOP=1 -f Domain/Films.sql
