#!/usr/bin/env python3
"""SQL Server stand-in for 数据分析处理软件, not SQL Server itself: a small TDS 7.4 server on
127.0.0.1 that keeps its tables in an in-memory SQLite database. At start it runs the SQL files
named on its command line (the schema, the sample rows); then it answers SQL batches and
sp_executesql calls by running them in SQLite and sending the rows back. Errors go back as ERROR
tokens, so SqlClient raises SqlException.

usage: python3 stubs/tds_server.py [--port N] [file.sql ...]    (port 1433 unless --port says)
"""
import argparse
import datetime
import re
import socketserver
import sqlite3
import struct
import threading

COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
PACKET = 4096
db = sqlite3.connect(":memory:", check_same_thread=False)
lock = threading.Lock()


def b_varchar(text):
    return bytes([len(text)]) + text.encode("utf-16-le")


def us_varchar(text):
    return struct.pack("<H", len(text)) + text.encode("utf-16-le")


def done(status=0, count=0):
    return b"\xfd" + struct.pack("<HHQ", status, 0, count)


def error(number, message):
    body = struct.pack("<iBB", number, 1, 16) + us_varchar(message) + b_varchar("stand-in") + b_varchar("") + struct.pack("<i", 1)
    return b"\xaa" + struct.pack("<H", len(body)) + body + done(0x02)


def date_text(value):
    """'20261214 09:00:00', '2026-12-14T09:00' and the like -> '2026-12-14 09:00:00'; else None."""
    m = re.fullmatch(r"(\d{4})-?(\d\d)-?(\d\d)(?:[ T](\d\d):(\d\d)(?::(\d\d))?(?:\.\d+)?)?", value.strip())
    if m:
        y, mo, d, h, mi, s = (g or "00" for g in m.groups())
        return f"{y}-{mo}-{d} {h}:{mi}:{s}"
    return None


class Reader:
    def __init__(self, data):
        self.data, self.pos = data, 0

    def take(self, n):
        chunk = self.data[self.pos:self.pos + n]
        self.pos += n
        return chunk

    def unpack(self, fmt):
        return struct.unpack(fmt, self.take(struct.calcsize(fmt)))[0]

    def text(self, chars):
        return self.take(2 * chars).decode("utf-16-le")


def read_param(r):
    """One RPC parameter: (name, value)."""
    name = r.text(r.unpack("<B"))
    r.take(1)  # status flags
    kind = r.unpack("<B")
    if kind in (0xE7, 0xA7, 0xEF, 0xAF):  # NVARCHAR, VARCHAR, NCHAR, CHAR
        maxlen = r.unpack("<H")
        r.take(5)
        if maxlen == 0xFFFF:  # (max): PLP chunks
            if r.unpack("<Q") == 0xFFFFFFFFFFFFFFFF:
                return name, None
            raw = b""
            while True:
                size = r.unpack("<I")
                if size == 0:
                    break
                raw += r.take(size)
        else:
            size = r.unpack("<H")
            if size == 0xFFFF:
                return name, None
            raw = r.take(size)
        return name, raw.decode("utf-16-le" if kind in (0xE7, 0xEF) else "latin-1")
    if kind in (0x6D, 0x26, 0x68, 0x6F):  # FLTN, INTN, BITN, DATETIMN
        r.take(1)
        raw = r.take(r.unpack("<B"))
        if not raw:
            return name, None
        if kind == 0x6D:
            return name, struct.unpack("<d" if len(raw) == 8 else "<f", raw)[0]
        if kind == 0x6F:
            days, ticks = struct.unpack("<iI", raw) if len(raw) == 8 else struct.unpack("<HH", raw)
            ticks = ticks * 300 * 60 if len(raw) == 4 else ticks
            when = datetime.datetime(1900, 1, 1) + datetime.timedelta(days=days, seconds=ticks / 300)
            return name, when.strftime("%Y-%m-%d %H:%M:%S")
        return name, int.from_bytes(raw, "little", signed=True)
    raise ValueError(f"parameter type 0x{kind:02X} is not supported by the stand-in")


def column_types():
    """Declared type of every column of every table, by lower-case column name."""
    types = {}
    for (table,) in db.execute("select name from sqlite_master where type = 'table'").fetchall():
        for row in db.execute(f'pragma table_info("{table}")').fetchall():
            types[row[1].lower()] = row[2].upper()
    return types


def kind_of(name, rows, index, types):
    decl = types.get(name.lower())
    if decl is None:
        value = next((row[index] for row in rows if row[index] is not None), None)
        decl = {float: "FLOAT", int: "INT"}.get(type(value), "TEXT")
    if "DATE" in decl or "TIME" in decl:
        return "datetime"
    if any(t in decl for t in ("FLOA", "REAL", "DOUB")):
        return "float"
    return "int" if "INT" in decl else "text"


def result(cursor):
    """COLMETADATA, ROWs and DONE for a query; DONE with the count for anything else."""
    if cursor.description is None:
        return done(0x10, max(cursor.rowcount, 0))
    rows = cursor.fetchall()
    types = column_types()
    names = [d[0] for d in cursor.description]
    kinds = [kind_of(n, rows, i, types) for i, n in enumerate(names)]
    meta = {"datetime": b"\x6f\x08", "float": b"\x6d\x08", "int": b"\x26\x08", "text": b"\xe7\x40\x1f" + COLLATION}
    out = b"\x81" + struct.pack("<H", len(names))
    for name, kind in zip(names, kinds):
        out += struct.pack("<IH", 0, 0x0001) + meta[kind] + b_varchar(name)
    for row in rows:
        out += b"\xd1"
        for value, kind in zip(row, kinds):
            if kind == "text":
                out += b"\xff\xff" if value is None else us_bytes(str(value))
            elif value is None:
                out += b"\x00"
            elif kind == "datetime":
                when = datetime.datetime.fromisoformat(str(value))
                since = when - datetime.datetime(1900, 1, 1)
                ticks = round((since.seconds + since.microseconds / 1e6) * 300)
                out += b"\x08" + struct.pack("<iI", since.days, ticks)
            elif kind == "float":
                out += b"\x08" + struct.pack("<d", float(value))
            else:
                out += b"\x08" + struct.pack("<q", int(value))
    return out + done(0x10, len(rows))


def us_bytes(text):
    raw = text.encode("utf-16-le")[:8000]
    return struct.pack("<H", len(raw)) + raw


def run(sql, params=None):
    with lock:
        try:
            return result(db.execute(sql, params or {}))
        except sqlite3.Error as e:
            m = re.match(r"no such table: (.*)", str(e))
            if m:
                return error(208, f"Invalid object name '{m.group(1)}'.")
            return error(50000, str(e))


def rpc(payload):
    r = Reader(payload)
    r.take(struct.unpack("<I", payload[:4])[0])  # ALL_HEADERS
    size = r.unpack("<H")
    proc = r.unpack("<H") if size == 0xFFFF else r.text(size)
    if proc not in (10, "sp_executesql"):
        return error(2812, f"Could not find stored procedure '{proc}'.")
    r.take(2)  # option flags
    params = []
    try:
        while r.pos < len(payload):
            params.append(read_param(r))
    except ValueError as e:
        return error(50000, str(e))
    named = {}
    for name, value in params[2:]:
        if isinstance(value, str):
            value = date_text(value) or value
        named[name.lstrip("@")] = value
    return run(params[0][1], named)


def prelogin():
    options = [(0, bytes([15, 0, 0x07, 0xD0, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, b""), (4, b"\x00")]
    head, body, offset = b"", b"", 5 * len(options) + 1
    for token, data in options:
        head += struct.pack(">BHH", token, offset + len(body), len(data))
        body += data
    return head + b"\xff" + body


def login():
    body = b"\x01" + bytes([0x74, 0, 0, 4]) + b_varchar("stand-in") + bytes([15, 0, 0x07, 0xD0])
    ack = b"\xad" + struct.pack("<H", len(body)) + body
    env = bytes([7, 5]) + COLLATION + b"\x00"
    return ack + b"\xe3" + struct.pack("<H", len(env)) + env + done()


class Handler(socketserver.BaseRequestHandler):
    def receive(self):
        kind, payload = None, b""
        while True:
            header = self.read(8)
            if header is None:
                return None, None
            kind, status, length = struct.unpack(">BBH", header[:4])
            payload += self.read(length - 8) or b""
            if status & 0x01:
                return kind, payload

    def read(self, n):
        data = b""
        while len(data) < n:
            chunk = self.request.recv(n - len(data))
            if not chunk:
                return None
            data += chunk
        return data

    def send(self, payload):
        for number, start in enumerate(range(0, max(len(payload), 1), PACKET - 8)):
            part = payload[start:start + PACKET - 8]
            last = start + PACKET - 8 >= len(payload)
            self.request.sendall(struct.pack(">BBHHBB", 4, 1 if last else 0, len(part) + 8, 0, (number + 1) % 256, 0) + part)

    def handle(self):
        while True:
            kind, payload = self.receive()
            if kind is None:
                return
            if kind == 0x12:
                self.send(prelogin())
            elif kind == 0x10:
                self.send(login())
            elif kind == 0x01:
                skip = struct.unpack("<I", payload[:4])[0]
                self.send(run(payload[skip:].decode("utf-16-le")))
            elif kind == 0x03:
                self.send(rpc(payload))
            elif kind == 0x06:
                self.send(done(0x20))


def main():
    parser = argparse.ArgumentParser(description="SQL Server stand-in (TDS over SQLite)")
    parser.add_argument("--port", type=int, default=1433)
    parser.add_argument("files", nargs="*", help="SQL files run at start")
    args = parser.parse_args()
    for name in args.files:
        with open(name, encoding="utf-8") as f:
            db.executescript(f.read())
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    socketserver.ThreadingTCPServer.daemon_threads = True
    with socketserver.ThreadingTCPServer(("127.0.0.1", args.port), Handler) as server:
        print(f"listening on 127.0.0.1:{args.port}", flush=True)
        server.serve_forever()


if __name__ == "__main__":
    main()
