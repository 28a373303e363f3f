#!/usr/bin/env bash
# Builds the program when its sources changed and starts it under Mono from its output folder,
# where it keeps its data under Resources/. On a machine with no display: xvfb-run -a ./start.sh
set -e
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/src/Talvovio.csproj" -nologo -v q
cd "$here/src/bin/Debug/net48"
# libgdiplus opens the literal name the code gives Image.FromFile, so every image also gets a link
# named with the code's backslash path, e.g. '.\Resources\Images\talvovioBg.jpg'.
for f in Resources/Images/*; do
  ln -sfn "$f" ".\\Resources\\Images\\${f##*/}"
done
export MONO_IOMAP=all LANG=en_US.UTF-8
exec mono Talvovio.exe "$@"
