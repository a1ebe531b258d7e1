#!/usr/bin/env bash
# Installs what the tests need (Debian's PHP 8.2, which runs the extensions), builds everything and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"

SUDO=$([ "$(id -u)" = 0 ] || echo sudo)
$SUDO apt-get update -qq
$SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq php8.2-cli php8.2-xml php8.2-mbstring php8.2-xmlrpc \
	php8.2-dba php8.2-mcrypt php8.2-gd php8.2-zip gettext libimage-exiftool-perl fonts-dejavu-core fonts-urw-base35 \
	tzdata netbase python3-pyftpdlib dnsmasq-base >/dev/null

# The servers that modules talk to, on loopback with the tests' own accounts; the tests find each through its setting.
SERVERS=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$SERVERS"' EXIT
mkdir "$SERVERS/ftp"
/usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -u phalanger -P phalanger-ftp -d "$SERVERS/ftp" >"$SERVERS/ftp.log" 2>&1 &
export PHALANGER_FTP=ftp://phalanger:phalanger-ftp@127.0.0.1:2121
dnsmasq --keep-in-foreground --port=5353 --listen-address=127.0.0.1 --bind-interfaces --no-resolv --no-hosts \
	--conf-file=/dev/null --pid-file= --host-record=www.phalanger.test,127.0.0.5 --host-record=mail.phalanger.test,127.0.0.6 \
	--mx-host=phalanger.test,mail.phalanger.test,10 --mx-host=phalanger.test,backup.phalanger.test,20 \
	--txt-record=phalanger.test,v=test >"$SERVERS/dns.log" 2>&1 &
export PHALANGER_DNS=127.0.0.1:5353
/usr/bin/python3 -u -W ignore -m smtpd -n -c DebuggingServer 127.0.0.1:2525 >"$SERVERS/smtp.log" 2>&1 &
export PHALANGER_SMTP=127.0.0.1:2525 PHALANGER_SMTP_LOG="$SERVERS/smtp.log"

dotnet test Phalanger.sln
