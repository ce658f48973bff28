# Stand-in for the SMS report service: answers a POST with the messages of the
# JSON file named as first argument whose FECHA lies from FECHA_INICIO to FECHA_FIN.
import json, os, ssl, sys
from datetime import datetime
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

def date(text):
    return datetime.strptime(text, '%d-%m-%Y %H:%M:%S')

class Handler(BaseHTTPRequestHandler):
    def do_CONNECT(self):
        self.send_response(200)
        self.end_headers()
        self.request = context.wrap_socket(self.request, True)
        self.setup()
        self.handle_one_request()

    def do_POST(self):
        form = parse_qs(self.rfile.read(int(self.headers['Content-Length'])).decode())
        start, end = date(form['FECHA_INICIO'][0]), date(form['FECHA_FIN'][0])
        messages = json.load(open(sys.argv[1]))
        self.send_response(200)
        self.end_headers()
        self.wfile.write(json.dumps([m for m in messages if start <= date(m['FECHA']) <= end]).encode())

os.system('openssl req -x509 -nodes -subj /CN=sms-reports.example -keyout cert.pem -out cert.pem')
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain('cert.pem')
HTTPServer(('127.0.0.1', 8081), Handler).serve_forever()
