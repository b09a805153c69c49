#!/bin/sh
# Serves the web reports with xsp4 on 127.0.0.1 (port: first argument, default 8080), from the
# folder FM.WebReports (build it first: dotnet build FM.WebReports/FM.WebReports.csproj).
# Debian's xsp4 4.2 names TLS types of Mono.Security that Mono 6 has dropped, and stops with a
# TypeLoadException. So this builds once, under obj/xsp4, Mono's own Mono.Security with those types
# added (stubs/MonoSecurityTls/MonoSecurityTls.cs), and runs xsp4 beside it; the site's bin gets the same copy.
set -e
here=$(cd "$(dirname "$0")" && pwd)
site=$(dirname "$here")
out="$site/obj/xsp4"
if [ ! -f "$out/Mono.Security.dll" ]; then
  mkdir -p "$out"
  monodis /usr/lib/mono/4.5/Mono.Security.dll > "$out/Mono.Security.il"
  mcs -nologo -target:library -out:"$out/MonoSecurityTls.dll" "$here/../../stubs/MonoSecurityTls/MonoSecurityTls.cs"
  monodis "$out/MonoSecurityTls.dll" | sed -n '/^\.namespace/,$p' >> "$out/Mono.Security.il"
  ilasm /dll /quiet /output:"$out/Mono.Security.dll" "$out/Mono.Security.il"
  cp /usr/lib/mono/4.5/xsp4.exe /usr/lib/mono/4.5/Mono.WebServer2.dll "$out/"
fi
cp "$out/Mono.Security.dll" "$site/bin/"
cd "$site"
exec mono "$out/xsp4.exe" --root "$site" --address 127.0.0.1 --port "${1:-8080}" --nonstop
