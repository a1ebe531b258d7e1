#!/usr/bin/env bash
# Installs what the tests need (Debian's PHP 8.2, which runs the extensions), builds everything and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"

SUDO=$([ "$(id -u)" = 0 ] || echo sudo)
$SUDO apt-get update -qq
$SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq php8.2-cli php8.2-xml php8.2-mbstring php8.2-xmlrpc \
	php8.2-dba php8.2-mcrypt php8.2-gd php8.2-zip gettext libimage-exiftool-perl fonts-dejavu-core fonts-urw-base35 >/dev/null

dotnet test Phalanger.sln
