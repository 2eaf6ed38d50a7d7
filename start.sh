#!/usr/bin/env bash
# Starts the portal's site on 127.0.0.1:8080: the SQL Server stand-in with db/schema.sql, Dovecot
# (the oil lab's POP3 mailbox), fastcgi-mono-server4 and nginx. Ctrl-C stops them all.
set -euo pipefail
cd "$(dirname "$0")"
top=$PWD
[ -f web/bin/Business.dll ] && [ -f stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll ] || dotnet build Monitoring.slnx -nologo -v q
run=${RUN_DIR:-/tmp/monitorportal}
rm -rf "$run"
mkdir -p "$run"/mail/alerts/Maildir/{new,cur,tmp} "$run"/nginx
pids=()
trap 'kill "${pids[@]}" 2>/dev/null; wait' EXIT
trap 'exit 0' INT TERM

dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll 14330 db/schema.sql > "$run/sqlserver.log" 2>&1 & pids+=($!)

# the mailbox user and password that web/Web.config names
echo "alerts:{PLAIN}alerts-password" > "$run/users"
chown -R mail:mail "$run/mail"
sed "s|@RUN@|$run|g" stubs/dovecot/dovecot.conf > "$run/dovecot.conf"
dovecot -F -c "$run/dovecot.conf" & pids+=($!)

MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$top/web" /socket=tcp:127.0.0.1:9000 > "$run/fastcgi.log" 2>&1 & pids+=($!)

cat > "$run/nginx.conf" <<EOF
user root;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
    access_log $run/nginx-access.log;
    client_body_temp_path $run/nginx/body;
    fastcgi_temp_path $run/nginx/fastcgi;
    proxy_temp_path $run/nginx/proxy;
    uwsgi_temp_path $run/nginx/uwsgi;
    scgi_temp_path $run/nginx/scgi;
    server {
        listen 127.0.0.1:8080;
        root $top/web;
        location / {
            index Default.aspx;
            fastcgi_index Default.aspx;
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param PATH_INFO "";
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        }
    }
}
EOF
nginx -c "$run/nginx.conf" -g 'daemon off;' & pids+=($!)

for port in 14330 1110 9000 8080; do
    for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
done
echo "Site: http://127.0.0.1:8080/Default.aspx (logs in $run)"
wait
