#!/usr/bin/env bash
# Builds if needed, then serves the program at http://127.0.0.1:${APP_PORT:-8080}/ with its stand-ins until stopped.
set -e
. "$(dirname "$0")/services.sh"
build_all
trap stop_all EXIT INT TERM
start_all
echo "serving http://127.0.0.1:$APP_PORT/ (Ctrl-C stops)"
wait
