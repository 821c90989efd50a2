#!/usr/bin/env python3
"""Stand-in for RenPhoric's update server, which can't be had here.

It answers the update page, http://www.renamer.example/updatecheck.shtml, with the version number
that it was started with, as plain text. The program reaches it as a proxy on a loopback port:
    python3 stubs/updateserver.py VERSION [PORT]    (PORT is 8765 when none is given)
    http_proxy=http://127.0.0.1:PORT mono bin/RenPhoric.exe
"""
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        # Through a proxy the request line carries the full URL.
        found = self.path.split("?")[0].endswith("/updatecheck.shtml")
        body = sys.argv[1].encode() if found else b"not found"
        self.send_response(200 if found else 404)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


port = int(sys.argv[2]) if len(sys.argv) > 2 else 8765
HTTPServer(("127.0.0.1", port), Handler).serve_forever()
