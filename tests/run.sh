#!/usr/bin/env bash
# Builds the program and pipes requests through it as its callers do.
set -u
cd "$(dirname "$0")/.."
dotnet build src -nologo -v q || exit 1
app=src/bin/Debug/net10.0/XmlFormatter.CommandLine.dll
tmp=$(mktemp -d)
trap 'rm -rf "$tmp"' EXIT
passed=0
failed=0

# result NAME: counts the check whose command ran just before it
result() {
    if [ $? -eq 0 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}

# output REQUEST EXPECTED: standard output is EXPECTED whole
output() {
    printf '%s' "$1" | dotnet "$app" >"$tmp/out" && printf '%s' "$2" | cmp -s - "$tmp/out"
    result "$1"
}

# error REQUEST MESSAGE: the program fails with MESSAGE and writes nothing to standard output
error() {
    ! (printf '%s' "$1" | dotnet "$app" >"$tmp/out" 2>"$tmp/err") 2>/dev/null && [ ! -s "$tmp/out" ] &&
        grep -qF "System.Exception: $2" "$tmp/err"
    result "$1"
}

output '{"xmlString":"<a><b>t</b><c/></a>","actionKind":"format","formattingOptions":{"tabSize":2,"insertSpaces":true}}' \
    $'<a>\n  <b>t</b>\n  <c />\n</a>'
output '{"xmlString":"<?xml version=\"1.0\" encoding=\"utf-8\"?><a><b>t</b></a>","actionKind":"format","formattingOptions":{"tabSize":2,"insertSpaces":false}}' \
    $'<?xml version="1.0" encoding="utf-8"?>\n<a>\n\t<b>t</b>\n</a>'
output '{"xmlString":"<a><b>t</b></a>","actionKind":"format"}' $'<a>\n    <b>t</b>\n</a>'
output '{"xmlString":"<a>\n  <b> t </b>\n</a>","actionKind":"minimize"}' '<a><b> t </b></a>'

error '' 'Unable to read text'
error 'null' 'Unable to parse file'
error '{"xmlString":" ","actionKind":"format"}' 'Unable to parse file'
error '{"xmlString":"<a/>","actionKind":2}' 'Unsupported action'
error '{"xmlString":"<a><b></a>","actionKind":"minimize"}' "The 'b' start tag on line 1 position 5 does not match the end tag of 'a'."

echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
