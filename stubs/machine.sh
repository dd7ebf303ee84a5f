# Prépare ce poste Debian pour les deux parties : Mono, Xvfb, et le remplaçant du site de
# l'éditeur (vendor.example pointé sur 127.0.0.1, certificat auto-signé reconnu par Mono).
# À sourcer depuis test.sh ou start.sh ; donne vendor_demarrer DOSSIER et vendor_arreter.
stubs=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v xauth >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete xvfb xauth openssl >/dev/null
fi

grep -q '[[:space:]]vendor\.example$' /etc/hosts || echo '127.0.0.1 vendor.example' >> /etc/hosts

certificats=$HOME/.vendor-example
if [ ! -f "$certificats/cert.pem" ]; then
  mkdir -p "$certificats"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=vendor.example \
    -addext subjectAltName=DNS:vendor.example \
    -keyout "$certificats/key.pem" -out "$certificats/cert.pem" 2>/dev/null
  cert-sync --user "$certificats/cert.pem" >/dev/null
fi

# Sert DOSSIER en HTTPS sur le port 443 sous le nom vendor.example.
vendor_demarrer() {
  python3 "$stubs/vendor/serve.py" "$1" "$certificats/cert.pem" "$certificats/key.pem" &
  vendor_pid=$!
  for _ in $(seq 50); do
    (exec 3<>/dev/tcp/127.0.0.1/443) 2>/dev/null && return 0
    sleep 0.2
  done
  echo "le site vendor.example ne répond pas" >&2
  return 1
}

vendor_arreter() {
  [ -n "${vendor_pid:-}" ] && kill "$vendor_pid" 2>/dev/null
  vendor_pid=
}
