#!/usr/bin/env python3
# Stand-in for the maker's web site that WebAPI talks to (authentication part), on 127.0.0.1:
#   GET  /product/version/APManagerVersion.xml            the version file (APManagerVersion.xml
#                                                         beside this script) for CheckVersion
#   POST /product/product_api_socket/notify/regist.xml    licence registration (Regist)
#   POST /product/product_api_socket/notify/auth.xml      licence check (Auth)
# It is a licence server that knows no serial: it never answers OK. A post without the form
# fields param and iv gets PARAM_ERROR (-1), any other NOTREGIST_ERROR (-2).
# Usage: python3 stubs/web/server.py [port]   (default 8080)
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

VERSION_PATH = "/product/version/APManagerVersion.xml"
AUTH_PATHS = ("/product/product_api_socket/notify/regist.xml",
              "/product/product_api_socket/notify/auth.xml")
VERSION_FILE = os.path.join(os.path.dirname(os.path.abspath(__file__)), "APManagerVersion.xml")
PARAM_ERROR, NOTREGIST_ERROR = -1, -2


class Handler(BaseHTTPRequestHandler):
    def reply(self, code, body):
        self.send_response(code)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        if self.path != VERSION_PATH:
            return self.send_error(404)
        with open(VERSION_FILE, "rb") as f:
            self.reply(200, f.read())

    def do_POST(self):
        if self.path not in AUTH_PATHS:
            return self.send_error(404)
        length = int(self.headers.get("Content-Length", 0))
        form = parse_qs(self.rfile.read(length).decode("ascii", "replace"))
        status = NOTREGIST_ERROR if form.get("param") and form.get("iv") else PARAM_ERROR
        body = ('<?xml version="1.0" encoding="utf-8"?>\n'
                "<xml><status>%d</status><count>0</count></xml>\n" % status)
        self.reply(200, body.encode("utf-8"))


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8080
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
