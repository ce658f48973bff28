# Stand-in for the SMS report service: answers a POST with the messages of the
# JSON file named as first argument whose FECHA lies from FECHA_INICIO to FECHA_FIN.
import json, sys
from datetime import datetime
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

def date(text):
    return datetime.strptime(text, '%d-%m-%Y %H:%M:%S')

class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        form = parse_qs(self.rfile.read(int(self.headers['Content-Length'])).decode())
        start, end = date(form['FECHA_INICIO'][0]), date(form['FECHA_FIN'][0])
        messages = json.load(open(sys.argv[1]))
        self.send_response(200)
        self.send_header('Content-Type', 'application/json')
        self.end_headers()
        self.wfile.write(json.dumps([m for m in messages if start <= date(m['FECHA']) <= end]).encode())

HTTPServer(('127.0.0.1', 8081), Handler).serve_forever()
