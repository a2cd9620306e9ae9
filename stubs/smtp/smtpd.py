#!/usr/bin/python3
# Stand-in for the mail host's SMTP server (emailMgr sends to it with STARTTLS and a login).
# Here it listens on 127.0.0.1, accepts what the program sends and writes each message,
# attachments included, as a .eml file into the folder given as first argument.
# Arguments: <mail folder> <certificate.pem> <key.pem> [port]
import os
import socketserver
import ssl
import sys
import time

DOSSIER, CERT, CLE = sys.argv[1], sys.argv[2], sys.argv[3]
PORT = int(sys.argv[4]) if len(sys.argv) > 4 else 587

contexte = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
contexte.load_cert_chain(CERT, CLE)
# Le client de Mono ne propose que des signatures que le niveau de sécurité par défaut refuse.
contexte.set_ciphers("DEFAULT:@SECLEVEL=0")
compteur = [0]


class Session(socketserver.StreamRequestHandler):
    def repondre(self, texte):
        self.wfile.write((texte + "\r\n").encode("utf-8"))
        self.wfile.flush()

    def lire(self):
        ligne = self.rfile.readline()
        return None if not ligne else ligne.decode("utf-8", "replace").rstrip("\r\n")

    def handle(self):
        chiffre = False
        self.repondre("220 localhost ESMTP")
        while True:
            ligne = self.lire()
            if ligne is None:
                return
            verbe = ligne.split(" ")[0].upper()
            if verbe == "EHLO":
                if not chiffre:
                    self.repondre("250-localhost")
                    self.repondre("250 STARTTLS")
                else:
                    self.repondre("250-localhost")
                    self.repondre("250 AUTH LOGIN PLAIN")
            elif verbe == "HELO":
                self.repondre("250 localhost")
            elif verbe == "STARTTLS":
                self.repondre("220 Ready to start TLS")
                self.connection = contexte.wrap_socket(self.connection, server_side=True)
                self.rfile = self.connection.makefile("rb")
                self.wfile = self.connection.makefile("wb")
                chiffre = True
            elif verbe == "AUTH":
                mots = ligne.split(" ")
                if mots[1].upper() == "LOGIN":
                    if len(mots) < 3:
                        self.repondre("334 VXNlcm5hbWU6")
                        self.lire()
                    self.repondre("334 UGFzc3dvcmQ6")
                    self.lire()
                elif len(mots) < 3:
                    self.repondre("334 ")
                    self.lire()
                self.repondre("235 Authentication successful")
            elif verbe in ("MAIL", "RCPT", "RSET", "NOOP"):
                self.repondre("250 OK")
            elif verbe == "DATA":
                self.repondre("354 End data with <CR><LF>.<CR><LF>")
                lignes = []
                while True:
                    l = self.rfile.readline()
                    if not l or l in (b".\r\n", b".\n"):
                        break
                    if l.startswith(b".."):
                        l = l[1:]
                    lignes.append(l)
                compteur[0] += 1
                nom = os.path.join(DOSSIER, "%s-%d-%d.eml" % (time.strftime("%Y%m%d-%H%M%S"), os.getpid(), compteur[0]))
                with open(nom, "wb") as f:
                    f.write(b"".join(lignes))
                self.repondre("250 OK queued as " + os.path.basename(nom))
            elif verbe == "QUIT":
                self.repondre("221 Bye")
                return
            else:
                self.repondre("502 Command not implemented")


class Serveur(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


os.makedirs(DOSSIER, exist_ok=True)
Serveur(("127.0.0.1", PORT), Session).serve_forever()
