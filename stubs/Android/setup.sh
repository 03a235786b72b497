#!/bin/sh
# Installs what the Android stand-in's build step needs: Debian's aapt and the platform resources
# it links against.
set -e
if ! command -v aapt >/dev/null || [ ! -f /usr/share/android-framework-res/framework-res.apk ]; then
	apt-get update
	apt-get install -y aapt android-framework-res
fi
