#!/usr/bin/env bash
# Installs what the program needs from Debian's packages.
set -e
export DEBIAN_FRONTEND=noninteractive
apt-get update -q
apt-get install -y -q mono-complete mono-fastcgi-server4 nginx
apt-get install -y -q postgresql
