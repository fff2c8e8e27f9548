#!/usr/bin/env python3
"""Stand-in for the game's exit-ads server, on Python's standard library, bound to 127.0.0.1.

Usage: python3 stubs/exit_ads_server.py PORT CAMPAIGNS_JSON [GAME_ID]

POST /userdata answers {"gameId": GAME_ID}; POST /campaign with that gameId answers the campaigns
of the JSON file ("{server}" in it becomes this server's address), another gameId an empty list;
GET /image/WxH.png answers a blank PNG of that size; POST /click answers "ok". Every request is
printed with its fields."""
import json
import re
import struct
import sys
import zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qsl

port, campaigns_file = int(sys.argv[1]), sys.argv[2]
game_id = sys.argv[3] if len(sys.argv) > 3 else "1"
with open(campaigns_file) as f:
    campaigns = json.loads(f.read().replace("{server}", f"http://127.0.0.1:{port}"))


def blank_png(width, height):
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    rows = (b"\0" + b"\xff" * width * 3) * height
    header = struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0)
    return b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", header) + chunk(b"IDAT", zlib.compress(rows)) + chunk(b"IEND", b"")


def say(line):
    sys.stdout.write(line + "\n")
    sys.stdout.flush()


class Handler(BaseHTTPRequestHandler):
    def answer(self, body, kind="application/json"):
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_GET(self):
        say("GET " + self.path)
        size = re.fullmatch(r"/image/(\d+)x(\d+)\.png", self.path)
        if size:
            self.answer(blank_png(int(size[1]), int(size[2])), "image/png")
        else:
            self.send_error(404)

    def do_POST(self):
        fields = dict(parse_qsl(self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()))
        say(" ".join(["POST", self.path] + [f"{k}={v}" for k, v in fields.items()]))
        if self.path == "/userdata":
            self.answer(json.dumps({"gameId": game_id}).encode())
        elif self.path == "/campaign":
            self.answer(json.dumps(campaigns if fields.get("gameId") == game_id else []).encode())
        elif self.path == "/click":
            self.answer(b"ok", "text/plain")
        else:
            self.send_error(404)

    def log_message(self, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
