#!/usr/bin/env python3
"""Stand-in for the maker's licence request server (the web service that FrmLicense's online
request asks for a licence for a serial number and a hardware id).

A small HTTP server on the loopback address that always refuses: it has no licences to give.
It takes what FrmLicense.SendOnlineThread sends,
    POST /?eID=quarovanExternalLicensing&emailAddress=..&hardwareId=..&serialNumber=..&customerComment=..
and answers with the XML the program reads (root element; children by position: state, message,
licence):
    <response><state>ERROR</state><message>...</message><license /></response>
The message says why: "E-Mail not found" when the request carries no e-mail address (the program
shows its own e-mail error for exactly this text), otherwise that the serial number is not
registered for this hardware id. Each request is logged on stdout.
Point the program at it with <LicenseServer> of Options.xml in the definition folder
(MainOptions.LicenseServer): <LicenseServer>http://127.0.0.1:8096/</LicenseServer>.

    python3 stubs/licenceserver/licence_server.py [--port 8096]
"""
import argparse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit
from xml.sax.saxutils import escape


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, code, text, ctype="text/xml; charset=utf-8"):
        body = text.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.send_header("Connection", "close")
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        length = int(self.headers.get("Content-Length", "0"))
        self.rfile.read(length)
        query = parse_qs(urlsplit(self.path).query, keep_blank_values=True)
        if query.get("eID", [""])[0] != "quarovanExternalLicensing":
            self.answer(404, "unknown service", "text/plain; charset=utf-8")
            return
        mail = query.get("emailAddress", [""])[0].strip()
        serial = query.get("serialNumber", [""])[0].strip()
        hardware = query.get("hardwareId", [""])[0].strip()
        if "@" not in mail:
            message = "E-Mail not found"
        else:
            message = "Serial number '%s' is not registered for hardware id '%s'" % (serial, hardware)
        print("request: mail=%r serial=%r hardware=%r -> refused: %s" % (mail, serial, hardware, message), flush=True)
        self.answer(200, "<response><state>ERROR</state><message>%s</message><license /></response>" % escape(message))

    def log_message(self, format, *args):
        pass            # the request line above says what came

    def do_GET(self):
        self.answer(405, "licence requests are POSTed", "text/plain; charset=utf-8")


def main():
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--address", default="127.0.0.1")
    ap.add_argument("--port", type=int, default=8096)
    args = ap.parse_args()
    server = ThreadingHTTPServer((args.address, args.port), Handler)
    print("licence server stand-in on http://%s:%d/ (refuses every request)" % (args.address, server.server_port), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
