"""Stand-in for the blog's picture upload page (placeimage.php) and its uploads folder.

Usage: python3 stubs/blog.py PORT CODE [FOLDER]
Listens on 127.0.0.1:PORT. A POST to a path ending in /placeimage.php whose `action` is CODE stores the
posted bytes under a new unique .png name in FOLDER (a new temporary folder when not given) and answers
that name and a newline; any other `action` gets 403. GET /wp-content/uploads/artifacts/NAME serves the file.
"""
import os
import sys
import tempfile
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PORT, CODE = int(sys.argv[1]), sys.argv[2]
FOLDER = sys.argv[3] if len(sys.argv) > 3 else tempfile.mkdtemp(prefix="blog-uploads-")
ARTIFACTS = "/wp-content/uploads/artifacts/"


class Blog(BaseHTTPRequestHandler):
    def do_POST(self):
        url = urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if not url.path.endswith("/placeimage.php"):
            return self.send_error(404)
        if parse_qs(url.query).get("action") != [CODE]:
            return self.send_error(403)
        name = uuid.uuid4().hex + ".png"
        with open(os.path.join(FOLDER, name), "wb") as f:
            f.write(body)
        self.reply(200, (name + "\n").encode("ascii"), "text/plain")

    def do_GET(self):
        path = urlsplit(self.path).path
        name = os.path.basename(path)
        file = os.path.join(FOLDER, name)
        if path != ARTIFACTS + name or not os.path.isfile(file):
            return self.send_error(404)
        with open(file, "rb") as f:
            self.reply(200, f.read(), "image/png")

    def reply(self, status, body, kind):
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


print(f"blog stand-in on http://127.0.0.1:{PORT}/ storing uploads in {FOLDER}", flush=True)
ThreadingHTTPServer(("127.0.0.1", PORT), Blog).serve_forever()
