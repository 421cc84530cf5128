#!/usr/bin/env python3
# Stand-in for the servers the client programs call, which cannot be had. Listens on 127.0.0.1 only.
# Update server (clHttpControl / updateRalsazo.exe, config.xml's upgradeUrl = http://127.0.0.1:<port>/update):
#   GET /update?type=config           -> the server component list, Serverconfig.xml of the package folder
#   GET /update?type=pack&id=<id>     -> the file that list names for component <id>, with Content-Length
# Further endpoints go into ROUTES beside it.
import argparse
import os
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs


def send_file(handler, path):
    if not os.path.isfile(path):
        return handler.send_error(404)
    with open(path, 'rb') as f:
        body = f.read()
    handler.send_response(200)
    handler.send_header('Content-Type', 'application/octet-stream')
    handler.send_header('Content-Length', str(len(body)))
    handler.end_headers()
    handler.wfile.write(body)


def update(handler, query):
    folder = handler.server.args.packages
    manifest = os.path.join(folder, 'Serverconfig.xml')
    kind = query.get('type', [''])[0]
    if kind == 'config':
        return send_file(handler, manifest)
    if kind == 'pack':
        cid = query.get('id', [''])[0]
        for component in ET.parse(manifest).getroot().iter('component'):
            if component.get('id') == cid and component.get('file'):
                return send_file(handler, os.path.join(folder, *component.get('file').replace('\\', '/').split('/')))
    handler.send_error(404)


ROUTES = {'/update': update}


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        route = ROUTES.get(url.path)
        if route is None:
            return self.send_error(404)
        route(self, parse_qs(url.query))


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument('--port', type=int, default=18080)
    parser.add_argument('--packages', default=os.path.join(os.path.dirname(os.path.abspath(__file__)), 'update'),
                        help='folder with Serverconfig.xml and the component packages it names')
    args = parser.parse_args()
    server = ThreadingHTTPServer(('127.0.0.1', args.port), Handler)
    server.args = args
    server.serve_forever()


if __name__ == '__main__':
    main()
