"""Stand-in for the game's prediction service (the app.py that Startxo.RunFlaskApp names).

Python's standard library only. Listens on localhost port 5000 and answers one route,
GET /prediction/<input_data>, where input_data is comma-separated numbers: the answer is their
mean. Input it cannot read gets 400; any other path gets 404.
"""
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote

PREFIX = "/prediction/"


class Prediction(BaseHTTPRequestHandler):
    def do_GET(self):
        if not self.path.startswith(PREFIX):
            self.send_error(404)
            return
        try:
            numbers = [float(part) for part in unquote(self.path[len(PREFIX):]).split(",")]
        except ValueError:
            self.send_error(400, "input_data must be comma-separated numbers")
            return
        body = str(sum(numbers) / len(numbers)).encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/plain")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    HTTPServer(("localhost", 5000), Prediction).serve_forever()
