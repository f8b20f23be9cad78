#!/usr/bin/env bash
# Installs what the build and the 32-bit Mono runs need. Idempotent.
set -euo pipefail
cd "$(dirname "$0")/.."
case "$(uname -m)" in
  aarch64|arm64) arch=armhf; cc_pkgs="gcc-arm-linux-gnueabihf libc6-dev-armhf-cross" ;;
  *) arch=i386; cc_pkgs=gcc-multilib ;;
esac
sudo_() { if [ "$(id -u)" = 0 ]; then "$@"; else sudo "$@"; fi; }
if [ ! -x /usr/bin/mono ] || ! dpkg -s $cc_pkgs "libc6:$arch" >/dev/null 2>&1; then
  sudo_ dpkg --add-architecture "$arch"
  sudo_ apt-get update -qq
  sudo_ env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends \
    mono-runtime mono-devel $cc_pkgs "libc6:$arch" "libgcc-s1:$arch" "zlib1g:$arch" "libgssapi-krb5-2:$arch" >/dev/null
fi
if [ ! -x .mono32/usr/bin/mono-sgen ]; then
  tmp=$(mktemp -d)
  (cd "$tmp" && apt-get download -qq "mono-runtime-sgen:$arch" "mono-runtime-common:$arch")
  mkdir -p .mono32
  for deb in "$tmp"/*.deb; do dpkg -x "$deb" .mono32; done
  rm -rf "$tmp"
fi
sed "s#\$mono_libdir#$PWD/.mono32/usr/lib#g" /etc/mono/config > .mono32/config
