#!/usr/bin/env python3
"""Stand-in for the tax authority's form server, which can't be reached here.

Serves a blank placeholder PDF under any name ending in .pdf that is asked for, and 404 for
anything else. Usage: python3 server.py [port] (default 8765, bound to 127.0.0.1). Point the
programs at it with the appSetting AdresaDescarcare = http://127.0.0.1:PORT/ in their .exe.config.
"""
import http.server
import sys


def blank_pdf():
    objects = [b"<< /Type /Catalog /Pages 2 0 R >>",
               b"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
               b"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] >>"]
    out = bytearray(b"%PDF-1.4\n")
    offsets = []
    for number, body in enumerate(objects, 1):
        offsets.append(len(out))
        out += b"%d 0 obj\n%s\nendobj\n" % (number, body)
    xref = len(out)
    out += b"xref\n0 %d\n0000000000 65535 f \n" % (len(objects) + 1)
    for offset in offsets:
        out += b"%010d 00000 n \n" % offset
    out += b"trailer\n<< /Size %d /Root 1 0 R >>\nstartxref\n%d\n%%%%EOF\n" % (len(objects) + 1, xref)
    return bytes(out)


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if not self.path.lower().endswith(".pdf"):
            self.send_error(404)
            return
        body = blank_pdf()
        self.send_response(200)
        self.send_header("Content-Type", "application/pdf")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    http.server.HTTPServer(("127.0.0.1", port), Handler).serve_forever()
