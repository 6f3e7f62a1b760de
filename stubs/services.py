#!/usr/bin/env python3
"""Stand-in for the outside services of CV_REJESTR, one HTTP server on 127.0.0.1.

- NBP exchange-rate tables (http://api.nbp.pl/api/exchangerates/tables/{A|C}/{from}/{to}/):
  a table for every working day of the range, built from nbp_rates.json; 404 when the range holds
  no working day. The address is fixed in the program, so it reaches this server as its HTTP
  proxy (http_proxy).
- Ministry of Finance VAT-payer register (/api/search/nip/{nip}, /api/check/nip/{nip}/bank-account/
  {account}): answers from mf_subjects.json, a new requestId each time. The program reaches it
  through its register-address setting (mf_api in CV_REJESTR.USER.XML).
- The vendor's licence service (host vendor.example): always refuses.
- Any other plain-http host (the time server, the Internet check): a short answer.
Every answer carries the HTTP Date header.

Usage: python3 stubs/services.py [port]   (default 8765)
"""
import datetime
import json
import os
import sys
import uuid
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, "nbp_rates.json"), encoding="utf-8") as f:
    RATES = json.load(f)
with open(os.path.join(HERE, "mf_subjects.json"), encoding="utf-8") as f:
    SUBJECTS = {s["nip"]: s for s in json.load(f)}


def working_days(start, stop):
    day = start
    while day <= stop:
        if day.weekday() < 5:
            yield day
        day += datetime.timedelta(days=1)


def table_number(day, letter):
    first = datetime.date(day.year, 1, 1)
    return "%03d/%s/NBP/%d" % (sum(1 for _ in working_days(first, day)), letter, day.year)


def nbp_tables(letter, start, stop):
    days = list(working_days(start, stop))
    if not days:
        return None
    out = ['<?xml version="1.0" encoding="utf-8"?>',
           '<ArrayOfExchangeRatesTable xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" '
           'xmlns:xsd="http://www.w3.org/2001/XMLSchema">']
    for day in days:
        out.append("<ExchangeRatesTable><Table>%s</Table><No>%s</No>" % (letter, table_number(day, letter)))
        out.append("<EffectiveDate>%s</EffectiveDate><Rates>" % day.isoformat())
        for code, values in RATES[letter].items():
            if letter == "A":
                out.append("<Rate><Currency>%s</Currency><Code>%s</Code><Mid>%s</Mid></Rate>" % (values[0], code, values[1]))
            else:
                out.append("<Rate><Currency>%s</Currency><Code>%s</Code><Bid>%s</Bid><Ask>%s</Ask></Rate>"
                           % (values[0], code, values[1], values[2]))
        out.append("</Rates></ExchangeRatesTable>")
    out.append("</ArrayOfExchangeRatesTable>")
    return "".join(out)


def request_id():
    u = uuid.uuid4().hex
    return u[:5] + "-" + u[5:13]


class Handler(BaseHTTPRequestHandler):
    def answer(self, code, body, ctype="text/plain; charset=utf-8"):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def json(self, code, obj):
        self.answer(code, json.dumps(obj, ensure_ascii=False), "application/json; charset=utf-8")

    def route(self):
        url = urlsplit(self.path)
        host = (url.hostname or "").lower()
        parts = [p for p in url.path.split("/") if p]
        if host == "vendor.example":
            return self.answer(403, "ERROR: brak licencji dla podanych danych")
        if parts[:3] == ["api", "exchangerates", "tables"] and len(parts) == 6 and parts[3] in RATES:
            try:
                start = datetime.date.fromisoformat(parts[4])
                stop = datetime.date.fromisoformat(parts[5])
            except ValueError:
                return self.answer(400, "400 BadRequest - Nieprawidłowy zakres dat")
            xml = nbp_tables(parts[3], start, stop)
            if xml is None:
                return self.answer(404, "404 NotFound - Brak danych")
            return self.answer(200, xml, "application/xml; charset=utf-8")
        if parts[:2] in (["api", "search"], ["api", "check"]) and len(parts) >= 4 and parts[2] == "nip":
            nip = parts[3]
            if len(nip) != 10 or not nip.isdigit():
                return self.json(400, {"code": "WL-113", "message": "Pole 'NIP' ma nieprawidłową długość. Wymagane 10 znaków."})
            subject = SUBJECTS.get(nip)
            if parts[1] == "search":
                return self.json(200, {"result": {"subject": subject, "requestId": request_id()}})
            if len(parts) == 6 and parts[4] == "bank-account":
                assigned = "TAK" if subject and parts[5] in subject["accountNumbers"] else "NIE"
                return self.json(200, {"result": {"accountAssigned": assigned, "requestId": request_id()}})
        if host:
            return self.answer(200, "OK")
        return self.answer(404, "404 NotFound")

    def do_GET(self):
        self.route()

    def do_POST(self):
        self.rfile.read(int(self.headers.get("Content-Length") or 0))
        self.route()


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
