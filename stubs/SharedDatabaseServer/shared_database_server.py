#!/usr/bin/env python3
"""Stands in for the shared SQL Server database that Pathfinder reaches through System.Data.SqlClient.

The schema and procedures are this stand-in's own reading of what the program calls (schema.sql,
procedures.py). It speaks the part of TDS that Mono's SqlClient uses: PRELOGIN without encryption,
LOGIN7, SQL batches, RPC sp_executesql, transaction manager requests, result sets, DONE tokens and errors.
Statements run on SQLite; `EXEC name args` runs the stand-in's procedures.

    python3 shared_database_server.py [--port 1433] [--db FILE]     (default database: in memory)
"""
import argparse, datetime, os, re, socketserver, sqlite3, struct, sys, threading, uuid

import procedures

HERE = os.path.dirname(os.path.abspath(__file__))
COLLATION = b"\x09\x04\xd0\x00\x34"  # Latin1_General_CI_AS


class SqlError(Exception):
    def __init__(self, message, number=50000):
        super().__init__(message)
        self.number = number


# Values read from the database keep the SQL type that the schema declares.
class Int16(int):
    pass


class Real(float):
    pass


def _text(b):
    return b.decode() if isinstance(b, bytes) else str(b)


def _date(b):
    return datetime.datetime.fromisoformat(_text(b))


sqlite3.register_converter("UNIQUEIDENTIFIER", lambda b: uuid.UUID(_text(b)))
sqlite3.register_converter("DATETIME", _date)
sqlite3.register_converter("BIT", lambda b: _text(b) not in ("0", "", "False"))
sqlite3.register_converter("SMALLINT", lambda b: Int16(int(_text(b))))
sqlite3.register_converter("REAL", lambda b: Real(float(_text(b))))


def db_value(v):
    """A parameter value as SQLite stores it."""
    if isinstance(v, bool):
        return int(v)
    if isinstance(v, uuid.UUID):
        return str(v)
    if isinstance(v, datetime.datetime):
        return v.isoformat(sep=" ", timespec="milliseconds")
    return v


def open_database(path):
    con = sqlite3.connect(path, detect_types=sqlite3.PARSE_DECLTYPES, check_same_thread=False,
                          isolation_level=None)
    con.create_function("GETDATE", 0, lambda: db_value(datetime.datetime.now()))
    if not con.execute("SELECT 1 FROM sqlite_master WHERE name = 'Job'").fetchone():
        with open(os.path.join(HERE, "schema.sql")) as fh:
            con.executescript(fh.read())
    return con


# ---------------------------------------------------------------- statements

EXEC_RE = re.compile(r"^\s*EXEC(?:UTE)?\s+(\w+)\s*(.*?)\s*;?\s*$", re.S | re.I)
ARG_RE = re.compile(r"\s*('(?:[^']|'')*'|[^,]+?)\s*(?:,|$)")
VERBS = {"SELECT": 0xC1, "INSERT": 0xC3, "DELETE": 0xC4, "UPDATE": 0xC5}


def exec_args(text, params):
    args = []
    for raw in ARG_RE.findall(text) if text.strip() else []:
        if raw.startswith("'"):
            args.append(raw[1:-1].replace("''", "'"))
        elif raw.startswith("@"):
            if raw.lower() not in params:
                raise SqlError("Must declare the scalar variable \"%s\"." % raw, 137)
            args.append(params[raw.lower()])
        elif raw.upper() == "NULL":
            args.append(None)
        else:
            try:
                args.append(int(raw))
            except ValueError:
                try:
                    args.append(float(raw))
                except ValueError:
                    args.append(raw)
    return args


def run_statement(con, text, params):
    """Runs one statement; returns a list of results: ("rows", columns, rows) or ("count", verb, n)."""
    m = EXEC_RE.match(text)
    if m:
        proc = procedures.PROCEDURES.get(m.group(1).lower())
        if proc is None:
            raise SqlError("Could not find stored procedure '%s'." % m.group(1), 2812)
        args = exec_args(m.group(2), params)
        try:
            return [("proc", proc(procedures.Context(con, SqlError), *args))]
        except TypeError as e:
            raise SqlError("Procedure %s: %s" % (m.group(1), e), 8144)
    sql = re.sub(r"@@identity", "last_insert_rowid()", text, flags=re.I)
    names = {n.lower() for n in re.findall(r"@(\w+)", sql)}
    missing = [n for n in names if "@" + n not in params]
    if missing:
        raise SqlError("Must declare the scalar variable \"@%s\"." % missing[0], 137)
    values = {n: db_value(params["@" + n]) for n in names}
    sql = re.sub(r"@(\w+)", lambda mm: "@" + mm.group(1).lower(), sql)
    try:
        cur = con.execute(sql, values)
    except sqlite3.Error as e:
        raise SqlError(str(e), 102)
    if cur.description is not None:
        return [("rows", [d[0] for d in cur.description], cur.fetchall())]
    verb = sql.split(None, 1)[0].upper() if sql.strip() else ""
    return [("count", VERBS.get(verb, 0xC5), max(cur.rowcount, 0))]


# ---------------------------------------------------------------- TDS encoding

def b_varchar(s):
    d = s.encode("utf-16-le")
    return bytes([len(d) // 2]) + d


def us_varchar(s):
    d = s.encode("utf-16-le")
    return struct.pack("<H", len(d) // 2) + d


def done(token, status, curcmd=0, count=0):
    return struct.pack("<BHHQ", token, status, curcmd, count)


def error_token(number, message):
    body = struct.pack("<iBB", number, 1, 16) + us_varchar(message) + b_varchar("SharedDatabaseServer") + \
        b_varchar("") + struct.pack("<i", 1)
    return struct.pack("<BH", 0xAA, len(body)) + body


def envchange(kind, new, old):
    body = bytes([kind]) + new + old
    return struct.pack("<BH", 0xE3, len(body)) + body


def column_kind(values):
    sample = next((v for v in values if v is not None), None)
    if isinstance(sample, bool):
        return "bit"
    if isinstance(sample, Int16):
        return "smallint"
    if isinstance(sample, int):
        return "int" if all(v is None or -2**31 <= v < 2**31 for v in values) else "bigint"
    if isinstance(sample, Real):
        return "real"
    if isinstance(sample, float):
        return "float"
    if isinstance(sample, bytes):
        return "binary"
    if isinstance(sample, datetime.datetime):
        return "datetime"
    if isinstance(sample, uuid.UUID):
        return "guid"
    return "text"


FIXED = {"bit": (0x68, 1), "smallint": (0x26, 2), "int": (0x26, 4), "bigint": (0x26, 8),
         "real": (0x6D, 4), "float": (0x6D, 8), "datetime": (0x6F, 8), "guid": (0x24, 16)}
EPOCH = datetime.datetime(1900, 1, 1)


def plp(data):
    return struct.pack("<QI", len(data), len(data)) + data + b"\0\0\0\0" if data else struct.pack("<QI", 0, 0)


def encode_value(kind, big, v):
    if kind in FIXED:
        if v is None:
            return b"\0"
        size = FIXED[kind][1]
        if kind == "bit":
            data = bytes([1 if v else 0])
        elif kind in ("smallint", "int", "bigint"):
            data = int(v).to_bytes(size, "little", signed=True)
        elif kind == "real":
            data = struct.pack("<f", float(v))
        elif kind == "float":
            data = struct.pack("<d", float(v))
        elif kind == "datetime":
            delta = v - EPOCH
            ticks = round((delta.seconds + delta.microseconds / 1e6) * 300)
            data = struct.pack("<iI", delta.days, ticks)
        else:
            data = v.bytes_le
        return bytes([size]) + data
    data = None if v is None else (v if kind == "binary" else str(v).encode("utf-16-le"))
    if big:
        return b"\xff" * 8 if data is None else plp(data)
    return b"\xff\xff" if data is None else struct.pack("<H", len(data)) + data


def result_set(columns, rows):
    kinds, bigs, meta = [], [], struct.pack("<BH", 0x81, len(columns))
    for i, name in enumerate(columns):
        values = [r[i] for r in rows]
        kind = column_kind(values)
        big = kind in ("text", "binary") and any(
            v is not None and len(v if kind == "binary" else str(v).encode("utf-16-le")) > 8000 for v in values)
        kinds.append(kind)
        bigs.append(big)
        meta += struct.pack("<IH", 0, 0x0001)
        if kind in FIXED:
            meta += bytes(FIXED[kind])
        elif kind == "binary":
            meta += struct.pack("<BH", 0xA5, 0xFFFF if big else 8000)
        else:
            meta += struct.pack("<BH", 0xE7, 0xFFFF if big else 8000) + COLLATION
        meta += b_varchar(name or "")
    out = [meta]
    for r in rows:
        out.append(b"\xd1" + b"".join(encode_value(k, b, v) for k, b, v in zip(kinds, bigs, r)))
    return b"".join(out)


def encode_results(results, inner_token):
    """Tokens for a list of results; each ends with a DONE-type token having DONE_MORE set."""
    out = []
    for res in results:
        if res[0] == "rows":
            out.append(result_set(res[1], res[2]) + done(inner_token, 0x11, 0xC1, len(res[2])))
        elif res[0] == "count":
            out.append(done(inner_token, 0x11, res[1], res[2]))
        else:  # a procedure: its own results and its return status
            out.append(encode_results(res[1], 0xFF) + struct.pack("<Bi", 0x79, 0))
    return b"".join(out)


# ---------------------------------------------------------------- TDS decoding

class Reader:
    def __init__(self, data, pos=0):
        self.data, self.pos = data, pos

    def take(self, n):
        b = self.data[self.pos:self.pos + n]
        self.pos += n
        return b

    def unpack(self, fmt):
        v = struct.unpack_from("<" + fmt, self.data, self.pos)
        self.pos += struct.calcsize("<" + fmt)
        return v[0] if len(v) == 1 else v

    def plp(self):
        total = self.unpack("Q")
        if total == 0xFFFFFFFFFFFFFFFF:
            return None
        chunks = []
        while True:
            n = self.unpack("I")
            if n == 0:
                return b"".join(chunks)
            chunks.append(self.take(n))


def read_param_value(r):
    """Reads TYPE_INFO and the value of one RPC parameter; returns a Python value."""
    t = r.unpack("B")
    if t in (0x26, 0x6D, 0x68, 0x6F, 0x24, 0x6E, 0x7A, 0x3A):  # INTN FLTN BITN DATETIMN GUID MONEYN ...
        r.unpack("B")
        n = r.unpack("B")
        data = r.take(n)
        if n == 0:
            return None
        if t == 0x26:
            return int.from_bytes(data, "little", signed=n > 1)
        if t == 0x6D:
            return struct.unpack("<f" if n == 4 else "<d", data)[0]
        if t == 0x68:
            return bool(data[0])
        if t == 0x24:
            return uuid.UUID(bytes_le=data)
        if t == 0x6F:
            if n == 4:
                days, minutes = struct.unpack("<HH", data)
                return EPOCH + datetime.timedelta(days=days, minutes=minutes)
            days, ticks = struct.unpack("<iI", data)
            return EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))
        raise SqlError("Unsupported parameter type 0x%02X" % t)
    if t in (0x30, 0x34, 0x38, 0x7F, 0x32, 0x3B, 0x3E, 0x3D):  # fixed-length types
        size = {0x30: 1, 0x34: 2, 0x38: 4, 0x7F: 8, 0x32: 1, 0x3B: 4, 0x3E: 8, 0x3D: 8}[t]
        data = r.take(size)
        if t in (0x30, 0x34, 0x38, 0x7F):
            return int.from_bytes(data, "little", signed=t != 0x30)
        if t == 0x32:
            return bool(data[0])
        if t in (0x3B, 0x3E):
            return struct.unpack("<f" if t == 0x3B else "<d", data)[0]
        days, ticks = struct.unpack("<iI", data)
        return EPOCH + datetime.timedelta(days=days, milliseconds=round(ticks * 10 / 3))
    if t == 0x2A:  # DATETIME2N
        scale = r.unpack("B")
        n = r.unpack("B")
        if n == 0:
            return None
        data = r.take(n)
        units = int.from_bytes(data[:-3], "little")
        days = int.from_bytes(data[-3:], "little")
        return datetime.datetime(1, 1, 1) + datetime.timedelta(days=days, microseconds=units * 10 ** (6 - scale))
    if t in (0x6A, 0x6C):  # DECIMALN / NUMERICN
        r.unpack("B")
        r.unpack("B")
        scale = r.unpack("B")
        n = r.unpack("B")
        if n == 0:
            return None
        data = r.take(n)
        value = int.from_bytes(data[1:], "little") / 10 ** scale
        return value if data[0] else -value
    if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):  # (N)VARCHAR, (N)CHAR, VARBINARY, BINARY
        maxlen = r.unpack("H")
        if t in (0xE7, 0xEF, 0xA7, 0xAF):
            r.take(5)
        if maxlen == 0xFFFF:
            data = r.plp()
        else:
            n = r.unpack("H")
            data = None if n == 0xFFFF else r.take(n)
    elif t in (0x63, 0x23, 0x22):  # NTEXT, TEXT, IMAGE
        r.unpack("I")
        if t != 0x22:
            r.take(5)
        n = r.unpack("I")
        data = None if n == 0xFFFFFFFF else r.take(n)
    else:
        raise SqlError("Unsupported parameter type 0x%02X" % t)
    if data is None or t in (0xA5, 0xAD, 0x22):
        return data
    return data.decode("utf-16-le") if t in (0xE7, 0xEF, 0x63) else data.decode("latin-1")


def skip_all_headers(data, version):
    if version < 0x72000000 or len(data) < 4:
        return 0
    return struct.unpack_from("<I", data, 0)[0]


# ---------------------------------------------------------------- connection

class Handler(socketserver.BaseRequestHandler):
    def setup(self):
        self.packet_size = 4096
        self.version = 0x74000004
        self.transaction = 0

    def read_message(self):
        chunks, kind = [], None
        while True:
            head = self.recv_exact(8)
            if head is None:
                return None, None
            kind, status, length = head[0], head[1], struct.unpack(">H", head[2:4])[0]
            chunks.append(self.recv_exact(length - 8) or b"")
            if status & 0x01:
                return kind, b"".join(chunks)

    def recv_exact(self, n):
        buf = b""
        while len(buf) < n:
            try:
                part = self.request.recv(n - len(buf))
            except OSError:
                return None
            if not part:
                return None
            buf += part
        return buf

    def send(self, payload, kind=0x04):
        room = self.packet_size - 8
        pieces = [payload[i:i + room] for i in range(0, len(payload), room)] or [b""]
        for i, piece in enumerate(pieces):
            last = i == len(pieces) - 1
            self.request.sendall(struct.pack(">BBHHBB", kind, 1 if last else 0, len(piece) + 8, 0, (i + 1) % 256, 0)
                                 + piece)

    def handle(self):
        while True:
            kind, data = self.read_message()
            if kind is None:
                return
            if kind == 0x12:
                self.prelogin()
            elif kind == 0x10:
                self.login(data)
            elif kind == 0x01:
                self.batch(data)
            elif kind == 0x03:
                self.rpc(data)
            elif kind == 0x0E:
                self.transaction_request(data)
            elif kind == 0x06:
                self.send(done(0xFD, 0x20))
            else:
                self.send(error_token(4002, "Unsupported request 0x%02X" % kind) + done(0xFD, 0x02))

    def prelogin(self):
        options = [(0, bytes([15, 0, 0x07, 0xD0, 0, 0])), (1, b"\x02"), (2, b"\x00"), (3, b""), (4, b"\x00")]
        offset = 5 * len(options) + 1
        head, body = b"", b""
        for token, value in options:
            head += struct.pack(">BHH", token, offset + len(body), len(value))
            body += value
        self.send(head + b"\xff" + body)

    def login(self, data):
        self.version = struct.unpack_from("<I", data, 4)[0]
        self.packet_size = max(512, min(struct.unpack_from("<I", data, 8)[0], 32767))
        offset, length = struct.unpack_from("<HH", data, 68)
        database = data[offset:offset + 2 * length].decode("utf-16-le") or "master"
        tokens = envchange(1, b_varchar(database), b_varchar("master"))
        tokens += envchange(7, bytes([5]) + COLLATION, b"\x00")
        tokens += envchange(4, b_varchar(str(self.packet_size)), b_varchar("4096"))
        ack = b"\x01" + self.version.to_bytes(4, "big") + b_varchar("Microsoft SQL Server") + bytes([15, 0, 7, 208])
        tokens += struct.pack("<BH", 0xAD, len(ack)) + ack
        self.send(tokens + done(0xFD, 0))

    def execute(self, text, params):
        with self.server.lock:
            return run_statement(self.server.con, text, params)

    def batch(self, data):
        text = data[skip_all_headers(data, self.version):].decode("utf-16-le")
        try:
            results = self.execute(text, {})
            self.send(encode_results(results, 0xFD) + done(0xFD, 0))
        except SqlError as e:
            self.send(error_token(e.number, str(e)) + done(0xFD, 0x02))

    def rpc(self, data):
        r = Reader(data, skip_all_headers(data, self.version))
        n = r.unpack("H")
        name = "sp_executesql" if n == 0xFFFF and r.unpack("H") == 10 else (
            None if n == 0xFFFF else r.take(2 * n).decode("utf-16-le"))
        r.unpack("H")
        try:
            values = []
            while r.pos < len(r.data) and r.data[r.pos] not in (0x80, 0xFF, 0xFE):
                pname = r.take(2 * r.unpack("B")).decode("utf-16-le")
                r.unpack("B")
                values.append((pname, read_param_value(r)))
            if name is None or name.lower() != "sp_executesql":
                raise SqlError("Only sp_executesql is served by RPC", 2812)
            params = {p.lower(): v for p, v in values[2:]}
            declared = re.findall(r"(@\w+)", values[1][1] or "") if len(values) > 1 else []
            for p in declared:
                if p.lower() not in params:
                    raise SqlError("The parameterized query expects the parameter '%s', which was not supplied." % p,
                                   8178)
            results = self.execute(values[0][1], params)
            self.send(encode_results(results, 0xFF) + struct.pack("<Bi", 0x79, 0) + done(0xFE, 0))
        except SqlError as e:
            self.send(error_token(e.number, str(e)) + done(0xFE, 0x02))

    def transaction_request(self, data):
        r = Reader(data, skip_all_headers(data, self.version))
        request = r.unpack("H")
        con = self.server.con
        with self.server.lock:
            if request == 5:
                con.execute("BEGIN")
                self.transaction += 1
                token = envchange(8, b"\x08" + struct.pack("<Q", self.transaction), b"\x00")
            elif request in (7, 8):
                con.execute("COMMIT" if request == 7 else "ROLLBACK")
                token = envchange(9 if request == 7 else 10, b"\x00", b"\x08" + struct.pack("<Q", self.transaction))
            else:
                token = b""
        self.send(token + done(0xFD, 0))


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument("--port", type=int, default=1433)
    parser.add_argument("--db", default=":memory:")
    args = parser.parse_args()
    server = Server(("127.0.0.1", args.port), Handler)
    server.con = open_database(args.db)
    server.lock = threading.RLock()
    print("SharedDatabaseServer listening on 127.0.0.1,%d" % server.server_address[1], flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
