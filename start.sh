#!/usr/bin/env bash
# Starts PD2015 with its stand-ins: builds it, makes the database from src/Database/schema.sql
# when it is missing, starts the sign-in stand-in and runs the program with mono.
set -eu
cd "$(dirname "$0")"
dotnet build src/PD2015.csproj -nologo -v q -clp:ErrorsOnly
bin=src/bin/Debug/net48
if [ ! -f "$bin/PD2015.db" ]; then
  dotnet build stubs/SqlServer/SqlCmd.csproj -nologo -v q -clp:ErrorsOnly
  mono stubs/SqlServer/bin/Debug/net48/SqlCmd.exe -S "$bin" -d PD2015 -i src/Database/schema.sql
fi
python3 stubs/signin/signin.py stubs/signin/users.txt 5080 &
trap 'kill $!' EXIT
cd "$bin" && MONO_IOMAP=all mono PD2015.exe
