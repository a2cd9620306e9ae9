#!/usr/bin/python3
# Remplaçant du serveur FTP de l'hébergement du client : pyftpdlib (Debian) sur 127.0.0.1, avec un
# utilisateur par identifiant donné, sous le nom et le mot de passe que settingMgr.getFTPUser/getFTPPwd
# calculent pour lui ; tous écrivent dans le même dossier.
# Arguments : <dossier> <port> <identifiant> [identifiant ...]
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

dossier, port, identifiants = sys.argv[1], int(sys.argv[2]), sys.argv[3:]
autorisations = DummyAuthorizer()
for i in identifiants:
    autorisations.add_user("brilatro-" + i, "<FTP_PWD_PREFIX>" + i.lower() + "<FTP_PWD_SUFFIX>", dossier, perm="elradfmw")
FTPHandler.authorizer = autorisations
FTPServer(("127.0.0.1", port), FTPHandler).serve_forever()
