#!/usr/bin/env bash
# Builds every project and runs the tests under Mono (Windows Forms under Xvfb).
# Installs Mono and Xvfb from Debian's packages where they are missing.
set -euo pipefail
cd "$(dirname "$0")"

need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v xvfb-run >/dev/null || need+=(xvfb)
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get -o DPkg::Lock::Timeout=900 install -y -qq "${need[@]}" libgdiplus >/dev/null
fi

# MariaDB for Datalog.Popularity's statistics database, started by its init script (no systemd),
# with the database and the account that Datalog.MySQLClient names.
if ! dpkg -s mariadb-server >/dev/null 2>&1; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get -o DPkg::Lock::Timeout=900 install -y -qq mariadb-server >/dev/null
fi
mysqladmin ping >/dev/null 2>&1 || /etc/init.d/mariadb start >/dev/null
mysql -e "CREATE DATABASE IF NOT EXISTS coredev; CREATE USER IF NOT EXISTS '<DB_USER>'@'%' IDENTIFIED BY '<DB_PASSWORD>'; GRANT ALL ON coredev.* TO '<DB_USER>'@'%';"

dotnet build CORE.sln -nologo -v quiet

export MONO_IOMAP=all
# The Windows domain that CORE.Library.User reads: a local stand-in directory, started when missing.
stubs/AccountManagement/directory.sh
export CORE_DOMAIN=${CORE_DOMAIN:-LDAP://127.0.0.1:3389/dc=core,dc=test}
log=$(mktemp)
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
set +e
xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/bin/Debug/net48/CORE.Tests.dll -noshadow | tee "$log"
status=${PIPESTATUS[0]}
set -e
grep -E 'Total: [0-9]+' "$log" | tail -n 1 | \
    sed -E 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/' | \
    { read -r total errors failed skipped; echo "$((total - errors - failed - skipped)) passed, $((failed + errors)) failed"; }
exit "$status"
