#!/usr/bin/env bash
# Lance l'installeur sous Mono, avec les remplaçants de stubs/, depuis le dossier
# d'installation /tmp/ai_negoce/installation :
#   bash start.sh                 son dossier RUNTIME19 tient déjà les fichiers du runtime ;
#   bash start.sh telechargement  RUNTIME19 manque : RUNTIME19.rar vient du remplaçant de vendor.example ;
#   bash start.sh windows7        ProductName vaut "Windows 7 Professional" : RUNTIME19.rar est posé
#                                 à la main dans le dossier d'installation.
# La fenêtre s'ouvre sur l'écran de DISPLAY, sinon sous Xvfb. Les appels faits aux remplaçants
# des programmes d'installation et de msiexec vont dans /tmp/ai_negoce/appels.log.
set -euo pipefail
racine=$(cd "$(dirname "$0")" && pwd)
. "$racine/stubs/machine.sh"

travail=/tmp/ai_negoce
installation=$travail/installation
rm -rf "$travail"
mkdir -p "$travail/runtime" "$travail/poste/C:/Windows/System32"
dotnet build -nologo -v q "$racine/ai_negoce/ai_negoce.csproj" -o "$installation"
dotnet build -nologo -v q "$racine/stubs/setup/setup.csproj" -o "$travail/setup"

# Le runtime : les programmes d'installation (remplaçants) et les deux paquets MSI.
for setup in ndp48-x86-x64-allos-enu.exe NDP451-KB2858728-x86-x64-AllOS-ENU.exe vcredist_x86.exe vcredist_x64.exe; do
  cp "$travail/setup/setup.exe" "$travail/runtime/$setup"
done
echo "paquet client" > "$travail/runtime/PBCLTRT190.msi"
echo "paquet 64 bits" > "$travail/runtime/PB64RT190.msi"

produit() {
  csharp -e "Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@\"SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\").$1;"
}

case "${1:-}" in
  telechargement)
    site=$travail/site/wp-content/uploads/2021/11
    mkdir -p "$site"
    python3 "$racine/../shared/make_rar.py" "$site/RUNTIME19.rar" "$travail"/runtime/*
    vendor_demarrer "$travail/site"
    trap vendor_arreter EXIT ;;
  windows7)
    python3 "$racine/../shared/make_rar.py" "$installation/RUNTIME19.rar" "$travail"/runtime/*
    produit 'SetValue("ProductName", "Windows 7 Professional")'
    trap 'produit "DeleteValue(\"ProductName\", false)"' EXIT ;;
  *)
    cp -r "$travail/runtime" "$installation/RUNTIME19" ;;
esac

cd "$travail/poste"
export MONO_IOMAP=all JOURNAL_APPELS=$travail/appels.log PATH=$racine/stubs/msiexec:$PATH
if [ -n "${DISPLAY:-}" ]; then mono "$installation/ai_negoce.exe"; else xvfb-run -a mono "$installation/ai_negoce.exe"; fi
echo "== $JOURNAL_APPELS"
cat "$JOURNAL_APPELS" 2>/dev/null || true
