#!/usr/bin/env python3
"""Stand-in for the vendor's update server: serves the files of one folder by the path of the
requested URL, whatever the host, so that it works as the program's HTTP proxy (http_proxy).
Usage: update_server.py PORT [FOLDER]; FOLDER defaults to stubs/www beside this file."""
import functools, http.server, os, sys, urllib.parse


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        # A proxy request names the whole URL: keep only its path.
        return super().translate_path(urllib.parse.urlsplit(path).path)


if __name__ == "__main__":
    folder = sys.argv[2] if len(sys.argv) > 2 else os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
    server = http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), functools.partial(Handler, directory=folder))
    server.serve_forever()
