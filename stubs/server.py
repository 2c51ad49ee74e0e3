#!/usr/bin/env python3
"""Stand-in for the organisation's server, which can't be had here: the API that the program's
Client calls, on 127.0.0.1:8000. Organisations and the current client version come from
server_data.json beside this file; patients, seances, pictures and device limits are kept in
memory while it runs. The sign-in's is_access and check_access_teplovisor are licence checks:
this stand-in always refuses them.

It stands in for the internet too: with http_proxy pointing here, a GET for another host (an
absolute URI) is answered 200.

    python3 stubs/server.py [port]
"""
import datetime
import itertools
import json
import os
import sys
import threading
from email.parser import BytesParser
from email.policy import HTTP
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

FIELDS = ("surname", "name", "lastname", "bday", "address", "phone")

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "server_data.json"), encoding="utf-8") as f:
    SEED = json.load(f)
ORGS = {org["login"]: org for org in SEED["organizations"]}
PATIENTS = {}  # pk -> the fields, with the owner's login under "org"
SEANCES = {}  # pk -> patient, date, desc, pics (part name -> bytes, in upload order)
DEVICE = {}  # login -> the limits last stored
STARTS = []  # (login, patient pk, time) of each device start
NEXT_ID = itertools.count(1)
LOCK = threading.Lock()


def info_patient(p):
    return " ".join(p[k] for k in ("surname", "name", "lastname", "bday") if p[k])


def own_patient(org, value):
    p = PATIENTS.get(int(value)) if str(value).isdigit() else None
    return p if p and p["org"] == org["login"] else None


def auth_org(org, form, files):
    return {"name": org["name"] if org else "", "is_auth": org is not None,
            "is_access": False,  # licence check: always refused
            "is_actual_version": form.get("version") == SEED["version"],
            "is_access_edit_temp_border": bool(org and org["is_access_edit_temp_border"])}


def check_access_teplovisor(org, form, files):
    return {"result": False}  # licence check: always refused


def get_patients_id_name_by_org(org, form, files):
    return {"result": True, "patients": [{"pk": pk, "info_patient": info_patient(p)}
                                         for pk, p in PATIENTS.items() if p["org"] == org["login"]]}


def get_patients_by_org(org, form, files):
    return {"result": True, "patients": [dict({k: p[k] for k in FIELDS}, pk=pk)
                                         for pk, p in PATIENTS.items() if p["org"] == org["login"]]}


def add_patient(org, form, files):
    pk = next(NEXT_ID)
    PATIENTS[pk] = dict({k: form.get(k, "") for k in FIELDS}, org=org["login"])
    return {"result": True, "id_patient": pk, "info_patient": info_patient(PATIENTS[pk])}


def edit_patient(org, form, files):
    p = own_patient(org, form.get("id_patient"))
    if p:
        p.update({k: form.get(k, "") for k in FIELDS})
    return {"result": p is not None}


def get_patient_data_by_id(org, form, files):
    p = own_patient(org, form.get("id_patient"))
    return dict({k: p[k] for k in FIELDS}, result=True) if p else {"result": False}


def add_seance(org, form, files):
    if not own_patient(org, form.get("id_patient")):
        return {"result": False}
    pk = next(NEXT_ID)
    SEANCES[pk] = {"patient": int(form["id_patient"]), "desc": form.get("desc", ""), "pics": files,
                   "date": datetime.datetime.now().strftime("%Y-%m-%d %H:%M")}
    return {"result": True, "id_seance": pk}


def get_seances_by_patient(org, form, files):
    if not own_patient(org, form.get("id_patient")):
        return {"result": False}
    return {"result": True, "seances": [{"pk": pk, "date": s["date"], "desc": s["desc"]}
                                        for pk, s in SEANCES.items() if s["patient"] == int(form["id_patient"])]}


def get_pics_name_by_seance(org, form, files):
    value = form.get("id_seance", "")
    s = SEANCES.get(int(value)) if value.isdigit() else None
    if not s or not own_patient(org, s["patient"]):
        return {"result": False}
    return {"result": True, "pics": list(s["pics"])}


def signal_start_teplovisor(org, form, files):
    if not own_patient(org, form.get("patient_id")):
        return {"result": False}
    STARTS.append((org["login"], int(form["patient_id"]), datetime.datetime.now()))
    return {"result": True}


def get_temperature_values_for_device(org, form, files):
    if org["login"] not in DEVICE:
        return {"result": False}
    return dict(DEVICE[org["login"]], result=True)


def edit_temperature_values_for_device(org, form, files):
    if not org["is_access_edit_temp_border"]:
        return {"result": False}
    try:
        values = [float(form[k]) for k in ("_t_correct", "_t_min", "_t_max")]
    except (KeyError, ValueError):
        return {"result": False}
    DEVICE[org["login"]] = dict(zip(("t_correct", "t_lower_limit", "t_upper_limit"), values))
    return {"result": True}


API = {f.__name__: f for f in (auth_org, check_access_teplovisor, get_patients_id_name_by_org, get_patients_by_org,
                               add_patient, edit_patient, get_patient_data_by_id, add_seance, get_seances_by_patient,
                               get_pics_name_by_seance, signal_start_teplovisor, get_temperature_values_for_device,
                               edit_temperature_values_for_device)}


def read_form(content_type, body):
    """Form fields and uploaded files of a POST, url-encoded or multipart."""
    if content_type.startswith("multipart/form-data"):
        msg = BytesParser(policy=HTTP).parsebytes(b"Content-Type: " + content_type.encode() + b"\r\n\r\n" + body)
        form, files = {}, {}
        for part in msg.iter_parts():
            name = part.get_param("name", header="content-disposition")
            data = part.get_payload(decode=True)
            if part.get_filename():
                files[name] = data
            else:
                form[name] = data.decode("utf-8")
        return form, files
    return {k: v[0] for k, v in parse_qs(body.decode("utf-8"), keep_blank_values=True).items()}, {}


class Handler(BaseHTTPRequestHandler):
    def answer(self, status, body, content_type):
        data = body.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        url = urlsplit(self.path)
        if url.netloc and url.hostname not in ("localhost", "127.0.0.1"):
            self.answer(200, "<html><body>online</body></html>", "text/html")
        elif url.path == "/download_client/":
            self.answer(200, "<html><body><h1>Скачать клиент</h1><p>Текущая версия: %s</p></body></html>"
                        % SEED["version"], "text/html; charset=utf-8")
        else:
            self.answer(404, "not found", "text/plain")

    def do_POST(self):
        name = urlsplit(self.path).path.strip("/").split("/")[-1]
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if name not in API:
            return self.answer(404, "not found", "text/plain")
        form, files = read_form(self.headers.get("Content-Type", ""), body)
        org = ORGS.get(form.get("login"))
        if org and org["password"] != form.get("password"):
            org = None
        with LOCK:
            result = API[name](org, form, files) if org or name == "auth_org" else {"result": False}
        self.answer(200, json.dumps(result, ensure_ascii=False), "application/json; charset=utf-8")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8000
    print("Server stand-in on http://127.0.0.1:%d/" % port, flush=True)
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
