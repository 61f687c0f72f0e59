#!/usr/bin/env bash
# Starts LanneDex under Mono with the SQL Server stand-in on 127.0.0.1:1433 (build first: dotnet build LanneDex.sln).
# The databases are kept in $LANNEDEX_VERI (default ~/.lannedex); the settings file is LanneDex/Ayarlar.ini.
set -e
cd "$(dirname "$0")"
VERI=${LANNEDEX_VERI:-$HOME/.lannedex}
mkdir -p "$VERI"
mono stubs/SqlServer/bin/Debug/net48/SqlServerStandIn.exe --data "$VERI" &
SQL=$!
trap 'kill $SQL 2>/dev/null' EXIT
sleep 3
cd LanneDex/bin/Debug/net48
# The program runs under the Turkish culture, as its users run it (its SQL writes dates through the culture).
LANG=tr_TR.UTF-8 LC_ALL=tr_TR.UTF-8 MONO_IOMAP=all mono LanneDex.exe
