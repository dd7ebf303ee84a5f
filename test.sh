#!/usr/bin/env bash
# Construit la solution et passe les tests, sous Mono et Xvfb, avec le remplaçant de vendor.example.
set -euo pipefail
cd "$(dirname "$0")"
. stubs/machine.sh

site=$(mktemp -d)
mkdir -p "$site/wp-content/uploads/2021/11"
cp tests/data/RUNTIME19.rar "$site/wp-content/uploads/2021/11/"
vendor_demarrer "$site"
trap vendor_arreter EXIT

MONO_IOMAP=all xvfb-run -a dotnet test ai_negoce.slnx
