#!/usr/bin/env bash
# Builds src/ and serves it on http://127.0.0.1:8080: nginx in front of fastcgi-mono-server4. Run from the repo root.
set -e
dotnet build src
mkdir -p src/App_Data
nginx -p "$PWD" -c nginx.conf
exec fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000
