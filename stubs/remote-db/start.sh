#!/usr/bin/env bash
# Starts the stand-ins for the program's three servers on this machine, as root, and leaves them
# running; safe to run again (it only starts or loads what is missing):
#  - the central "HomeSource" MySQL database: Debian's MariaDB on 127.0.0.1:3306 with database
#    vallatro_prod and user ixletec/ixletec, loaded from schema.sql and seed.sql when the database
#    is first created, and Debian's MariaDB ODBC driver registered under the name that the
#    program's connection string asks for, "MySQL ODBC 5.1 Driver";
#  - the catalogue image FTP server: pyftpdlib serving stubs/ftp/ read-only on 127.0.0.1:2121,
#    user ixletec, password ixletec;
#  - the SMTP server for the quote e-mails: aiosmtpd on 127.0.0.1:2525, which writes each message
#    it receives as one file into the Maildir /var/spool/ixletec-mail (new messages in new/).
# Needs the Debian packages mariadb-server, odbc-mariadb, unixodbc, python3-pyftpdlib and
# python3-aiosmtpd.
set -euo pipefail

here=$(cd "$(dirname "$0")" && pwd)
ftp_root=$(cd "$here/../ftp" && pwd)
driver_name="MySQL ODBC 5.1 Driver"
# Debian's driver library, in the folder of the machine's own architecture.
driver_lib=$(dpkg -L odbc-mariadb 2>/dev/null | grep '/libmaodbc\.so$' | head -n 1 || true)
# The program's listing query groups by job_id alone, which ONLY_FULL_GROUP_BY refuses; the
# old MySQL server ran without strict modes too.
sql_mode=NO_ENGINE_SUBSTITUTION

for tool in mysqld_safe mariadb mariadb-admin odbcinst; do
    if ! command -v "$tool" >/dev/null; then
        echo "start.sh: $tool is missing; install mariadb-server, odbc-mariadb, unixodbc, python3-pyftpdlib and python3-aiosmtpd" >&2
        exit 1
    fi
done
if [ ! -f "$driver_lib" ]; then
    echo "start.sh: libmaodbc.so is missing; install odbc-mariadb" >&2
    exit 1
fi

# Whether something answers on 127.0.0.1:PORT.
answers()
{
    (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null
}

db_answers()
{
    mariadb-admin --silent ping >/dev/null 2>&1
}

# Runs CHECK... until it succeeds, at most TRIES times PAUSE seconds apart; if it still fails,
# says that NAME did not come up, shows the end of LOG and exits.
wait_for()
{
    local name=$1 log=$2 tries=$3 pause=$4
    shift 4
    for _ in $(seq "$tries"); do
        if "$@"; then
            return
        fi
        sleep "$pause"
    done
    if ! "$@"; then
        echo "start.sh: $name did not come up; see $log" >&2
        tail -n 20 "$log" >&2 || true
        exit 1
    fi
}

# Unless something answers on PORT, starts COMMAND... in the background with its output in LOG
# and waits for it to answer.
start_server()
{
    local port=$1 name=$2 log=$3
    shift 3
    if ! answers "$port"; then
        setsid "$@" </dev/null >"$log" 2>&1 &
        wait_for "$name" "$log" 30 0.5 answers "$port"
    fi
}

# --- MariaDB ---------------------------------------------------------------------------------

if ! db_answers; then
    if [ ! -d /var/lib/mysql/mysql ]; then
        mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
    fi
    mkdir -p /run/mysqld /var/log/mysql
    chown mysql:mysql /run/mysqld /var/log/mysql
    setsid mysqld_safe --user=mysql --skip-syslog --log-error=/var/log/mysql/error.log \
        --sql-mode="$sql_mode" </dev/null >/dev/null 2>&1 &
    wait_for MariaDB /var/log/mysql/error.log 60 1 db_answers
fi

# A server started some other way gets the same mode for its new connections.
mariadb -e "SET GLOBAL sql_mode = '$sql_mode'"

if [ -z "$(mariadb -N -e "SHOW DATABASES LIKE 'vallatro_prod'")" ]; then
    mariadb -e "CREATE DATABASE vallatro_prod CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci"
    if ! mariadb vallatro_prod <"$here/schema.sql" || ! mariadb vallatro_prod <"$here/seed.sql"; then
        # Dropped again so that the next run loads it afresh.
        mariadb -e "DROP DATABASE vallatro_prod"
        echo "start.sh: loading schema.sql or seed.sql failed" >&2
        exit 1
    fi
fi

# The ODBC connection arrives over TCP from 127.0.0.1, which MariaDB may see as localhost.
for host in localhost 127.0.0.1; do
    mariadb -e "CREATE USER IF NOT EXISTS 'ixletec'@'$host' IDENTIFIED BY 'ixletec';
                GRANT ALL PRIVILEGES ON vallatro_prod.* TO 'ixletec'@'$host';"
done

if ! odbcinst -q -d -n "$driver_name" >/dev/null 2>&1; then
    printf '[%s]\nDescription=MariaDB Connector/ODBC\nDriver=%s\n' "$driver_name" "$driver_lib" \
        | odbcinst -i -d -r >/dev/null
fi

# --- FTP and SMTP ----------------------------------------------------------------------------

# Debian's python3, which has pyftpdlib, whatever python3 comes first on PATH.
start_server 2121 "the FTP server" /var/log/ixletec-ftp.log \
    /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -d "$ftp_root" -u ixletec -P ixletec

mail_dir=/var/spool/ixletec-mail
# aiosmtpd's own Mailbox handler keeps every message as a file in a Maildir.
start_server 2525 "the SMTP server" /var/log/ixletec-smtp.log \
    /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$mail_dir"

echo "start.sh: MariaDB (vallatro_prod) on 127.0.0.1:3306, FTP on 127.0.0.1:2121 and SMTP on 127.0.0.1:2525 (mail in $mail_dir/new) are up"
