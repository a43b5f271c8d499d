#!/usr/bin/env python3
"""Stand-in for the Czech EET registration service (EETServiceSOAP v3), which cannot be reached here.

Listens on 127.0.0.1 at the port given as the argument and answers the SOAP requests that
the program's EET client library (stubs/openeet_lite) POSTs to it, on any path.
A well-formed sale is confirmed with <eet:Potvrzeni fik="..."/>: the 39-character FIK is made
from the SHA-256 of the BKP, and its last character is the security category of the
connection ('a'), which the program's connection test reads. A verification-mode request
(overeni="true") is answered the same way. A request missing required data, with a malformed
DIC or with a BKP that is not the SHA-1 of the PKP gets <eet:Chyba kod="...">text</eet:Chyba>.
No signature is checked.

    python3 eet_service.py PORT        then run the program with EET_URL=http://127.0.0.1:PORT/
"""
import base64
import hashlib
import re
import sys
import xml.etree.ElementTree as ET
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

NS = "{http://fs.mfcr.cz/eet/schema/v3}"
HLAVICKA = ("uuid_zpravy", "dat_odesl", "prvni_zaslani", "overeni")
DATA = ("dic_popl", "id_provoz", "id_pokl", "porad_cis", "dat_trzby", "celk_trzba", "rezim")


class ChybaEET(Exception):
    def __init__(self, kod, text):
        super().__init__(text)
        self.kod = kod


def zpracuj(telo):
    """Returns (uuid, bkp, fik) for a well-formed request, raises ChybaEET otherwise."""
    try:
        trzba = ET.fromstring(telo).find(".//" + NS + "Trzba")
    except ET.ParseError:
        raise ChybaEET(2, "Kodovani XML neni platne")
    hlavicka = trzba.find(NS + "Hlavicka") if trzba is not None else None
    data = trzba.find(NS + "Data") if trzba is not None else None
    pkp = trzba.find(NS + "KontrolniKody/" + NS + "pkp") if trzba is not None else None
    bkp = trzba.find(NS + "KontrolniKody/" + NS + "bkp") if trzba is not None else None
    for prvek, jmena in ((hlavicka, HLAVICKA), (data, DATA)):
        chybi = [j for j in jmena if prvek is None or not prvek.get(j)]
        if chybi:
            raise ChybaEET(3, "XML zprava nevyhovela kontrole XML schematu (chybi " + ", ".join(chybi) + ")")
    if pkp is None or not (pkp.text or "").strip() or bkp is None or not (bkp.text or "").strip():
        raise ChybaEET(3, "XML zprava nevyhovela kontrole XML schematu (chybi pkp, bkp)")
    if not re.fullmatch(r"CZ[0-9]{8,10}", data.get("dic_popl")):
        raise ChybaEET(6, "DIC poplatnika ma chybnou strukturu")
    try:
        podpis = base64.b64decode(pkp.text.strip(), validate=True)
    except ValueError:
        raise ChybaEET(3, "XML zprava nevyhovela kontrole XML schematu (pkp)")
    bkp_text = bkp.text.strip()
    if hashlib.sha1(podpis).hexdigest().upper() != bkp_text.replace("-", "").upper():
        raise ChybaEET(5, "Neplatny kontrolni bezpecnostni kod poplatnika (BKP)")
    h = hashlib.sha256(bkp_text.encode("ascii")).hexdigest()
    fik = "-".join((h[0:8], h[8:12], h[12:16], h[16:20], h[20:32], "fa"))
    return hlavicka.get("uuid_zpravy"), bkp_text, fik


def odpoved(vnitrek):
    return ('<?xml version="1.0" encoding="UTF-8"?>\n'
            '<soapenv:Envelope xmlns:soapenv="http://schemas.xmlsoap.org/soap/envelope/"><soapenv:Body>\n'
            '<eet:Odpoved xmlns:eet="http://fs.mfcr.cz/eet/schema/v3">\n' + vnitrek +
            '</eet:Odpoved>\n</soapenv:Body></soapenv:Envelope>\n')


class Obsluha(BaseHTTPRequestHandler):
    def do_POST(self):
        telo = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        ted = datetime.now().astimezone().isoformat(timespec="seconds")
        try:
            uuid, bkp, fik = zpracuj(telo)
            vnitrek = ('<eet:Hlavicka uuid_zpravy="%s" bkp="%s" dat_prij="%s"/>\n'
                       '<eet:Potvrzeni fik="%s"/>\n' % (uuid, bkp, ted, fik))
        except ChybaEET as e:
            vnitrek = ('<eet:Hlavicka dat_odmit="%s"/>\n'
                       '<eet:Chyba kod="%d">%s</eet:Chyba>\n' % (ted, e.kod, e))
        obsah = odpoved(vnitrek).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(obsah)))
        self.end_headers()
        self.wfile.write(obsah)


if __name__ == "__main__":
    server = ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Obsluha)
    print("EET stand-in on http://127.0.0.1:%d/" % server.server_address[1], flush=True)
    server.serve_forever()
