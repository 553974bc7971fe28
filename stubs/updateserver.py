# Stand-in for the update server that GammaControlv4 names, which can't be had here: an HTTP
# proxy on 127.0.0.1 (port given as the argument) that answers a request for any URL with the
# file under stubs/ named by the URL's path, e.g. stubs/GammaControl/GCv4/update/versionupdate.ini.
import http.server, os, sys, urllib.parse

root = os.path.dirname(os.path.abspath(__file__))

class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        file = os.path.join(root, os.path.normpath(urllib.parse.urlsplit(self.path).path).lstrip("/"))
        if not os.path.isfile(file):
            return self.send_error(404)
        data = open(file, "rb").read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

http.server.ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
