#!/usr/bin/env bash
# Builds and starts the site, tests it over HTTP as a browser reaches it, then stops what it started.
cd "$(dirname "$0")"
. ./start.sh
set +e
trap 'kill $pids' EXIT
site=http://localhost:8080
for i in $(seq 60)
do
    curl -sf $site/Home/About > /dev/null && break || sleep 2
done
passed=0
failed=0
result()
{
    if [ $? = 0 ]; then passed=$((passed + 1)); echo "ok: $1"; else failed=$((failed + 1)); echo "FAILED: $1"; fi
}
post()
{
    curl -sf $site/Monthly/ChangeHeadCountAnalysis -d "Month=$1&HeadCountReq=$2&ShrikangeHC=$3&ActualVEs=$4&PlannedReq=$5&Shortage=$6"
}
values()
{
    curl -sf $site/Monthly | grep -o 'value="[^"]*"' | cut -d'"' -f2 | paste -sd' '
}

(
    for page in About:About Contact:Contact Weekly:Weekly Dialy:Dialy AddOffice:"Add Office" AddSite:"Add Site"
    do
        curl -sf $site/Home/${page%%:*} | grep -q "<h2>${page#*:}</h2>" || exit 1
    done
)
result "each plain page shows its title through the layout"

[ "$(values | grep -oE '[A-Z][a-z]+' | paste -sd' ')" = "January February March April May June July August September October November December" ]
result "Monthly lists the twelve months in order"

n=$RANDOM
new="$n $((n + 1)) $((n + 2)) $((n + 3)) $((n + 4))"
before=$(values)
[[ $before == *March* ]] && [ "$(post March $new)" = '"success"' ] &&
    [ "$(values)" = "$(sed -E "s/March( [0-9]+){5}/March $new/" <<< "$before")" ]
result "a change to one month answers success, shows on Monthly and leaves the other months as they were"

post January $new > /dev/null
post February 1 2 3 4 5 > /dev/null
expected=""
for i in 0 1 2 3 4
do
    expected="$expected [{\"label\":\"January\",\"y\":$((n + i))},{\"label\":\"February\",\"y\":$((i + 1))}"
done
[ "$(curl -sf $site/ | grep -o '\[{"label":"January","y":[0-9]*},{"label":"February","y":[0-9]*}' | paste -sd' ')" = "${expected# }" ]
result "the dashboard's five series hold each month's figures in month order"

echo "$passed passed, $failed failed"
[ $failed = 0 ]
