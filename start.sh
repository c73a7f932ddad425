#!/usr/bin/env bash
# Starts the web page on http://127.0.0.1:8080/: the SQL Server stand-in on the database ($DB, else
# App_Data/DatabaseEsempio.mdf, made from DatabaseEsempio.sql when missing), fastcgi-mono-server4 on
# the app's root and nginx in front of it. Ending it (Ctrl-C) stops all three.
set -e
root=$(cd "$(dirname "$0")" && pwd)
app=$root/WebEsempioMVC
db=${DB:-$app/App_Data/DatabaseEsempio.mdf}
[ -f "$app/bin/WebEsempioMVC.dll" ] && [ -f "$root/stubs/SqlServer/bin/SqlServer.exe" ] || dotnet build "$root/BackEnd.slnx"
[ -f "$db" ] || sqlite3 "$db" < "$app/App_Data/DatabaseEsempio.sql"
run=$(mktemp -d)
ln -s "$app" "$run/html"
trap 'kill $(jobs -p) 2> /dev/null; rm -rf "$run"' EXIT
trap exit INT TERM
mono "$root/stubs/SqlServer/bin/SqlServer.exe" "$db" &
fastcgi-mono-server4 /applications=/:"$app" /socket=tcp:127.0.0.1:9001 &
nginx -p "$run" -c "$app/nginx.conf" &
wait
