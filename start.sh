#!/usr/bin/env bash
# Builds and serves src/ on http://127.0.0.1:8080 (nginx, fastcgi-mono-server4).
set -e
dotnet build src
mkdir -p src/App_Data
nginx -p "$PWD" -c nginx.conf
exec fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000
