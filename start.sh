#!/usr/bin/env bash
# 编译网站并在 http://127.0.0.1:8080/ 启动：fastcgi-mono-server4 在 127.0.0.1:9000，前面是 nginx。Ctrl+C 结束。
set -e
cd "$(dirname "$0")"
dotnet build WebSite.csproj -v q -nologo
mkdir -p out/nginx/tmp
fastcgi-mono-server4 /applications=/:"$PWD/out/site" /socket=tcp:127.0.0.1:9000 &
mono=$!
trap 'kill $mono' EXIT
nginx -p "$PWD/out/nginx/" -c "$PWD/nginx.conf"
