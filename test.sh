#!/usr/bin/env bash
# Builds the solution, starts the stand-ins and runs every test under Mono; prints "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Monitoring.slnx -nologo -v q
export MONO_IOMAP=all
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait' EXIT
# the site with its hosts and stand-ins (the SQL Server stand-in on the port tests/App.config names)
rm -rf web/Mails
export RUN_DIR=$(mktemp -d) POP3_MAILDIR
POP3_MAILDIR=$RUN_DIR/mail/alerts/Maildir
./start.sh > /tmp/site.log 2>&1 & pids+=($!)
for i in $(seq 150); do grep -q "^Site:" /tmp/site.log && break; sleep 0.2; done
grep -q "^Site:" /tmp/site.log || { cat /tmp/site.log; exit 1; }
# an SMTP server on the port that tests/App.config names, delivering to a maildir
export SMTP_MAILBOX=$(mktemp -d)/mailbox
# (the portal's HTML lines are longer than aiosmtpd's default limit)
/usr/bin/python3 -c 'import sys, aiosmtpd.smtp, aiosmtpd.main; aiosmtpd.smtp.SMTP.line_length_limit = 1 << 20; sys.exit(aiosmtpd.main.main())' -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox "$SMTP_MAILBOX" & pids+=($!)
for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null && break; sleep 0.2; done
set +e
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll "$@" | tee /tmp/xunit.out
status=${PIPESTATUS[0]}
set -e
awk -F'[:,] *' '/Tests  Total:/ { print "tests: " ($2 - $4 - $6 - $8) " passed, " ($4 + $6) " failed" }' /tmp/xunit.out
exit $status
