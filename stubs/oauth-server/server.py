#!/usr/bin/env python3
"""Stand-in for the OAuth 2 sign-in server that 001_AdToken gets its token from.

GET  /authorize?response_type=code&client_id=..&redirect_uri=..  redirects (302) to redirect_uri
     with a new one-time code (?code=..), or answers 401 for an unknown client id.
POST /token (form: grant_type=authorization_code, code, client_id, client_secret, redirect_uri)
     answers the token as JSON ({"access_token": .., "token_type": "Bearer", ...}) when the client
     id, the secret and the code match, otherwise 401.
It speaks plain HTTP, so it sees no client certificate. Usage:
    python3 server.py [port] [client_id] [client_secret]
(defaults 8766, test-client, test-secret; port 0 takes a free one). It binds 127.0.0.1 and prints
"listening on PORT" once ready. Point the settings file at it with
authorizationUrl = http://127.0.0.1:PORT/authorize and token_url = http://127.0.0.1:PORT/token.
"""
import http.server
import json
import secrets
import sys
import urllib.parse

port = int(sys.argv[1]) if len(sys.argv) > 1 else 8766
client_id = sys.argv[2] if len(sys.argv) > 2 else "test-client"
client_secret = sys.argv[3] if len(sys.argv) > 3 else "test-secret"
codes = {}  # code -> redirect_uri it was issued for


class Handler(http.server.BaseHTTPRequestHandler):
    def answer(self, status, body, headers=()):
        data = json.dumps(body).encode()
        self.send_response(status)
        for name, value in headers:
            self.send_header(name, value)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urllib.parse.urlsplit(self.path)
        query = dict(urllib.parse.parse_qsl(url.query))
        if url.path != "/authorize":
            return self.answer(404, {"error": "not_found"})
        if query.get("response_type") != "code" or query.get("client_id") != client_id:
            return self.answer(401, {"error": "unauthorized_client"})
        code = secrets.token_hex(8)
        redirect = query.get("redirect_uri", "")
        codes[code] = redirect
        sep = "&" if "?" in redirect else "?"
        self.answer(302, {}, [("Location", redirect + sep + urllib.parse.urlencode({"code": code}))])

    def do_POST(self):
        if urllib.parse.urlsplit(self.path).path != "/token":
            return self.answer(404, {"error": "not_found"})
        length = int(self.headers.get("Content-Length", 0))
        form = dict(urllib.parse.parse_qsl(self.rfile.read(length).decode()))
        if form.get("client_id") != client_id or form.get("client_secret") != client_secret:
            return self.answer(401, {"error": "invalid_client"})
        code = form.get("code")
        if form.get("grant_type") != "authorization_code" or code not in codes \
                or codes.pop(code) != form.get("redirect_uri"):
            return self.answer(400, {"error": "invalid_grant"})
        self.answer(200, {"access_token": "tok-" + secrets.token_hex(16), "token_type": "Bearer",
                          "expires_in": 7776000, "refresh_token": "ref-" + secrets.token_hex(16)})


server = http.server.HTTPServer(("127.0.0.1", port), Handler)
print("listening on %d" % server.server_address[1], flush=True)
server.serve_forever()
