#!/usr/bin/env bash
# Installs what the tests need (Debian's PHP 8.2, which runs the extensions, and the servers that modules talk to),
# starts the servers on loopback with the tests' own accounts, builds everything and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"

SUDO=$([ "$(id -u)" = 0 ] || echo sudo)
$SUDO apt-get update -qq
$SUDO env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq php8.2-cli php8.2-xml php8.2-mbstring php8.2-xmlrpc \
	php8.2-dba php8.2-mcrypt php8.2-gd php8.2-zip gettext libimage-exiftool-perl fonts-dejavu-core fonts-urw-base35 \
	tzdata netbase python3-pyftpdlib dnsmasq-base php8.2-imap php8.2-pgsql php8.2-snmp php8.2-ldap php8.2-interbase \
	dovecot-imapd postgresql snmpd slapd ldap-utils firebird3.0-server php8.2-gmp php8.2-sqlite3 \
	php-fpdf poppler-utils yaz >/dev/null

# The servers, on loopback; the tests find each through its setting.
SERVERS=$(mktemp -d)
chmod 755 "$SERVERS"
PG=/usr/lib/postgresql/$(ls /usr/lib/postgresql | sort -n | tail -1)/bin
stop() {
	$SUDO runuser -u postgres -- "$PG/pg_ctl" -D "$SERVERS/pg/data" -m fast stop >/dev/null 2>&1 || true
	[ -z "${FIREBIRD:-}" ] || $SUDO pkill -P "$FIREBIRD" || true
	kill $(jobs -p) 2>/dev/null || true
	$SUDO rm -rf "$SERVERS"
}
trap stop EXIT
wait_for() { for i in $(seq 100); do (echo >"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return; sleep 0.1; done; }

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

mkdir -p "$SERVERS/imap/home" "$SERVERS/imap/run"
chown nobody:nogroup "$SERVERS/imap/home"
echo 'phalanger:{PLAIN}imap-secret' >"$SERVERS/imap/passwd"
cat >"$SERVERS/imap/dovecot.conf" <<CONF
protocols = imap
listen = 127.0.0.1
base_dir = $SERVERS/imap/run
state_dir = $SERVERS/imap/run
log_path = $SERVERS/imap/dovecot.log
ssl = no
disable_plaintext_auth = no
auth_mechanisms = plain login
passdb {
  driver = passwd-file
  args = scheme=PLAIN username_format=%u $SERVERS/imap/passwd
}
userdb {
  driver = static
  args = uid=nobody gid=nogroup home=$SERVERS/imap/home/%u
}
mail_location = maildir:~/Maildir
service imap-login {
  inet_listener imap {
    address = 127.0.0.1
    port = 1143
  }
  inet_listener imaps {
    port = 0
  }
}
service pop3-login {
  inet_listener pop3 {
    port = 0
  }
}
CONF
dovecot -c "$SERVERS/imap/dovecot.conf" -F >"$SERVERS/imap/out.log" 2>&1 &
export PHALANGER_IMAP=imap://phalanger:imap-secret@127.0.0.1:1143

mkdir "$SERVERS/pg"
chown postgres "$SERVERS/pg"
runuser -u postgres -- "$PG/initdb" -D "$SERVERS/pg/data" -U phalanger --auth=trust >/dev/null
runuser -u postgres -- "$PG/pg_ctl" -D "$SERVERS/pg/data" -o "-p 5433 -k $SERVERS/pg -c listen_addresses=127.0.0.1" \
	-l "$SERVERS/pg/log" -w start >/dev/null
runuser -u postgres -- "$PG/createdb" -h 127.0.0.1 -p 5433 -U phalanger phalanger
export PHALANGER_PGSQL="host=127.0.0.1 port=5433 dbname=phalanger user=phalanger"

printf 'agentAddress udp:127.0.0.1:1161\nrocommunity phalanger 127.0.0.1\nsysDescr Phalanger test agent\n' >"$SERVERS/snmpd.conf"
snmpd -f -Lf "$SERVERS/snmpd.log" -C -c "$SERVERS/snmpd.conf" -p "$SERVERS/snmpd.pid" &
export PHALANGER_SNMP=127.0.0.1:1161 PHALANGER_SNMP_COMMUNITY=phalanger

mkdir "$SERVERS/ldap"
cat >"$SERVERS/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
allow bind_v2
pidfile $SERVERS/slapd.pid
modulepath /usr/lib/ldap
moduleload back_mdb
database mdb
suffix "dc=phalanger,dc=test"
rootdn "cn=admin,dc=phalanger,dc=test"
rootpw ldap-secret
directory $SERVERS/ldap
CONF
slapd -h ldap://127.0.0.1:3890/ -f "$SERVERS/slapd.conf" -d 0 >"$SERVERS/slapd.log" 2>&1 &
wait_for 3890
printf 'dn: dc=phalanger,dc=test\nobjectClass: dcObject\nobjectClass: organization\ndc: phalanger\no: Phalanger\n' |
	ldapadd -x -H ldap://127.0.0.1:3890 -D cn=admin,dc=phalanger,dc=test -w ldap-secret >/dev/null
export PHALANGER_LDAP=ldap://127.0.0.1:3890 PHALANGER_LDAP_ADMIN=cn=admin,dc=phalanger,dc=test PHALANGER_LDAP_PASSWORD=ldap-secret

mkdir "$SERVERS/firebird"
chown firebird "$SERVERS/firebird"
runuser -u firebird -- /usr/sbin/firebird >"$SERVERS/firebird.log" 2>&1 &
FIREBIRD=$!
wait_for 3050
. /etc/firebird/3.0/SYSDBA.password
export PHALANGER_INTERBASE="127.0.0.1/3050:$SERVERS/firebird/test.fdb" PHALANGER_INTERBASE_USER=SYSDBA PHALANGER_INTERBASE_PASSWORD="$ISC_PASSWORD"
echo "CREATE DATABASE '$PHALANGER_INTERBASE' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD';" | isql-fb -q

# yaz-ztest answers a scan from the word list of its directory ("word:count" lines)
mkdir "$SERVERS/yaz"
printf 'apple:3\nbanana:5\ncherry:2\n' >"$SERVERS/yaz/dummy-words"
(cd "$SERVERS/yaz" && exec yaz-ztest tcp:127.0.0.1:2100 >"$SERVERS/yaz.log" 2>&1) &
wait_for 2100
export PHALANGER_YAZ=127.0.0.1:2100

dotnet test Phalanger.sln
