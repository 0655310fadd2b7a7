#!/usr/bin/env bash
# Runs the updater (JalriTix) against its server stand-in stubs/updater, served on 127.0.0.1.
# Usage: scripts/run-updater.sh [app folder]   (default: the built updater, JalriTix/bin/Debug/net48)
# Afterwards the app folder holds log/Download.log and log/Download.htm.
set -euo pipefail
SCRIPT="$(realpath "$0")"
APP="$(realpath -m "${1:-$(dirname "$SCRIPT")/../JalriTix/bin/Debug/net48}")"
if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a "$SCRIPT" "$APP"; fi
cd "$(dirname "$SCRIPT")/.."
mkdir -p "$APP"
if [ ! -f "$APP/JalriTix.exe" ]; then
    dotnet build JalriTix/JalriTix.csproj
    [ "$APP" = "$(realpath JalriTix/bin/Debug/net48)" ] || cp -r JalriTix/bin/Debug/net48/. "$APP"
fi
# The main program (RunAP), if built, belongs in the same app folder: the updater starts it at the end.
MAIN=ZalnoDor/bin/Debug/net48
if [ -f "$MAIN/Lanverel_I01.exe" ] && [ ! -f "$APP/Lanverel_I01.exe" ]; then cp -rn "$MAIN/." "$APP"; fi

# The served folder: the stand-in's files, plus list rows for built assemblies with their own version and size
# (the updater finds them up to date).
SERVE="$(mktemp -d)"
cp -r stubs/updater/. "$SERVE"
for f in JalriTix.exe System.Resources.Extensions.dll; do
    ver="$(csharp -e "print(System.Diagnostics.FileVersionInfo.GetVersionInfo(\"$APP/$f\").FileVersion);")"
    echo "$f,APP,$ver,$(stat -c %s "$APP/$f")" >> "$SERVE/DownloadList.csv"
done
# The list's Compress=Y row: the stand-in self-extracting archive, built from stubs/SelfExtract.
ARCHIVE=stubs/SelfExtract/bin/Debug/net48/SelfExtract.exe
[ -f "$ARCHIVE" ] || dotnet build stubs/SelfExtract/SelfExtract.csproj
cp "$ARCHIVE" "$SERVE"

PORT="$(python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')"
python3 -m http.server --bind 127.0.0.1 --directory "$SERVE" "$PORT" > "$SERVE.server.log" 2>&1 &
SERVER=$!
trap 'kill $SERVER 2>/dev/null; wait $SERVER 2>/dev/null || true; rm -rf "$SERVE" "$SERVE.server.log"' EXIT
for i in $(seq 50); do
    python3 -c "import urllib.request; urllib.request.urlopen('http://127.0.0.1:$PORT/')" 2>/dev/null && break
    sleep 0.1
done

# Point the built updater's UpdateURL at the server.
python3 - "$APP/JalriTix.exe.config" "http://127.0.0.1:$PORT" <<'EOF'
import re, sys
path, url = sys.argv[1], sys.argv[2]
text = open(path, encoding="utf-8").read()
text = re.sub(r'(<setting name="UpdateURL"[^>]*>\s*<value>)[^<]*(</value>)', lambda m: m.group(1) + url + m.group(2), text)
open(path, "w", encoding="utf-8").write(text)
EOF

echo "List served at http://127.0.0.1:$PORT/DownloadList.csv:"
cat "$SERVE/DownloadList.csv"
(cd "$APP" && MONO_IOMAP=all mono JalriTix.exe)
echo "--- $APP/log/Download.log"
cat "$APP/log/Download.log"
echo "--- $APP/log/Download.htm"
cat "$APP/log/Download.htm"
