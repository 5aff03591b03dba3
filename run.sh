#!/usr/bin/env bash
# ./run.sh test                              builds, then runs the NUnit fixture against the stand-ins
# ./run.sh example [registryKey] [version]   builds, then runs the example against the stand-ins
set -e
cd "$(dirname "$0")"
job=${1:-test}
shift || true
dotnet build -nologo -v q stubs/EvaluateGraphicsCardServer/EvaluateGraphicsCardServer.csproj
dotnet build -nologo -v q example/Example.csproj

mono stubs/EvaluateGraphicsCardServer/bin/Debug/net48/EvaluateGraphicsCardServer.exe &
server=$!
trap 'kill $server' EXIT
for i in $(seq 60); do
  (: </dev/tcp/127.0.0.1/8731 && : </dev/tcp/127.0.0.1/8732) 2>/dev/null && break
  sleep 1
done

export MONO_REGISTRY_PATH=$PWD/stubs/machine
set +e
case $job in
  test)
    mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" \
      src/bin/Debug/net48/eDrawingsGraphicsCardClient.dll --noresult ;;
  example)
    mono example/bin/Debug/net48/Example.exe "$@" ;;
  *)
    echo "usage: $0 test | example [registryKey] [version]" >&2; false ;;
esac
