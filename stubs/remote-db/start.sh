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
driver_lib=/usr/lib/x86_64-linux-gnu/odbc/libmaodbc.so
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
    echo "start.sh: $driver_lib is missing; install odbc-mariadb" >&2
    exit 1
fi

# --- MariaDB ---------------------------------------------------------------------------------

if ! mariadb-admin --silent ping >/dev/null 2>&1; then
    if [ ! -d /var/lib/mysql/mysql ]; then
        mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
    fi
    mkdir -p /run/mysqld /var/log/mysql
    chown mysql:mysql /run/mysqld /var/log/mysql
    setsid mysqld_safe --user=mysql --skip-syslog --log-error=/var/log/mysql/error.log \
        --sql-mode="$sql_mode" </dev/null >/dev/null 2>&1 &
    for _ in $(seq 60); do
        if mariadb-admin --silent ping >/dev/null 2>&1; then
            break
        fi
        sleep 1
    done
    if ! mariadb-admin --silent ping >/dev/null 2>&1; then
        echo "start.sh: MariaDB did not come up; see /var/log/mysql/error.log" >&2
        tail -n 20 /var/log/mysql/error.log >&2 || true
        exit 1
    fi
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

# --- FTP -------------------------------------------------------------------------------------

ftp_answers()
{
    (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null
}

if ! ftp_answers; then
    # Debian's python3, which has pyftpdlib, whatever python3 comes first on PATH.
    setsid /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -d "$ftp_root" -u ixletec -P ixletec \
        </dev/null >/var/log/ixletec-ftp.log 2>&1 &
    for _ in $(seq 30); do
        if ftp_answers; then
            break
        fi
        sleep 0.5
    done
    if ! ftp_answers; then
        echo "start.sh: the FTP server did not come up; see /var/log/ixletec-ftp.log" >&2
        tail -n 20 /var/log/ixletec-ftp.log >&2 || true
        exit 1
    fi
fi

# --- SMTP ------------------------------------------------------------------------------------

mail_dir=/var/spool/ixletec-mail

smtp_answers()
{
    (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null
}

if ! smtp_answers; then
    # aiosmtpd's own Mailbox handler keeps every message as a file in a Maildir.
    setsid /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$mail_dir" \
        </dev/null >/var/log/ixletec-smtp.log 2>&1 &
    for _ in $(seq 30); do
        if smtp_answers; then
            break
        fi
        sleep 0.5
    done
    if ! smtp_answers; then
        echo "start.sh: the SMTP server did not come up; see /var/log/ixletec-smtp.log" >&2
        tail -n 20 /var/log/ixletec-smtp.log >&2 || true
        exit 1
    fi
fi

echo "start.sh: MariaDB (vallatro_prod) on 127.0.0.1:3306, FTP on 127.0.0.1:2121 and SMTP on 127.0.0.1:2525 (mail in $mail_dir/new) are up"
