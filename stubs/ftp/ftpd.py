#!/usr/bin/python3
# Remplaçant du serveur FTP de l'hébergement du client : pyftpdlib (Debian) sur 127.0.0.1, avec un
# utilisateur par identifiant donné, sous le nom que settingMgr.getFTPUser calcule pour lui et le mot de
# passe du réglage VALVOTO_FTP_PWD (que settingMgr.getFTPPwd lit aussi) ; tous écrivent dans le même dossier.
# Arguments : <dossier> <port> <identifiant> [identifiant ...]
import os
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

dossier, port, identifiants = sys.argv[1], int(sys.argv[2]), sys.argv[3:]
autorisations = DummyAuthorizer()
for i in identifiants:
    autorisations.add_user("brilatro-" + i, os.environ["VALVOTO_FTP_PWD"], dossier, perm="elradfmw")
FTPHandler.authorizer = autorisations
FTPServer(("127.0.0.1", port), FTPHandler).serve_forever()
