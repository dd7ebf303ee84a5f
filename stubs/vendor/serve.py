#!/usr/bin/env python3
"""Remplaçant du site de l'éditeur (vendor.example) : un serveur HTTPS sur ce poste qui sert
un dossier, par exemple DOSSIER/wp-content/uploads/2021/11/RUNTIME19.rar.
Ses réponses portent Content-Length, dont la barre de téléchargement a besoin pour atteindre 100 %.
Usage : serve.py DOSSIER CERTIFICAT.pem CLE.pem [PORT]
"""
import functools, http.server, ssl, sys

dossier, certificat, cle = sys.argv[1:4]
port = int(sys.argv[4]) if len(sys.argv) > 4 else 443
serveur = http.server.ThreadingHTTPServer(
    ('127.0.0.1', port), functools.partial(http.server.SimpleHTTPRequestHandler, directory=dossier))
contexte = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
contexte.load_cert_chain(certificat, cle)
serveur.socket = contexte.wrap_socket(serveur.socket, server_side=True)
serveur.serve_forever()
