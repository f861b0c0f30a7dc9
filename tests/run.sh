#!/usr/bin/env bash
# End-to-end tests of the sign-in panel against the site that ./start serves.
cd "$(dirname "$0")/.."
./start > /tmp/pglogin-site.log 2>&1 &
site=$!
cp src/web.config /tmp/pglogin-web.config
url=http://127.0.0.1:8080/Default.aspx
jar=$(mktemp)
trap 'cp /tmp/pglogin-web.config src/web.config; rm $jar; kill $site' EXIT
for i in $(seq 120); do curl -sf -o /dev/null $url && break; sleep 1; done
passed=0; failed=0

# check NAME TEXT...: the last page holds every TEXT; lacks NAME TEXT: it does not hold TEXT.
check()
{
    local name=$1 text
    shift
    for text in "$@"
    do
        grep -qF -- "$text" <<< "$page" || { failed=$((failed + 1)); echo "FAIL: $name: $text"; return; }
    done
    passed=$((passed + 1))
}
lacks()
{
    if grep -qF -- "$2" <<< "$page"; then failed=$((failed + 1)); echo "FAIL: $1"; else passed=$((passed + 1)); fi
}

# logon GROUP CLIENT PASSWORD [curl options]: opens the page, fills the form and presses Log in.
logon()
{
    page=$(curl -s -b $jar -c $jar $url)
    state=$(grep -o '__[A-Z]*" value="[^"]*' <<< "$page" | sed 's/" value="/=/; s/^/--data-urlencode /')
    page=$(curl -s -i -b $jar -c $jar $state -d btnLogin=Log+in --data-urlencode "login\$txtGroupID=$1" \
        --data-urlencode "login\$txtClientID=$2" --data-urlencode "login\$txtPassword=$3" "${@:4}" $url)
}

page=$(curl -s $url)
check "panel shows its captions" "Client ID</span>" "Password</span>" "Sign in to trading" "Remember my ID"
check "JS div shown, no-JS div hidden" 'divJSEnabled" style="display:block' 'divJSDisabled" style="display:none'
check "switches ON and Y show the group and virtual keyboard boxes" "<p>Group ID" "Use virtual keyboard"
page=$(curl -s -A "Mozilla/5.0 (iPhone)" $url)
lacks "virtual keyboard box hidden on a mobile device" chkUseVK
page=$(curl -s -b "NetNetClientID=C1002; NetNetGroupIdCookie=G2" $url)
check "cookies pre-fill the IDs" 'txtClientID" type="text" value="C1002"' 'txtGroupID" type="text" value="G2"'

logon g1 " c1001 " Pass123 -d 'login$chkRememberMyId=on'
check "logon succeeds and remembers the IDs for 15 days" "Logon succeeded: 00 Logon successful (client ID C1001, group ID G1)" \
    "Set-Cookie: NetNetClientID=C1001; path=/; expires=$(LC_ALL=C date -u -d '+15 days' '+%a, %d %b %Y')" "Set-Cookie: NetNetGroupIdCookie=G1;"
logon "" "" ""
check "empty fields are required and no logon is made" "Enter your group ID" "Enter your client ID" "Enter your password" \
    "Logon failed:   (client ID , group ID )"
logon "G-1" "C_1" "a b"
check "refused characters" "Group ID takes letters" "Client ID takes letters" "Password takes no spaces"
logon G2 C1002 wrong
check "wrong password refused" "Logon failed: 01 "
logon G2 C1002 wrong; logon G2 C1002 wrong; logon G2 C1002 Secret9
check "locked after 3 failed logons" "Logon failed: 02 "
logon DESK3 TRADER7 x; logon DESK3 TRADER7 x; logon DESK3 TRADER7 Tr7pass; logon DESK3 TRADER7 x; logon DESK3 TRADER7 x
logon DESK3 TRADER7 Tr7pass
check "a success resets the count" "Logon succeeded: 00"

sed -i 's/"ON"/"OFF"/; s/"Y"/"N"/' src/web.config
for i in $(seq 30); do page=$(curl -s $url); [[ $page == *'<p style="display:none">Group ID'* ]] && break; sleep 1; done
check "group box hidden when OFF" '<p style="display:none">Group ID'
lacks "virtual keyboard box hidden when not Y" chkUseVK
logon "" C1002 wrong; logon "" C1002 wrong; logon "" C1002 wrong; logon "" C1002 Secret9
check "client-only logon, failures not counted when OFF" "Logon succeeded: 00 Logon successful (client ID C1002, group ID )"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
