#!/bin/sh
# Runs the program against the stand-in servers of stubs/server.py on this machine: builds it,
# starts the server on a free port, runs a copy of the build (in src/bin/with-stubs, so its user
# settings outlive the run) whose CarManagerV3.exe.config points the ImageServerUrl,
# UpdateServerUrl and CarDataUrl settings at that server, and stops the server when the program
# ends.
# Usage: stubs/start.sh [--user NAME:PASS] [car file]   (needs a display, e.g. under xvfb-run)
set -e
here=$(cd "$(dirname "$0")" && pwd)
root=$(dirname "$here")
user=""
if [ "$1" = "--user" ]; then
  user="--user $2"
  shift 2
fi

dotnet build "$root/src/CarManagerV3.csproj" -c Release -nologo -v q >/dev/null

port=$(python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
python3 "$here/server.py" "$port" $user &
server=$!
trap 'kill $server' EXIT
run="$root/src/bin/with-stubs"
mkdir -p "$run"

cp -r "$root/src/bin/Release/net48/." "$run/"
url="http://127.0.0.1:$port"
sed -i -e "s#https://cdn.imagin.studio#$url#" -e "s#https://git.example#$url#" \
  -e "s#https://static.carsdata.example/carmgm/merged-cars.json#$url/carmgm/merged-cars.json#" \
  "$run/CarManagerV3.exe.config"
sleep 1
mono "$run/CarManagerV3.exe" "$@"
