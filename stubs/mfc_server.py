#!/usr/bin/env python3
"""Stand-in for the MultiFC server, which is not part of this source.

Usage: python3 stubs/mfc_server.py PORT DATA_FOLDER USER PASSWORD

Serves HTTP on 127.0.0.1:PORT. Users and passwords live in DATA_FOLDER/users.json (USER with
PASSWORD is added when that file is new); a login gives a session token; each received file list
is stored as DATA_FOLDER/lists/NNNN.json with its user, distributor and file names.
GET /info; POST /login (user, password), /logoff, /password (old, new), /filelist (distributor,
files: one name a line), each but login with the token. Refusals: 401, a wrong old password 403.
"""
import json
import os
import secrets
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

port, data = int(sys.argv[1]), sys.argv[2]
users_file = os.path.join(data, "users.json")
lists_folder = os.path.join(data, "lists")
sessions = {}


def save(path, value):
    with open(path, "w", encoding="utf-8") as f:
        json.dump(value, f, ensure_ascii=False, indent=1)


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, text=""):
        body = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        if self.path == "/info":
            self.reply(200, "MultiFC server stand-in, port %d" % port)
        else:
            self.reply(404)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", 0))
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(length).decode("utf-8"), keep_blank_values=True).items()}
        with open(users_file, encoding="utf-8") as f:
            users = json.load(f)
        if self.path == "/login":
            user = form.get("user")
            if user in users and users[user] == form.get("password"):
                token = secrets.token_hex(16)
                sessions[token] = user
                return self.reply(200, token)
            return self.reply(401, "wrong user name or password")
        token = form.get("token")
        user = sessions.get(token)
        if user is None:
            return self.reply(401, "not logged in")
        if self.path == "/logoff":
            del sessions[token]
        elif self.path == "/password":
            if users[user] != form.get("old"):
                return self.reply(403, "wrong old password")
            users[user] = form.get("new")
            save(users_file, users)
        elif self.path == "/filelist":
            files = form.get("files", "")
            save(os.path.join(lists_folder, "%04d.json" % len(os.listdir(lists_folder))),
                 {"user": user, "distributor": form.get("distributor", ""), "files": files.split("\n") if files else []})
        else:
            return self.reply(404)
        self.reply(200, "OK")


os.makedirs(lists_folder, exist_ok=True)
if not os.path.exists(users_file):
    save(users_file, {sys.argv[3]: sys.argv[4]})
print("MultiFC server stand-in on http://localhost:%d/, data in %s" % (port, data), flush=True)
HTTPServer(("127.0.0.1", port), Handler).serve_forever()
