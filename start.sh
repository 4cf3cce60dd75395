#!/bin/sh
# Runs the game headless: builds, starts the stand-in game servers (stubs/GameServer) with a scenario,
# then the game (stubs/Player) with an input file, and stops the servers when the game ends.
#   ./start.sh [SCENARIO] [INPUT] [--data DIR] [--resources DIR] [--develop]
# SCENARIO defaults to stubs/GameServer/scenarios/login.xml, INPUT to stubs/Player/inputs/login.txt.
set -e
root=$(cd "$(dirname "$0")" && pwd)
scenario=${1:-$root/stubs/GameServer/scenarios/login.xml}
input=${2:-$root/stubs/Player/inputs/login.txt}
[ $# -gt 0 ] && shift
[ $# -gt 0 ] && shift

work=$(mktemp -d)
for project in GameServer Player; do
	if ! dotnet build "$root/stubs/$project/$project.csproj" -nologo -v q > "$work/build.log" 2>&1; then
		cat "$work/build.log"
		exit 1
	fi
done

# The servers stop at the end of their standard input: this script holds it open on descriptor 3.
mkfifo "$work/servers.in"
dotnet "$root/stubs/GameServer/bin/Debug/net10.0/GameServer.dll" "$scenario" < "$work/servers.in" > "$work/servers.log" 2>&1 &
server=$!
exec 3> "$work/servers.in"
trap 'exec 3>&-; wait $server; echo "(game servers stopped; their log: $work/servers.log)"' EXIT
until grep -q "GameServer up" "$work/servers.log"; do
	if ! kill -0 $server 2> /dev/null; then
		cat "$work/servers.log"
		exit 1
	fi
	sleep 0.2
done

dotnet "$root/stubs/Player/bin/Debug/net10.0/Player.dll" "$input" "$@"
