#!/usr/bin/env python3
"""Stand-in for the web that ZZBox asks: the sites themselves, the search engines' result pages
(Baidu, Google, Soso, Sogou, Yahoo, Bing, Youdao, Yahoo's site map), Alexa's data service,
Google's PageRank toolbar service and the link-data servers.

An HTTP proxy on 127.0.0.1 (Mono's WebRequest goes through it by http_proxy). It holds small sites
in a folder, one subfolder a host (index.html answers /), and answers a held file with itself, an
unknown host or path with 404. The engines' and services' answers are computed from the held
sites: an index count is the number of held pages of the domain, PageRank the number of held sites
that link to it, the Alexa rank the place among the held sites by that number. Every request is
appended to the log file.

usage: proxy.py SITES_FOLDER LOG_FILE PORT_FILE   (writes the port it listens on to PORT_FILE)
"""
import datetime
import html
import os
import re
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

SITES, LOG, PORT_FILE = sys.argv[1], sys.argv[2], sys.argv[3]
log_lock = threading.Lock()


def pages(host):
    """The files held for host, as paths."""
    root = os.path.join(SITES, host)
    if not host or not os.path.isdir(root):
        return []
    return [os.path.join(d, f) for d, _, files in os.walk(root) for f in files]


def links_of(host):
    """The other hosts that host's pages link to."""
    found = set()
    for page in pages(host):
        with open(page, encoding="utf-8", errors="replace") as f:
            for href in re.findall(r"""href\s*=\s*["']([^"']*)["']""", f.read(), re.I):
                parts = urlsplit(href)
                if parts.scheme in ("http", "https") and parts.hostname and parts.hostname != host:
                    found.add(parts.hostname)
    return found


def held_sites():
    return [h for h in os.listdir(SITES) if os.path.isdir(os.path.join(SITES, h))]


def inbound(domain):
    """How many held sites link to domain."""
    return sum(1 for h in held_sites() if h != domain and domain in links_of(h))


def domain_of(query):
    """The domain in a query such as site:www.a.example or www.a.example."""
    text = unquote(query).strip()
    text = text.split(":")[-1] if ":" in text and "//" not in text else text
    return urlsplit(text if "//" in text else "//" + text).hostname or ""


# host -> (query key, count sentence, encoding); each count sentence stands alone on its line
ENGINES = {
    "www.baidu.com": ("wd", "找到相关结果数约{n}个", "gb2312"),
    "www.google.com.hk": ("q", "約有 {n} 項結果", "utf-8"),
    "www.soso.com": ("w", "搜索到约{n}项结果", "gb2312"),
    "www.sogou.com": ("query", '<span id="scd_num">{n}</span>', "gb2312"),
    "one.cn.yahoo.com": ("p", "找到相关网页约{n}条", "utf-8"),
    "cn.bing.com": ("q", '<span class="sb_count">结果1-10共{n}条 </span>', "utf-8"),
    "www.youdao.com": ("q", "共{n}条结果", "utf-8"),
    "sitemap.cn.yahoo.com": ("p", "共 <strong>{n}</strong> 条  当前显示", "utf-8"),
}


def engine_page(host, query):
    key, sentence, encoding = ENGINES[host]
    domain = domain_of(parse_qs(query, keep_blank_values=True).get(key, [""])[0])
    held = pages(domain)
    lines = ["<html><body>"]
    if held:
        lines.append(sentence.format(n=len(held)))
        if host == "www.baidu.com":
            newest = datetime.date.fromtimestamp(max(os.path.getmtime(p) for p in held))
            lines.append('<span class="g">%s/ %d-%d-%d</span>' % (domain, newest.year, newest.month, newest.day))
    lines.append("</body></html>")
    return "\n".join(lines).encode(encoding), "text/html; charset=" + encoding


def alexa(query):
    domain = domain_of(parse_qs(query).get("url", [""])[0])
    index = os.path.join(SITES, domain, "index.html")
    if not domain or not os.path.isfile(index):
        return '<?xml version="1.0" encoding="UTF-8"?>\n<ALEXA VER="0.9" URL="%s/" HOME="0" AID="="/>\n' % html.escape(domain)
    with open(index, encoding="utf-8") as f:
        text = f.read()
    title = re.search(r"<title>(.*?)</title>", text, re.I | re.S)
    desc = re.search(r"""<meta\s+name=["']description["']\s+content=["']([^"']*)["']""", text, re.I)
    mine = inbound(domain)
    rank = 1 + sum(1 for h in held_sites() if inbound(h) > mine)
    return ('<?xml version="1.0" encoding="UTF-8"?>\n<ALEXA VER="0.9" URL="{d}/" HOME="0" AID="=">\n'
            '<SD TITLE="A" FLAGS="" HOST="{d}">\n<SITE BASE="{d}/" TITLE="{t}" DESC="{s}"/>\n</SD>\n'
            '<SD>\n<POPULARITY URL="{d}/" TEXT="{r}"/>\n</SD>\n</ALEXA>\n').format(
        d=html.escape(domain), t=html.escape(title.group(1).strip() if title else ""),
        s=html.escape(desc.group(1) if desc else ""), r=rank)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        host = (url.hostname or self.headers.get("Host", "").split(":")[0]).lower()
        with log_lock, open(LOG, "a", encoding="utf-8") as f:
            f.write("GET %s\n" % self.path)
        if host in ENGINES:
            body, kind = engine_page(host, url.query)
        elif host == "data.alexa.com":
            body, kind = alexa(url.query).encode("utf-8"), "text/xml; charset=utf-8"
        elif host == "toolbarqueries.google.com":
            q = parse_qs(url.query).get("q", [""])[0]
            body, kind = ("Rank_1:1:%d\n" % min(10, inbound(domain_of(q)))).encode(), "text/plain"
        else:
            path = os.path.normpath(os.path.join(SITES, host, unquote(url.path).lstrip("/")))
            if os.path.isdir(path):
                path = os.path.join(path, "index.html")
            if not host or not path.startswith(os.path.join(SITES, host)) or not os.path.isfile(path):
                self.send_error(404)
                return
            with open(path, "rb") as f:
                body = f.read()
            kind = "text/html; charset=utf-8" if path.endswith(".html") else "text/plain; charset=utf-8"
        self.send_response(200)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


server = ThreadingHTTPServer(("127.0.0.1", 0), Handler)
with open(PORT_FILE, "w") as f:
    f.write(str(server.server_address[1]))
server.serve_forever()
