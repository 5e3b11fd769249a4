#!/usr/bin/env python3
"""Stand-in for the HTTrack upload server (the maker's web server that takes the memory
settings (.cfg) uploaded by FrmHTTrack for an instrument with a given IMEI number).

A small HTTP server on the loopback address. It accepts what Hydrocom6's HttpClient sends:
    POST /<folder>/<file name>?imei=<IMEI>   body = the file's bytes
and keeps the file as <store>/<IMEI>/<folder>/<file name>, answering 200 "OK <n> bytes".
Anything else gets 400/404. Point the program at it with the <Server> setting of
HTTrackUsers.xml in the settings folder: <Server>127.0.0.1:8095</Server>.

    python3 stubs/httrack/httrack_server.py [--port 8095] [--store DIR]
"""
import argparse
import os
import re
import tempfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit


def safe(name):
    """One path component: no separators, no '..'."""
    name = re.sub(r'[\\/:*?"<>|\x00]', "_", name).strip()
    return name if name not in ("", ".", "..") else "_"


class Handler(BaseHTTPRequestHandler):
    store = "."

    def answer(self, code, text):
        body = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        url = urlsplit(self.path)
        parts = [unquote(p) for p in url.path.split("/") if p]
        imei = parse_qs(url.query).get("imei", [""])[0]
        if len(parts) != 2 or not imei:
            self.answer(400, "expected POST /<folder>/<file>?imei=<IMEI>")
            return
        length = int(self.headers.get("Content-Length", "0"))
        data = self.rfile.read(length)
        folder = os.path.join(self.store, safe(imei), safe(parts[0]))
        os.makedirs(folder, exist_ok=True)
        path = os.path.join(folder, safe(parts[1]))
        with open(path, "wb") as f:
            f.write(data)
        self.answer(200, "OK %d bytes" % len(data))

    def do_GET(self):
        self.answer(404, "uploads only")


def main():
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--port", type=int, default=8095)
    ap.add_argument("--store", default=os.path.join(tempfile.gettempdir(), "httrack-uploads"))
    args = ap.parse_args()
    Handler.store = args.store
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("HTTrack upload stand-in on 127.0.0.1:%d, files in %s" % (args.port, args.store), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
