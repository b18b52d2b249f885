#!/usr/bin/env bash
# Stands in for the Windows domain's Active Directory: a local OpenLDAP directory (Debian's slapd)
# on 127.0.0.1:3389, suffix dc=core,dc=test, holding a few accounts with the attributes
# CORE.Library.User reads. Installs slapd and loads the accounts when the directory is missing;
# test.sh points CORE_DOMAIN at it.
set -euo pipefail
dir=$(cd "$(dirname "$0")" && pwd)
data=/var/lib/core-directory
exec 9>/tmp/core-directory.lock
flock 9
ldapsearch -x -H ldap://127.0.0.1:3389 -b dc=core,dc=test -s base >/dev/null 2>&1 && exit 0

if ! command -v slapd >/dev/null || ! command -v ldapsearch >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get -o DPkg::Lock::Timeout=900 install -y -qq slapd ldap-utils >/dev/null
fi
rm -rf "$data"
mkdir -p "$data"
cat > "$data/slapd.conf" <<CONF
include /etc/ldap/schema/core.schema
include /etc/ldap/schema/cosine.schema
include /etc/ldap/schema/inetorgperson.schema
include $dir/ActiveDirectory.schema
modulepath /usr/lib/ldap
moduleload back_mdb
pidfile $data/slapd.pid
database mdb
suffix "dc=core,dc=test"
directory $data
access to attrs=userPassword by anonymous auth by * none
access to * by * read
CONF

# jdoe is in two project groups, ASmith in none; the account of the user running the tests is
# there for new User(), which reads the current login name.
me=$(id -un)
slapadd -q -f "$data/slapd.conf" <<LDIF
dn: dc=core,dc=test
objectClass: dcObject
objectClass: organization
o: CORE
dc: core

dn: cn=Jane Doe,dc=core,dc=test
objectClass: user
cn: Jane Doe
sAMAccountName: jdoe
displayNamePrintable: Jane Doe
givenName: Jane
sn: Doe
l: London
co: United Kingdom
department: Wind Engineering
title: Engineer
mail: jdoe@core.test
memberOf: cn=P21042,dc=core,dc=test
memberOf: cn=P22001,dc=core,dc=test
userPassword: north-wind-42

dn: cn=Adam Smith,dc=core,dc=test
objectClass: user
cn: Adam Smith
sAMAccountName: ASmith
sn: Smith

dn: cn=$me,dc=core,dc=test
objectClass: user
cn: $me
sAMAccountName: $me
sn: $me
mail: $me@core.test
memberOf: cn=P21042,dc=core,dc=test

dn: cn=P21042,dc=core,dc=test
objectClass: groupOfNames
cn: P21042
member: cn=Jane Doe,dc=core,dc=test
member: cn=$me,dc=core,dc=test

dn: cn=P22001,dc=core,dc=test
objectClass: groupOfNames
cn: P22001
member: cn=Jane Doe,dc=core,dc=test
LDIF
slapd -f "$data/slapd.conf" -h ldap://127.0.0.1:3389/ 9>&-
