#!/usr/bin/env bash
# Stands in for the shop's printer: Debian's CUPS scheduler (cupsd, started by hand, no systemd) with
# the cups-pdf driver as the default queue "PDF". A print lands as a PDF in ~/PDF of the user who
# printed (the home named in /etc/passwd, not $HOME; for root, /root/PDF).
# Needs the Debian packages cups, cups-client and printer-driver-cups-pdf; run as root.
set -euo pipefail
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    mkdir -p /run/cups
    cupsd
    for i in $(seq 50); do
        lpstat -r 2>/dev/null | grep -q "is running" && break
        sleep 0.2
    done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
    lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null
fi
lpadmin -d PDF
lpstat -d
