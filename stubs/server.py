#!/usr/bin/env python3
# Stand-in for the publisher's ads server (not rebuilt), also an HTTP proxy: serves stubs/ by the URL's path.
import http.server, os, sys, urllib.parse

class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        return super().translate_path(urllib.parse.urlsplit(path).path)

os.chdir(os.path.dirname(os.path.abspath(__file__)))
server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if sys.argv[1:] else 0), Handler)
print(server.server_port, flush=True)
server.serve_forever()
