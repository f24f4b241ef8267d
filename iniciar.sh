#!/bin/sh
# Builds and starts the program under Mono, from its own folder (the templates are read from there),
# with the stand-ins of stubs/ in place of the HD DVD simulator and of Windows' file browser.
set -e
raiz=$(cd "$(dirname "$0")" && pwd)
dotnet build "$raiz/src/Generador_Codigo_HD_DVD.csproj"
cd "$raiz/src/bin/Debug"
sed -i "s#key=\"RutaSimulador\" value=\"[^\"]*\"#key=\"RutaSimulador\" value=\"$raiz/stubs/HDiSim.exe\"#" Generador_Codigo_HD_DVD.exe.config
export PATH="$raiz/stubs:$PATH" MONO_IOMAP=all
if [ -n "$DISPLAY" ]; then
	exec mono Generador_Codigo_HD_DVD.exe
else
	exec xvfb-run -a -s "-screen 0 1920x1080x24" mono Generador_Codigo_HD_DVD.exe
fi
