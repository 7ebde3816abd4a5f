"""SQL Server Express stand-in (named instance SQLEXPRESS on this machine): the SQL Server
Resolution Protocol on UDP 127.0.0.1:1434 and TDS 7.4 on TCP 127.0.0.1:1433, over PostgreSQL with
one PostgreSQL database for each SQL Server database. T-SQL is rewritten by tsql.py; procedures are
stored and run here as batches. The sign-in token is taken without being checked.

Usage: server.py DB_FOLDER   (PostgreSQL from SQLSTUB_PGHOST, SQLSTUB_PGPORT, SQLSTUB_PGBIN)
"""
import datetime
import decimal
import glob
import json
import os
import re
import socket
import socketserver
import struct
import subprocess
import sys
import threading

import psycopg2

import tsql

PG = dict(host=os.environ.get('SQLSTUB_PGHOST'), port=os.environ.get('SQLSTUB_PGPORT'), user='postgres')
PGBIN = os.environ.get('SQLSTUB_PGBIN', '/usr/lib/postgresql/15/bin')
SETUP = """CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);
CREATE TABLE _tsql_procs (name text PRIMARY KEY, params text, body text);
CREATE TABLE _tsql_names (lname text PRIMARY KEY, name text);"""
MASTER_SETUP = """CREATE SCHEMA sys;
CREATE TABLE sys.dm_exec_requests (session_id integer, command varchar(32), percent_complete real);"""
GENERATION = {}     # database -> count of restores, so that sessions know to reconnect
SINGLE_USER = {}    # database -> the session that holds it alone
RESTORING = threading.Lock()
SPIDS = iter(range(51, 1 << 15))
SELECT, INSERT, DELETE, UPDATE = 0xC1, 0xC3, 0xC4, 0xC5
ERRORS = {'42P01': 208, '42703': 207, '42883': 4121, '23505': 2627, '23503': 547, '42P07': 2714,
          '42723': 2714, '22003': 8115, '22012': 8134, '22P02': 245, '42601': 102}


def connect(db):
    conn = psycopg2.connect(dbname=db.lower(), **PG)
    conn.autocommit = True
    return conn


def admin(sql, args=(), db='postgres'):
    conn = connect(db)
    try:
        cur = conn.cursor()
        cur.execute(sql, args)
        return cur.fetchall() if cur.description else None
    finally:
        conn.close()


def db_exists(name):
    return bool(admin('SELECT 1 FROM pg_database WHERE datname = %s', (name.lower(),)))


def create_database(name, setup=True):
    admin('CREATE DATABASE %s TEMPLATE template0 ENCODING \'UTF8\' LC_COLLATE \'C\' LC_CTYPE \'C\''
          % tsql.qname(name))
    if setup:
        admin(SETUP + (MASTER_SETUP if name.lower() == 'master' else ''), db=name)


def sql_literal(v):
    if v is None:
        return 'NULL'
    if isinstance(v, bool):
        return 'TRUE' if v else 'FALSE'
    if isinstance(v, (int, float, decimal.Decimal)):
        return repr(v) if isinstance(v, float) else str(v)
    if isinstance(v, (bytes, bytearray, memoryview)):
        return "'\\x%s'" % bytes(v).hex()
    if isinstance(v, (datetime.date, datetime.time)):
        return "'%s'" % v.isoformat()
    return tsql.literal(str(v))


class Return(Exception):
    def __init__(self, value):
        Exception.__init__(self)
        self.value = value


class Session(object):
    """One client connection: its database, its PostgreSQL connection, and what it sends back
    (events: ('rows', names, description, rows), ('count', n, command), ('db', old, new))."""

    def __init__(self, spid, database):
        self.spid, self.login_db, self.db, self.conn = spid, database or 'master', None, None
        self.events = []
        self.use(self.login_db)

    def use(self, name):
        name = name.lower()
        if not db_exists(name):
            raise tsql.TsqlError("Database '%s' does not exist. Make sure that the name is entered correctly." % name, 911)
        if SINGLE_USER.get(name, self.spid) != self.spid:
            raise tsql.TsqlError("Database '%s' is already open and can only have one user at a time." % name, 924)
        if self.conn is not None:
            self.conn.close()
        self.conn, self.db, self.generation = connect(name), name, GENERATION.get(name, 0)

    def cursor(self):
        if self.conn.closed or self.generation != GENERATION.get(self.db, 0):
            self.conn.close()
            self.conn = None
            self.use(self.db)
        return self.conn.cursor()

    def reset(self):
        if self.db != self.login_db.lower():
            self.use(self.login_db)

    def close(self):
        for name, spid in list(SINGLE_USER.items()):
            if spid == self.spid:
                del SINGLE_USER[name]
        if self.conn is not None:
            self.conn.close()

    # Batches

    def run_batch(self, sql, env=None):
        env = {} if env is None else env
        for node in tsql.parse(tsql.tokenize(sql)):
            self.execute(node, env)

    def literal(self, env, name):
        if name not in env:
            raise tsql.TsqlError('Must declare the scalar variable "%s".' % name, 137)
        typ, value = env[name]
        return 'CAST(%s AS %s)' % (sql_literal(value), typ)

    def translate(self, toks, env):
        return tsql.translate(toks, lambda name: self.literal(env, name))

    def scalar(self, sql):
        cur = self.cursor()
        cur.execute('SELECT ' + sql)
        return cur.fetchone()[0]

    def value(self, toks, env):
        if len(toks) == 1 and toks[0].kind == 'var':
            self.literal(env, toks[0].val)
            return env[toks[0].val][1]
        return self.scalar(self.translate(toks, env))

    def execute(self, node, env):
        kind = node[0]
        if kind == 'block':
            for x in node[1]:
                self.execute(x, env)
        elif kind == 'if':
            if self.scalar('CASE WHEN %s THEN 1 ELSE 0 END' % self.translate(node[1], env)):
                self.execute(node[2], env)
            elif node[3] is not None:
                self.execute(node[3], env)
        elif kind == 'declare':
            for name, typ, init in node[1]:
                env[name] = [typ, None]
                if init is not None:
                    env[name][1] = self.scalar(tsql.assign(self.translate(init, env), typ))
        elif kind == 'set':
            if node[1] not in env:
                self.literal(env, node[1])
            env[node[1]][1] = self.scalar(tsql.assign(self.translate(node[2], env), env[node[1]][0]))
        elif kind == 'selassign':
            cols = ', '.join(tsql.assign(self.translate(e, env), env[v][0]) if v in env else self.literal(env, v)
                             for v, e in node[1])
            cur = self.cursor()
            cur.execute('SELECT %s %s' % (cols, self.translate(node[2], env)))
            rows = cur.fetchall()
            if rows:
                for (v, e), value in zip(node[1], rows[-1]):
                    env[v][1] = value
        elif kind == 'return':
            raise Return(0 if node[1] is None else self.value(node[1], env))
        elif kind == 'create' or tsql.kw(node[1][0], 'create'):
            self.create(node[1])
        else:
            self.statement(node[1], env)

    def statement(self, toks, env):
        head = toks[0].val if tsql.kw(toks[0]) else None
        if head == 'use':
            old = self.db
            self.use(toks[1].val)
            self.events.append(('db', old, toks[1].val))
        elif head in ('exec', 'execute'):
            i = 3 if toks[1].kind == 'var' and tsql.op(toks[2], '=') else 1
            j = i + 1
            while j < len(toks) and tsql.op(toks[j], '.'):
                j += 2
            name = '.'.join(t.val for t in toks[i:j] if not tsql.op(t, '.'))
            args = []
            for part in tsql.split_commas(toks[j:]) if j < len(toks) else []:
                if len(part) > 2 and part[0].kind == 'var' and tsql.op(part[1], '='):
                    args.append((part[0].val, self.value(part[2:], env), None))
                else:
                    args.append((None, self.value(part, env), None))
            status = self.call(name, args)
            if i == 3:
                env[toks[1].val][1] = status
        elif head == 'alter' and tsql.kw(toks[1], 'database'):
            self.alter_database(toks, env)
        elif head == 'backup':
            self.backup(toks[2].val, self.disk(toks, env))
        elif head == 'restore':
            self.restore(toks[2].val, self.disk(toks, env))
        elif head == 'print' or (head == 'set' and not toks[1].kind == 'var'):
            pass
        else:
            cur = self.cursor()
            cur.execute(self.translate(toks, env))
            if cur.description is not None:
                names = tsql.select_names(toks) if head == 'select' else None
                if names is None or len(names) != len(cur.description):
                    names = [self.written_name(d.name) for d in cur.description]
                self.events.append(('rows', names, cur.description, cur.fetchall()))
            else:
                command = {'insert': INSERT, 'delete': DELETE, 'update': UPDATE}.get(head)
                self.events.append(('count', cur.rowcount if command else None, command or 0))

    def written_name(self, lname):
        cur = self.cursor()
        cur.execute('SELECT name FROM _tsql_names WHERE lname = %s', (lname,))
        row = cur.fetchone()
        return row[0] if row else lname

    def remember_names(self, names):
        cur = self.cursor()
        for name in names or []:
            if name:
                cur.execute('INSERT INTO _tsql_names VALUES (%s, %s) ON CONFLICT DO NOTHING', (name.lower(), name))

    # Objects

    def check_new(self, name):
        cur = self.cursor()
        cur.execute("""SELECT 1 FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
                       WHERE n.nspname = 'public' AND c.relname = %s
                       UNION ALL SELECT 1 FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
                       WHERE n.nspname = 'public' AND p.proname = %s
                       UNION ALL SELECT 1 FROM _tsql_procs WHERE name = %s""", (name, name, name))
        if cur.fetchone():
            raise tsql.TsqlError("There is already an object named '%s' in the database." % name, 2714)

    def view_columns(self, select_sql):
        cur = self.cursor()
        cur.execute('CREATE TEMP VIEW _tsql_columns AS ' + select_sql)
        try:
            cur.execute("""SELECT attname, format_type(atttypid, atttypmod) FROM pg_attribute
                           WHERE attrelid = '_tsql_columns'::regclass AND attnum > 0 ORDER BY attnum""")
            return cur.fetchall()
        finally:
            cur.execute('DROP VIEW _tsql_columns')

    def create(self, toks):
        what = toks[1].val
        name, i = tsql.created_name(toks)
        if what == 'database':
            if db_exists(name):
                raise tsql.TsqlError("Database '%s' already exists. Choose a different database name." % name, 1801)
            return create_database(name)
        if what in ('table', 'view', 'function', 'proc', 'procedure'):
            self.check_new(name)
        cur = self.cursor()
        no_var = lambda v: self.literal({}, v)
        if what == 'table':
            sql, names = tsql.table_sql(toks)
        elif what == 'view':
            j = next(k for k in range(i, len(toks)) if tsql.kw(toks[k], 'as'))
            sql, names = 'CREATE VIEW %s AS %s' % (tsql.qname(name), tsql.translate(toks[j + 1:], no_var)), \
                tsql.select_names(toks[j + 1:])
        elif what == 'function':
            sql, names = tsql.function_sql(toks, self.view_columns)
        elif what in ('proc', 'procedure'):
            kind, name, params, j = tsql.routine_header(toks)
            if tsql.kw(toks[j], 'as'):
                j += 1
            cur.execute('INSERT INTO _tsql_procs VALUES (%s, %s, %s)',
                        (name, json.dumps(params), ' '.join(t.text for t in toks[j:])))
            return
        else:
            sql, names = tsql.translate(toks, no_var), None
        cur.execute(sql)
        self.remember_names(names)

    def call(self, name, args):
        """Runs a procedure; args are (name or None, value, PostgreSQL type or None)."""
        name = name.lower().split('.')[-1]
        if name == 'sp_executesql':
            env = {}
            types = {}
            if len(args) > 1 and args[1][1]:
                for part in tsql.split_commas(tsql.tokenize(args[1][1])):
                    types[part[0].val] = tsql.parse_type(part, 1)[0]
            for pname, value, typ in args[2:]:
                env[pname] = [types.get(pname, typ or 'text'), value]
            self.run_batch(args[0][1], env)
            return 0
        if name == 'sp_attach_db':
            db = str(dict((a[0], a[1]) for a in args).get('@dbname', args[0][1] if args else ''))
            if db_exists(db):
                raise tsql.TsqlError("Database '%s' already exists. Choose a different database name." % db, 1801)
            raise tsql.TsqlError('Unable to open the physical file. Operating system error 2.', 5120)
        cur = self.cursor()
        cur.execute('SELECT params, body FROM _tsql_procs WHERE name = %s', (name,))
        row = cur.fetchone()
        if row is None:
            raise tsql.TsqlError("Could not find stored procedure '%s'." % name, 2812)
        named = dict((a[0], a[1]) for a in args if a[0])
        positional = [a[1] for a in args if not a[0]]
        env = {}
        for k, (pname, typ, default, out) in enumerate(json.loads(row[0])):
            if pname in named:
                value = named[pname]
            elif k < len(positional):
                value = positional[k]
            elif default is not None:
                value = self.value(tsql.tokenize(default), {})
            else:
                raise tsql.TsqlError("Procedure or function '%s' expects parameter '%s', which was not supplied."
                                     % (name, pname), 201)
            env[pname] = [typ, value]
        try:
            self.run_batch(row[1], env)
        except Return as r:
            return int(r.value or 0)
        return 0

    # Databases

    def disk(self, toks, env):
        k = next(k for k, t in enumerate(toks) if t.kind == 'word' and t.val == 'disk')
        return str(self.value(toks[k + 2:k + 3], env))

    def alter_database(self, toks, env):
        name = toks[2].val.lower()
        k = next(k for k, t in enumerate(toks) if tsql.kw(t, 'set'))
        option = toks[k + 1].val.lower()
        if option == 'single_user':
            self.end_sessions(name)
            SINGLE_USER[name] = self.spid
        elif option == 'multi_user':
            SINGLE_USER.pop(name, None)

    def end_sessions(self, name):
        mine = self.conn.get_backend_pid()
        admin('SELECT pg_terminate_backend(pid) FROM pg_stat_activity WHERE datname = %s AND pid <> %s',
              (name, mine))

    def request(self, command, run):
        admin('INSERT INTO sys.dm_exec_requests VALUES (%s, %s, 0)', (self.spid, command), db='master')
        try:
            return run()
        finally:
            admin('DELETE FROM sys.dm_exec_requests WHERE session_id = %s', (self.spid,), db='master')

    def tool(self, args, path):
        result = subprocess.run([os.path.join(PGBIN, args[0]), '-h', PG['host'], '-p', str(PG['port']),
                                 '-U', 'postgres'] + args[1:], capture_output=True, text=True)
        if result.returncode != 0:
            raise tsql.TsqlError("Cannot open backup device '%s'. %s" % (path, result.stderr.strip()), 3201)

    def backup(self, name, path):
        name = name.lower()
        if not db_exists(name):
            raise tsql.TsqlError("Database '%s' does not exist." % name, 911)
        self.request('BACKUP DATABASE', lambda: self.tool(['pg_dump', '-Fc', '-f', path, name], path))

    def restore(self, name, path):
        name = name.lower()
        if not os.path.isfile(path):
            raise tsql.TsqlError("Cannot open backup device '%s'. Operating system error 2(The system cannot "
                                 "find the file specified.)." % path, 3201)
        if self.db == name:
            raise tsql.TsqlError('Exclusive access could not be obtained because the database is in use.', 3101)

        def run():
            with RESTORING:
                GENERATION[name] = GENERATION.get(name, 0) + 1
                admin('DROP DATABASE IF EXISTS %s WITH (FORCE)' % tsql.qname(name))
                create_database(name, setup=False)
                self.tool(['pg_restore', '-d', name, path], path)
                SINGLE_USER.pop(name, None)
        self.request('RESTORE DATABASE', run)


# TDS

def bvarchar(s):
    data = s.encode('utf-16le')
    return bytes([len(data) // 2]) + data


def usvarchar(s):
    data = s.encode('utf-16le')
    return struct.pack('<H', len(data) // 2) + data


COLLATION = b'\x09\x04\xd0\x00\x34'


def token(kind, body):
    return bytes([kind]) + struct.pack('<H', len(body)) + body


def envchange(kind, new, old):
    return token(0xE3, bytes([kind]) + bvarchar(new) + bvarchar(old))


def done(kind, status, command, count):
    return struct.pack('<BHHQ', kind, status, command, count or 0)


def error_token(number, message):
    return token(0xAA, struct.pack('<iBB', number, 1, 16) + usvarchar(message) + bvarchar('SQLEXPRESS')
                 + bvarchar('') + struct.pack('<i', 1))


def varbytes(data):
    return struct.pack('<H', len(data)) + data


def plp(data):
    return struct.pack('<Q', len(data)) + (struct.pack('<I', len(data)) + data if data else b'') + b'\0\0\0\0'


def result_set(names, description, rows):
    """COLMETADATA and ROW tokens for the rows that PostgreSQL gave."""
    meta, writers = bytearray(struct.pack('<BH', 0x81, len(names))), []
    for k, d in enumerate(description):
        values = [r[k] for r in rows]
        oid = d.type_code
        if oid in (20, 21, 23):
            size = {20: 8, 21: 2, 23: 4}[oid]
            info = bytes([0x26, size])
            writers.append(lambda v, size=size: bytes([size]) + v.to_bytes(size, 'little', signed=True))
        elif oid == 16:
            info = bytes([0x68, 1])
            writers.append(lambda v: b'\x01' + (b'\x01' if v else b'\x00'))
        elif oid in (700, 701):
            info = bytes([0x6D, 8])
            writers.append(lambda v: b'\x08' + struct.pack('<d', v))
        elif oid == 1700:
            if d.precision and d.precision <= 38:
                precision, scale = d.precision, d.scale
            else:
                precision, scale = 38, min(12, max([0] + [-v.as_tuple().exponent for v in values if v is not None]))
            info = bytes([0x6A, 17, precision, scale])
            writers.append(lambda v, scale=scale: b'\x11' + (b'\x01' if v >= 0 else b'\x00') + int(
                abs(v).scaleb(scale).to_integral_value(decimal.ROUND_HALF_UP)).to_bytes(16, 'little'))
        elif oid in (1114, 1184, 1082):
            info = bytes([0x6F, 8])

            def when(v):
                if not isinstance(v, datetime.datetime):
                    v = datetime.datetime(v.year, v.month, v.day)
                span = v.replace(tzinfo=None) - datetime.datetime(1900, 1, 1)
                ticks = round((span.seconds + span.microseconds / 1e6) * 300)
                return b'\x08' + struct.pack('<iI', span.days, ticks)
            writers.append(when)
        elif oid == 17:
            big = any(v is not None and len(v) > 8000 for v in values)
            info = bytes([0xA5]) + struct.pack('<H', 0xFFFF if big else 8000)
            writers.append(lambda v, big=big: (plp if big else varbytes)(bytes(v)))
        else:
            big = any(v is not None and len(str(v).encode('utf-16le')) > 8000 for v in values)
            info = bytes([0xE7]) + struct.pack('<H', 0xFFFF if big else 8000) + COLLATION
            writers.append(lambda v, big=big: (plp if big else varbytes)(str(v).encode('utf-16le')))
        nulls = {0x26: b'\x00', 0x68: b'\x00', 0x6D: b'\x00', 0x6A: b'\x00', 0x6F: b'\x00'}
        null = nulls.get(info[0], b'\xff' * 8 if info[1:3] == b'\xff\xff' else b'\xff\xff')
        plain = writers.pop()
        writers.append(lambda v, plain=plain, null=null: null if v is None else plain(v))
        meta += struct.pack('<IH', 0, 0x0009) + info + bvarchar(names[k])
    out = meta
    for r in rows:
        out += b'\xD1' + b''.join(w(v) for w, v in zip(writers, r))
    return bytes(out)


def read_plp(data, pos):
    total = struct.unpack_from('<Q', data, pos)[0]
    pos += 8
    if total == 0xFFFFFFFFFFFFFFFF:
        return None, pos
    chunks = []
    while True:
        n = struct.unpack_from('<I', data, pos)[0]
        pos += 4
        if n == 0:
            return b''.join(chunks), pos
        chunks.append(data[pos:pos + n])
        pos += n


def read_value(data, pos):
    """One parameter value of an RPC: (value, PostgreSQL type, next position)."""
    t = data[pos]
    pos += 1
    if t in (0x26, 0x68, 0x6D, 0x6F, 0x6E):
        n = data[pos + 1]
        raw, pos = data[pos + 2:pos + 2 + n], pos + 2 + n
        types = {0x26: {1: 'smallint', 2: 'smallint', 4: 'integer', 8: 'bigint'}.get(n, 'integer'), 0x68: 'boolean',
                 0x6D: 'double precision', 0x6F: 'timestamp', 0x6E: 'numeric(19,4)'}
        if n == 0:
            return None, types[t], pos
        if t == 0x26:
            value = int.from_bytes(raw, 'little', signed=n > 1)
        elif t == 0x68:
            value = raw[0] != 0
        elif t == 0x6D:
            value = struct.unpack('<f' if n == 4 else '<d', raw)[0]
        elif t == 0x6F:
            if n == 8:
                days, ticks = struct.unpack('<iI', raw)
                value = datetime.datetime(1900, 1, 1) + datetime.timedelta(days, ticks / 300.0)
            else:
                days, minutes = struct.unpack('<HH', raw)
                value = datetime.datetime(1900, 1, 1) + datetime.timedelta(days, minutes=minutes)
        else:
            value = decimal.Decimal(int.from_bytes(raw[4:] + raw[:4] if n == 8 else raw, 'little', signed=True)).scaleb(-4)
        return value, types[t], pos
    if t in (0x6A, 0x6C):
        precision, scale, n = data[pos + 1], data[pos + 2], data[pos + 3]
        raw, pos = data[pos + 4:pos + 4 + n], pos + 4 + n
        typ = 'numeric(%d,%d)' % (precision, scale)
        if n == 0:
            return None, typ, pos
        value = decimal.Decimal(int.from_bytes(raw[1:], 'little')).scaleb(-scale)
        return (value if raw[0] else -value), typ, pos
    if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):
        size = struct.unpack_from('<H', data, pos)[0]
        pos += 2
        text = t not in (0xA5, 0xAD)
        if text:
            pos += 5
        if size == 0xFFFF:
            raw, pos = read_plp(data, pos)
        else:
            n = struct.unpack_from('<H', data, pos)[0]
            raw, pos = (None, pos + 2) if n == 0xFFFF else (data[pos + 2:pos + 2 + n], pos + 2 + n)
        if raw is not None and text:
            raw = raw.decode('utf-16le' if t in (0xE7, 0xEF) else 'cp1252')
        return (bytes(raw) if raw is not None and not text else raw), ('text' if text else 'bytea'), pos
    if t in (0x63, 0x23, 0x22):
        pos += 4 + (5 if t != 0x22 else 0)
        n = struct.unpack_from('<i', data, pos)[0]
        pos += 4
        if n < 0:
            return None, 'text' if t != 0x22 else 'bytea', pos
        raw = data[pos:pos + n]
        if t == 0x22:
            return bytes(raw), 'bytea', pos + n
        return raw.decode('utf-16le' if t == 0x63 else 'cp1252'), 'text', pos + n
    raise tsql.TsqlError('The parameter type 0x%02x is not supported.' % t, 8016)


def skip_headers(data):
    return struct.unpack_from('<I', data, 0)[0] if len(data) >= 4 else 0


class Tds(socketserver.BaseRequestHandler):
    def handle(self):
        self.spid = next(SPIDS)
        self.session = None
        self.packet_size = 4096
        try:
            while True:
                kind, status, data = self.read_message()
                if kind is None:
                    break
                if kind == 18:
                    self.prelogin()
                elif kind == 16:
                    self.login(data)
                elif kind in (1, 3):
                    self.request_message(kind, status, data)
                elif kind == 6:
                    self.send(done(0xFD, 0x20, 0, 0))
                else:
                    self.send(done(0xFD, 0, 0, 0))
        except (ConnectionError, OSError):
            pass
        finally:
            if self.session is not None:
                self.session.close()

    def read_exact(self, n):
        buf = b''
        while len(buf) < n:
            chunk = self.request.recv(n - len(buf))
            if not chunk:
                return None
            buf += chunk
        return buf

    def read_message(self):
        data, first_status = b'', None
        while True:
            header = self.read_exact(8)
            if header is None:
                return None, None, None
            kind, status, length = struct.unpack('>BBH', header[:4])
            first_status = status if first_status is None else first_status
            data += self.read_exact(length - 8) or b''
            if status & 1:
                return kind, first_status, data

    def send(self, payload):
        size = self.packet_size - 8
        chunks = [payload[i:i + size] for i in range(0, len(payload), size)] or [b'']
        for k, chunk in enumerate(chunks):
            last = k == len(chunks) - 1
            self.request.sendall(struct.pack('>BBHHBB', 4, 1 if last else 0, len(chunk) + 8, self.spid,
                                             (k + 1) % 256, 0) + chunk)

    def prelogin(self):
        options = [(0, bytes([15, 0, 0x07, 0xD0, 0, 0])), (1, b'\x02'), (2, b'\x00'), (4, b'\x00')]
        offset, head, body = len(options) * 5 + 1, b'', b''
        for kind, value in options:
            head += struct.pack('>BHH', kind, offset + len(body), len(value))
            body += value
        self.send(head + b'\xff' + body)

    def login(self, data):
        self.packet_size = struct.unpack_from('<I', data, 8)[0] or 4096
        offset, length = struct.unpack_from('<HH', data, 68)
        database = bytes(data[offset:offset + 2 * length]).decode('utf-16le') or 'master'
        try:
            self.session = Session(self.spid, database)
        except (tsql.TsqlError, psycopg2.Error):
            self.send(error_token(4060, 'Cannot open database "%s" requested by the login. The login failed.'
                                  % database) + done(0xFD, 2, 0, 0))
            return
        ack = bytes([1]) + struct.pack('>I', 0x74000004) + bvarchar('Microsoft SQL Server') + bytes([15, 0, 7, 0xD0])
        self.send(envchange(1, database, 'master') + token(0xE3, b'\x07\x05' + COLLATION + b'\x00')
                  + envchange(4, str(self.packet_size), '4096') + token(0xAD, ack) + done(0xFD, 0, 0, 0))

    def request_message(self, kind, status, data):
        session = self.session
        session.events = []
        rpc, out, failure, retstatus = kind == 3, bytearray(), None, 0
        try:
            if status & 0x08:
                session.reset()
            pos = skip_headers(data)
            if rpc:
                retstatus = self.rpc(data, pos)
            else:
                session.run_batch(bytes(data[pos:]).decode('utf-16le'))
        except Return:
            pass
        except tsql.TsqlError as e:
            failure = (e.number, str(e))
        except psycopg2.Error as e:
            primary = e.diag.message_primary or str(e).strip()
            failure = (ERRORS.get(e.pgcode, 50000), primary)
        except (IndexError, StopIteration, KeyError, ValueError) as e:
            failure = (102, 'Incorrect syntax near the end of the statement (%s).' % e.__class__.__name__)
        inproc, last = 0xFF if rpc else 0xFD, None
        for event in session.events:
            if event[0] == 'db':
                out += envchange(1, event[2], event[1])
                continue
            if event[0] == 'rows':
                out += result_set(*event[1:])
                status, command, count = 0x11, SELECT, len(event[3])
            else:
                status, command, count = 0x01 | (0x10 if event[1] is not None else 0), event[2], event[1]
            last = len(out)
            out += done(inproc, status, command, count)
        if failure is not None:
            out += error_token(*failure)
        if rpc:
            out += struct.pack('<Bi', 0x79, retstatus) + done(0xFE, 0x02 if failure else 0, 0, 0)
        elif last is not None and last == len(out) - 13:
            out[last + 1] &= 0xFE
        else:
            out += done(0xFD, 0x02 if failure else 0, 0, 0)
        self.send(bytes(out))

    def rpc(self, data, pos):
        n = struct.unpack_from('<H', data, pos)[0]
        pos += 2
        if n == 0xFFFF:
            name = {10: 'sp_executesql'}.get(struct.unpack_from('<H', data, pos)[0], 'unknown')
            pos += 2
        else:
            name = bytes(data[pos:pos + 2 * n]).decode('utf-16le')
            pos += 2 * n
        pos += 2
        args = []
        while pos < len(data) and data[pos] not in (0x80, 0xFF):
            n = data[pos]
            pname = bytes(data[pos + 1:pos + 1 + 2 * n]).decode('utf-16le').lower()
            pos += 2 + 2 * n
            value, typ, pos = read_value(data, pos)
            args.append((pname or None, value, typ))
        return self.session.call(re.sub(r'[\[\]]', '', name), args)


class Server(socketserver.ThreadingTCPServer):
    daemon_threads = True
    allow_reuse_address = True


def resolution():
    """SQL Server Resolution Protocol: instance SQLEXPRESS listens on TCP 1433."""
    sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
    sock.bind(('127.0.0.1', 1434))
    while True:
        data, peer = sock.recvfrom(4096)
        if not data or data[0] not in (2, 3, 4):
            continue
        asked = data[1:].split(b'\0')[0].decode('ascii', 'replace').upper()
        if data[0] == 4 and asked != 'SQLEXPRESS':
            continue
        text = ('ServerName;%s;InstanceName;SQLEXPRESS;IsClustered;No;Version;15.0.2000.5;tcp;1433;;'
                % socket.gethostname().upper()).encode('ascii')
        sock.sendto(b'\x05' + struct.pack('<H', len(text)) + text, peer)


def build(folder):
    """Creates master, and each database of FOLDER/<name>.sql that is missing (GO between batches)."""
    tsql.PG_KEYWORDS.update(admin('SELECT word, catcode FROM pg_get_keywords()'))
    if not db_exists('master'):
        create_database('master')
    for path in sorted(glob.glob(os.path.join(folder, '*.sql'))):
        name = os.path.splitext(os.path.basename(path))[0]
        if db_exists(name):
            continue
        create_database(name)
        session = Session(0, name)
        try:
            with open(path, encoding='utf-8-sig') as f:
                for batch in re.split(r'(?im)^\s*GO\s*$', f.read()):
                    if batch.strip():
                        session.run_batch(batch)
        except Exception:
            session.close()
            admin('DROP DATABASE %s' % tsql.qname(name))
            raise
        session.close()


def main():
    build(sys.argv[1])
    threading.Thread(target=resolution, daemon=True).start()
    server = Server(('127.0.0.1', 1433), Tds)
    print('SQL Server stand-in listening on 127.0.0.1:1433', flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
