#!/usr/bin/env bash
# Builds CV_REJESTR and runs its tests: MariaDB is started when it isn't running, the tests'
# database user is made, and the tests run under Xvfb with the Polish culture.
set -euo pipefail
cd "$(dirname "$0")"
export DOTNET_CLI_UI_LANGUAGE=en
export CV_TEST_DB_USER="${CV_TEST_DB_USER:-cvtest}" CV_TEST_DB_PASS="${CV_TEST_DB_PASS:-cvtest}"
mysqladmin ping >/dev/null 2>&1 || service mariadb start
for h in localhost 127.0.0.1; do
  mysql -e "CREATE USER IF NOT EXISTS '$CV_TEST_DB_USER'@'$h' IDENTIFIED BY '$CV_TEST_DB_PASS'; GRANT ALL ON *.* TO '$CV_TEST_DB_USER'@'$h';"
done
LANG=pl_PL.UTF-8 xvfb-run -a -s "-screen 0 1400x900x24" dotnet test tests/CV_REJESTR.Tests "$@"
