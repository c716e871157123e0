#!/usr/bin/env python3
"""Stand-in for the sign-in web service that Services/LoginService.cs posts to (app setting apiUrlIWS5).

It listens on 127.0.0.1, takes the posted JSON {UserName, Password, Domain}, checks the pair against
a users file (one "user:password" a line) and answers 200 {"token": <fresh token>} or 401.
Usage: signin.py USERS_FILE [PORT]   (port 5080 by default, as in src/App.config)
"""
import json, secrets, sys
from http.server import BaseHTTPRequestHandler, HTTPServer


def load_users(path):
    with open(path, encoding="utf-8") as f:
        return dict(line.rstrip("\n").split(":", 1) for line in f if ":" in line)


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        try:
            body = json.loads(self.rfile.read(int(self.headers.get("Content-Length", 0))))
            ok = load_users(USERS).get(body.get("UserName")) == body.get("Password")
        except (ValueError, AttributeError):
            ok = False
        reply = json.dumps({"token": secrets.token_hex(16)} if ok else {"error": "invalid credentials"}).encode()
        self.send_response(200 if ok else 401)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(reply)))
        self.end_headers()
        self.wfile.write(reply)


if __name__ == "__main__":
    USERS = sys.argv[1]
    HTTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 5080), Handler).serve_forever()
