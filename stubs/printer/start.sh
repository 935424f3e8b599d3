#!/bin/sh
# Stand-in for the label printer: starts Debian's CUPS (root, loopback only) and adds the queue LabelPrinter,
# whose backend writes each job into /var/spool/labelprinter.
set -e
install -m 700 "$(dirname "$0")/labelfile" /usr/lib/cups/backend/labelfile
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 100); do lpstat -r | grep -q 'is running' && break; sleep 0.2; done
lpadmin -p LabelPrinter -E -v labelfile:/var/spool/labelprinter -m raw
