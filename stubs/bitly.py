# Stand-in for bit.ly's shorten API (version 2.0.1, format=xml), also an HTTP proxy.
import http.server, urllib.parse

urls = {}

class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        longUrl = urllib.parse.parse_qs(urllib.parse.urlsplit(self.path).query).get('longUrl')
        if not longUrl:
            return self.send_error(400)
        self.send_response(200)
        self.end_headers()
        self.wfile.write(b'<shortUrl>%s</shortUrl>' % urls.setdefault(longUrl[0], 'http://bit.ly/%x' % len(urls)).encode())

http.server.HTTPServer(('127.0.0.1', 8089), Handler).serve_forever()
