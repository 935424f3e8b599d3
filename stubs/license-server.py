#!/usr/bin/env python3
# Stand-in for the licence server: listens on 127.0.0.1:8731 and refuses every activation it is sent.
import http.server


class Refuse(http.server.BaseHTTPRequestHandler):
    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length", 0)))
        body = b"License key refused."
        self.send_response(403)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


http.server.HTTPServer(("127.0.0.1", 8731), Refuse).serve_forever()
