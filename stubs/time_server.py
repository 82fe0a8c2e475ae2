#!/usr/bin/env python3
"""Stand-in for the game's time server: answers GET /time.php with the local time as a line break,
then yyyy-MM-dd HH:mm:ss. Listens on 127.0.0.1, port from the first argument (default 8642)."""
import datetime
import http.server
import sys


class time_handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        if self.path.split('?')[0] != '/time.php':
            self.send_error(404)
            return
        body = ('\n' + datetime.datetime.now().strftime('%Y-%m-%d %H:%M:%S')).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'text/plain')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8642
    http.server.ThreadingHTTPServer(('127.0.0.1', port), time_handler).serve_forever()
