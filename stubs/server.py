#!/usr/bin/env python3
"""Stand-in for the three outside servers the program talks to, for runs and tests on this machine.

- The image renderer (GET /getimage?...): a plain stand-in that draws a small PNG in the
  paintDescription colour (grey for an unknown colour). With --user NAME:PASS it wants HTTP
  Basic authentication, as an image server or proxy behind a login would.
- The release server: a Gitea-style API under /api/v1/repos/{owner}/{repo}/releases..., the
  release pages /{owner}/{repo}/releases/tag/{tag} and the release assets, all computed from
  releases.json beside this file.
- The car-data file server: merged-cars.json beside this file, at any path ending in
  /merged-cars.json.

Usage: server.py PORT [--user NAME:PASS]   (binds 127.0.0.1 only)
"""
import argparse, base64, html, json, os, re, struct, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))

COLOURS = {
    "black": (20, 20, 20), "white": (245, 245, 245), "gray": (128, 128, 128), "grey": (128, 128, 128),
    "silver": (192, 192, 192), "red": (200, 30, 30), "blue": (30, 60, 200), "green": (30, 150, 60),
    "yellow": (240, 210, 40), "brown": (120, 70, 30), "orange": (240, 130, 20),
}


def png(width, height, rgb):
    """An opaque RGB PNG of one colour, with a darker band where a car body would be."""
    dark = tuple(c // 2 for c in rgb)
    rows = []
    for y in range(height):
        colour = dark if height // 2 <= y < height * 3 // 4 else rgb
        rows.append(b"\0" + bytes(colour) * width)

    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data) & 0xFFFFFFFF)

    header = struct.pack(">IIBBBBB", width, height, 8, 2, 0, 0, 0)
    return b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", header) + chunk(b"IDAT", zlib.compress(b"".join(rows))) + chunk(b"IEND", b"")


def load(name):
    with open(os.path.join(HERE, name), encoding="utf-8") as f:
        return json.load(f)


class Handler(BaseHTTPRequestHandler):
    user = None  # "NAME:PASS" when the image server wants a login

    def send(self, status, body, content_type="application/json", headers=()):
        if isinstance(body, (dict, list)):
            body = json.dumps(body).encode()
        elif isinstance(body, str):
            body = body.encode()
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(body)))
        for name, value in headers:
            self.send_header(name, value)
        self.end_headers()
        self.wfile.write(body)

    def base(self):
        return "http://" + self.headers.get("Host", "%s:%d" % self.server.server_address)

    def release_json(self, owner, repo, release):
        base = self.base()
        tag = release["tag_name"]
        return {
            "tag_name": tag,
            "name": release.get("name", tag),
            "prerelease": bool(release.get("prerelease")),
            "draft": False,
            "created_at": release.get("created_at"),
            "html_url": f"{base}/{owner}/{repo}/releases/tag/{tag}",
            "assets": [
                {"name": a["name"], "browser_download_url": f"{base}/{owner}/{repo}/releases/download/{tag}/{a['name']}"}
                for a in release.get("assets", [])
            ],
        }

    def do_GET(self):
        url = urlsplit(self.path)
        path = unquote(url.path)
        query = {k: v[0] for k, v in parse_qs(url.query).items()}

        if path == "/getimage":
            return self.image(query)
        if path.endswith("/merged-cars.json"):
            cars = {make: models for make, models in load("merged-cars.json").items() if make != "_about"}
            return self.send(200, cars)

        data = load("releases.json")
        owner, repo = data["owner"], data["repo"]
        releases = sorted(data["releases"], key=lambda r: r.get("created_at", ""), reverse=True)
        by_tag = {r["tag_name"]: r for r in releases}
        api = f"/api/v1/repos/{owner}/{repo}/releases"

        if path == api + "/latest":
            stable = [r for r in releases if not r.get("prerelease")]
            if not stable:
                return self.send(404, {"message": "no release"})
            return self.send(200, self.release_json(owner, repo, stable[0]))
        if path == api:
            chosen = releases
            if query.get("pre-release") in ("true", "false"):
                want = query["pre-release"] == "true"
                chosen = [r for r in releases if bool(r.get("prerelease")) == want]
            limit = int(query.get("limit", len(chosen)))
            return self.send(200, [self.release_json(owner, repo, r) for r in chosen[:limit]])
        if path.startswith(api + "/tags/"):
            tag = path[len(api + "/tags/"):]
            if tag not in by_tag:
                return self.send(404, {"message": "release not found"})
            return self.send(200, self.release_json(owner, repo, by_tag[tag]))

        page = re.fullmatch(rf"/{re.escape(owner)}/{re.escape(repo)}/releases/tag/(.+)", path)
        if page and page.group(1) in by_tag:
            tag = html.escape(page.group(1))
            return self.send(200, f"<html><body><h1>{repo} {tag}</h1><p>{html.escape(by_tag[page.group(1)].get('body', ''))}</p></body></html>", "text/html")

        asset = re.fullmatch(rf"/{re.escape(owner)}/{re.escape(repo)}/releases/download/([^/]+)/([^/]+)", path)
        if asset and asset.group(1) in by_tag:
            names = [a["name"] for a in by_tag[asset.group(1)].get("assets", [])]
            if asset.group(2) in names:
                # The asset's bytes: a placeholder naming the release and the file.
                return self.send(200, f"{repo} {asset.group(1)} {asset.group(2)}\n", "application/octet-stream")

        self.send(404, {"message": "not found"})

    def image(self, query):
        if self.user:
            expected = "Basic " + base64.b64encode(self.user.encode()).decode()
            if self.headers.get("Authorization") != expected:
                return self.send(401, "login required", "text/plain", [("WWW-Authenticate", 'Basic realm="images"')])
        if not query.get("make") or not query.get("modelFamily"):
            return self.send(400, "make and modelFamily are required", "text/plain")
        colour = COLOURS.get(query.get("paintDescription", "").strip().lower(), (150, 150, 150))
        self.send(200, png(160, 90, colour), "image/png")

    def log_message(self, fmt, *args):
        print("stub: " + fmt % args, flush=True)


def main():
    parser = argparse.ArgumentParser()
    parser.add_argument("port", type=int)
    parser.add_argument("--user", help="NAME:PASS wanted by /getimage")
    args = parser.parse_args()
    Handler.user = args.user
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print(f"stub server on http://127.0.0.1:{args.port}", flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
