#!/usr/bin/env bash
# Builds and starts CV_REJESTR under Mono: MariaDB, the program's database user and the
# stand-ins of stubs/ are started first. With no DISPLAY the program runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
PORT="${CV_STUB_PORT:-8765}"
DB_USER="${CV_DB_USER:-cvrej}"
DB_PASS="${CV_DB_PASS:-cvrej}"

dotnet build CV_REJESTR.csproj -nologo -v q
OUT=bin/Debug/net48

mysqladmin ping >/dev/null 2>&1 || service mariadb start
for h in localhost 127.0.0.1; do
  mysql -e "CREATE USER IF NOT EXISTS '$DB_USER'@'$h' IDENTIFIED BY '$DB_PASS'; GRANT ALL ON *.* TO '$DB_USER'@'$h';"
done

if ! (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
  python3 stubs/services.py "$PORT" >/tmp/cv_rejestr_stubs.log 2>&1 &
  sleep 1
fi
# The program reaches the VAT-payer register's stand-in through its register-address setting.
python3 - "$OUT/CV_REJESTR.USER.XML" "http://127.0.0.1:$PORT" <<'PY'
import os, sys, xml.etree.ElementTree as ET
path, url = sys.argv[1], sys.argv[2]
tree = ET.parse(path) if os.path.exists(path) else ET.ElementTree(ET.Element("settings"))
el = tree.getroot().find("mf_api")
if el is None:
    el = ET.SubElement(tree.getroot(), "mf_api")
el.text = url
tree.write(path, encoding="utf-8", xml_declaration=True)
PY

cd "$OUT"
export LANG=pl_PL.UTF-8 http_proxy="http://127.0.0.1:$PORT" no_proxy=127.0.0.1,localhost
if [ -z "${DISPLAY:-}" ]; then
  # A window manager gives the forms their activation (the rate update at start waits for it).
  exec xvfb-run -a -s "-screen 0 1400x900x24" bash -c '(command -v openbox >/dev/null && openbox &); exec mono CV_REJESTR.exe'
fi
exec mono CV_REJESTR.exe
