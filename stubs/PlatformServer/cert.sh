#!/bin/sh
# Platform stand-in: makes the self-signed certificate of https://127.0.0.1 once per machine and trusts
# it system-wide, so the client's WSHttpBinding accepts the stand-in.
set -e
DIR=/etc/easynote
CRT=/usr/local/share/ca-certificates/easynote-platform-server.crt
if [ -f "$DIR/platform-server.key" ] && [ -f "$CRT" ] && cmp -s "$DIR/platform-server.crt" "$CRT"; then
	exit 0
fi
if ! command -v update-ca-certificates >/dev/null || ! command -v openssl >/dev/null; then
	apt-get update
	apt-get install -y ca-certificates openssl
fi
mkdir -p "$DIR" /usr/local/share/ca-certificates
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=127.0.0.1" \
	-addext "subjectAltName=IP:127.0.0.1" -keyout "$DIR/platform-server.key" -out "$DIR/platform-server.crt"
cp "$DIR/platform-server.crt" "$CRT"
update-ca-certificates
