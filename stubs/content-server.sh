#!/usr/bin/env bash
# Stand-in for the content server: serves the feed files of FOLDER over HTTP on 127.0.0.1, a feed
# path being the file's path under FOLDER (the query the program adds is not looked at).
# Usage: bash stubs/content-server.sh FOLDER [PORT]   (PORT 8080 is the program's default)
set -eu
exec python3 -m http.server "${2:-8080}" --bind 127.0.0.1 --directory "${1:?usage: content-server.sh FOLDER [PORT]}"
