"""T-SQL for the SQL Server stand-in: tokens, statements, and the general rules that rewrite T-SQL
into PostgreSQL (brackets and dbo., N'..', string aliases, CONVERT and CAST, T-SQL types, names
without regard to case, names PostgreSQL reserves, routines as plpgsql)."""
import re

TOKEN = re.compile(r"""
  (?P<ws>\s+) | (?P<comment>--[^\n]*|/\*.*?\*/)
| (?P<str>[Nn]?'(?:[^']|'')*')
| (?P<br>\[(?:[^\]]|\]\])*\])
| (?P<dq>"(?:[^"]|"")*")
| (?P<var>@@?[\w#$@]*)
| (?P<num>0x[0-9A-Fa-f]*|(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?)
| (?P<word>[^\W\d][\w#$@]*|\#[\w#$@]+)
| (?P<op><>|!=|<=|>=|[-+*/%=<>(),.;~&|^!])
""", re.X | re.S)

KEYWORDS = set("""select from where and or not in is null like between as on join inner left right
outer full cross group by order having distinct top union all except intersect case when then else
end insert into values update set delete over partition asc desc exists any some create table view
function proc procedure returns return begin declare if primary key references foreign default
constraint identity unique check cast convert exec execute use alter database backup restore disk
with to go while print drop truncate escape collate nocount rows range unbounded preceding
following current row""".split())

# A statement begins with one of these words, where the words before it do not carry on.
STARTS = set("""select insert update delete set declare if else return begin end use exec execute
alter create restore backup while print drop truncate""".split())

# Filled from pg_get_keywords() when the server starts: word -> category (U, C, T, R).
PG_KEYWORDS = {}
FUNCTIONS = {'isnull': 'coalesce', 'len': 'length'}
INT_TYPES = ('integer', 'smallint', 'bigint')


class TsqlError(Exception):
    def __init__(self, message, number=50000):
        Exception.__init__(self, message)
        self.number = number


class Tok(object):
    __slots__ = ('kind', 'text', 'val')

    def __init__(self, kind, text, val):
        self.kind, self.text, self.val = kind, text, val

    def __repr__(self):
        return self.text


def tokenize(sql):
    toks, pos = [], 0
    while pos < len(sql):
        m = TOKEN.match(sql, pos)
        if not m:
            raise TsqlError("Incorrect syntax near '%s'." % sql[pos:pos + 20], 102)
        pos = m.end()
        kind, text = m.lastgroup, m.group()
        if kind in ('ws', 'comment'):
            continue
        if kind == 'str':
            val = text[text.index("'") + 1:-1].replace("''", "'")
        elif kind == 'br':
            kind, val = 'name', text[1:-1].replace(']]', ']')
        elif kind == 'dq':
            kind, val = 'name', text[1:-1].replace('""', '"')
        elif kind in ('word', 'var'):
            val = text.lower()
        else:
            val = text
        toks.append(Tok(kind, text, val))
    return toks


def kw(t, *words):
    return t is not None and t.kind == 'word' and t.val in KEYWORDS and (not words or t.val in words)


def op(t, *ops):
    return t is not None and t.kind == 'op' and t.val in ops


def is_name(t):
    return t is not None and (t.kind == 'name' or (t.kind == 'word' and t.val not in KEYWORDS))


def written(t):
    """A name token in the case the T-SQL wrote it."""
    return t.text if t.kind == 'word' else t.val


def qname(name):
    return '"%s"' % name.lower().replace('"', '""')


def literal(value):
    return "'%s'" % value.replace("'", "''")


def close_paren(toks, i):
    """Index of the parenthesis that closes the one at i."""
    depth = 0
    for j in range(i, len(toks)):
        if op(toks[j], '('):
            depth += 1
        elif op(toks[j], ')'):
            depth -= 1
            if depth == 0:
                return j
    raise TsqlError("Incorrect syntax: a parenthesis is not closed.", 102)


def split_commas(toks):
    parts, cur, depth = [], [], 0
    for t in toks:
        if op(t, '('):
            depth += 1
        elif op(t, ')'):
            depth -= 1
        if depth == 0 and op(t, ','):
            parts.append(cur)
            cur = []
        else:
            cur.append(t)
    parts.append(cur)
    return parts


def parse_type(toks, i=0):
    """A T-SQL type at toks[i]: (PostgreSQL type, T-SQL name, next index)."""
    name = toks[i].val.lower()
    args, i = [], i + 1
    if i < len(toks) and op(toks[i], '('):
        j = close_paren(toks, i)
        args = [''.join(t.text for t in part) for part in split_commas(toks[i + 1:j])]
        i = j + 1
    return pg_type(name, args), name, i


def pg_type(name, args):
    if name in ('nvarchar', 'varchar', 'nchar', 'char', 'sysname'):
        if name == 'sysname':
            args = ['128']
        return 'text' if not args or args[0].lower() == 'max' else 'varchar(%s)' % args[0]
    if name in ('decimal', 'numeric'):
        return 'numeric(%s)' % ','.join(args or ['18', '0'])
    if name == 'float':
        return 'real' if args and int(args[0]) <= 24 else 'double precision'
    simple = {'int': 'integer', 'bigint': 'bigint', 'smallint': 'smallint', 'tinyint': 'smallint',
              'bit': 'boolean', 'real': 'real', 'money': 'numeric(19,4)', 'smallmoney': 'numeric(10,4)',
              'datetime': 'timestamp', 'smalldatetime': 'timestamp', 'datetime2': 'timestamp',
              'date': 'date', 'time': 'time', 'text': 'text', 'ntext': 'text', 'xml': 'text',
              'image': 'bytea', 'varbinary': 'bytea', 'binary': 'bytea', 'uniqueidentifier': 'uuid'}
    if name not in simple:
        raise TsqlError("Column, parameter, or variable: cannot find data type %s." % name, 2715)
    return simple[name]


def assign(sql, pgtype):
    """An expression converted as T-SQL converts a value stored into a variable of that type."""
    if pgtype in INT_TYPES:
        return 'CAST(trunc(CAST((%s) AS numeric)) AS %s)' % (sql, pgtype)
    return 'CAST((%s) AS %s)' % (sql, pgtype)


def translate(toks, var):
    """PostgreSQL text of an expression or statement; var(name) gives the text of a variable."""
    out, prev, i, n = [], None, 0, len(toks)
    while i < n:
        t = toks[i]
        nxt = toks[i + 1] if i + 1 < n else None
        if t.kind == 'str':
            if kw(prev, 'as'):
                out.append(qname(t.val))
            elif prev is not None and (is_name(prev) or prev.kind in ('num', 'var', 'str')
                                       or op(prev, ')') or kw(prev, 'end')):
                out.append('AS ' + qname(t.val))
            else:
                out.append(literal(t.val))
        elif t.kind == 'var':
            out.append(var(t.val))
        elif kw(t, 'convert', 'cast') and op(nxt, '('):
            j = close_paren(toks, i + 1)
            inner = toks[i + 2:j]
            if t.val == 'convert':
                parts = split_commas(inner)
                typ, expr = parse_type(parts[0])[0], parts[1]
            else:
                k = max(k for k, x in enumerate(inner) if kw(x, 'as'))
                typ, expr = parse_type(inner, k + 1)[0], inner[:k]
            out.append('CAST((%s) AS %s)' % (translate(expr, var), typ))
            prev, i = toks[j], j + 1
            continue
        elif t.kind == 'word' and t.val == 'count' and op(nxt, '('):
            j = close_paren(toks, i + 1)
            out.append('CAST(count(%s) AS integer)' % translate(toks[i + 2:j], var))
            prev, i = toks[j], j + 1
            continue
        elif is_name(t):
            name = t.val.lower()
            if name == 'dbo' and op(nxt, '.'):
                i += 2
                continue
            if op(nxt, '(') and t.kind == 'word' and PG_KEYWORDS.get(name) not in ('U', 'R'):
                out.append(FUNCTIONS.get(name, name))
            else:
                out.append(qname(name))
        elif t.kind == 'num' and 'e' in t.val.lower() and not t.val.lower().startswith('0x'):
            out.append('CAST(%s AS double precision)' % t.val)
        elif op(t, '.') and out:
            out[-1] += '.'
        else:
            out.append(t.text)
        if op(prev, '.') and len(out) > 1 and out[-2].endswith('.'):
            out[-2:] = [out[-2] + out[-1]]
        prev = t
        i += 1
    return ' '.join(out)


def select_list_end(toks, i):
    """Where the select list that starts at toks[i] ends: at its FROM, INTO, WHERE and so on."""
    depth = case = 0
    for k in range(i, len(toks)):
        t = toks[k]
        if op(t, '('):
            depth += 1
        elif op(t, ')'):
            depth -= 1
        elif kw(t, 'case'):
            case += 1
        elif kw(t, 'end'):
            case -= 1
        elif depth == 0 and case == 0 and kw(t, 'from', 'into', 'where', 'group', 'order', 'having',
                                             'union', 'except', 'intersect'):
            return k
    return len(toks)


def select_names(toks):
    """The column names of a SELECT as written, or None where a * leaves them to the tables."""
    i = 1
    while i < len(toks) and kw(toks[i], 'distinct', 'all'):
        i += 1
    items = split_commas(toks[i:select_list_end(toks, i)])
    names = []
    for item in items:
        if not item or op(item[-1], '*'):
            return None
        last = item[-1]
        if (last.kind == 'str' and len(item) > 1) or is_name(last):
            names.append(written(last))
        else:
            names.append('')
    return names


# Statements: lists of nodes (kind, ...), parsed from the tokens of a batch or a routine's body.

def boundary(toks, i, head=None):
    """Where the statement that runs from toks[i] ends."""
    depth = case = 0
    seen_set = seen_values = False
    seen_select = head == 'select'
    j = i
    while j < len(toks):
        t = toks[j]
        if op(t, '('):
            depth += 1
        elif op(t, ')'):
            depth -= 1
            if depth < 0:
                break
        elif depth == 0 and op(t, ';'):
            break
        elif depth == 0 and kw(t):
            if t.val == 'case':
                case += 1
            elif t.val == 'end' and case > 0:
                case -= 1
            elif t.val == 'values':
                seen_values = True
            elif case == 0 and t.val in STARTS and j > i:
                if t.val == 'select' and (kw(toks[j - 1], 'union', 'all', 'except', 'intersect') or
                                          (head == 'insert' and not seen_values and not seen_select)):
                    seen_select = True
                elif t.val == 'set' and head in ('update', 'alter') and not seen_set:
                    seen_set = True
                else:
                    break
        j += 1
    return j


def parse(toks):
    stmts, i = [], 0
    while i < len(toks):
        if op(toks[i], ';'):
            i += 1
            continue
        node, i = parse_statement(toks, i)
        stmts.append(node)
    return stmts


def parse_statement(toks, i):
    t = toks[i]
    head = t.val if kw(t) else None
    nxt = toks[i + 1] if i + 1 < len(toks) else None
    if head == 'begin':
        body, i = [], i + 1
        while i < len(toks) and not kw(toks[i], 'end'):
            if op(toks[i], ';'):
                i += 1
                continue
            node, i = parse_statement(toks, i)
            body.append(node)
        return ('block', body), i + 1
    if head == 'if':
        j = boundary(toks, i + 1)
        cond = toks[i + 1:j]
        then, j = parse_statement(toks, j)
        other = None
        while j < len(toks) and op(toks[j], ';'):
            j += 1
        if j < len(toks) and kw(toks[j], 'else'):
            other, j = parse_statement(toks, j + 1)
        return ('if', cond, then, other), j
    if head == 'declare':
        decls, j = [], i + 1
        while True:
            name = toks[j].val
            if kw(toks[j + 1], 'as'):
                j += 1
            typ, base, j = parse_type(toks, j + 1)
            init = None
            if j < len(toks) and op(toks[j], '='):
                k = boundary(toks, j + 1)
                parts = split_commas(toks[j + 1:k])
                init = parts[0]
                j += 1 + len(init)
            decls.append((name, typ, init))
            if j < len(toks) and op(toks[j], ','):
                j += 1
                continue
            return ('declare', decls), j
    if head == 'set' and nxt is not None and nxt.kind == 'var':
        j = boundary(toks, i + 3)
        return ('set', nxt.val, toks[i + 3:j]), j
    if head == 'select' and nxt is not None and nxt.kind == 'var' and op(toks[i + 2], '='):
        j = boundary(toks, i, 'select')
        body = toks[i + 1:j]
        k = select_list_end(body, 0)
        items = [(p[0].val, p[2:]) for p in split_commas(body[:k])]
        return ('selassign', items, body[k:]), j
    if head == 'return':
        j = i + 1
        if j < len(toks) and not (kw(toks[j]) and toks[j].val in STARTS) and not op(toks[j], ';'):
            j = boundary(toks, j)
        return ('return', toks[i + 1:j] or None), j
    if head == 'create' and not kw(nxt, 'table', 'database'):
        return ('create', toks[i:]), len(toks)
    j = boundary(toks, i, head)
    return ('sql', toks[i:j]), j


# Routines

def created_name(toks):
    """CREATE X [dbo.]name: (the name in lower case, the index after it)."""
    i = 4 if toks[2].val.lower() == 'dbo' and op(toks[3], '.') else 2
    return toks[i].val.lower(), i + 1


def routine_header(toks):
    """CREATE PROC|FUNCTION name params ...: (kind, name, params, index after the parameters)."""
    kind = 'function' if toks[1].val == 'function' else 'proc'
    name, i = created_name(toks)
    paren = op(toks[i], '(')
    if paren:
        end = close_paren(toks, i)
        i += 1
    else:
        end = next((k for k in range(i, len(toks)) if kw(toks[k], 'as')), len(toks))
    params = []
    for part in split_commas(toks[i:end]):
        if not part:
            continue
        k = 2 if kw(part[1], 'as') else 1
        typ, base, k = parse_type(part, k)
        default = None
        if k < len(part) and op(part[k], '='):
            default = ' '.join(t.text for t in part[k + 1:])
            k = len(part)
        out = k < len(part) and part[k].val in ('out', 'output')
        params.append((part[0].val, typ, default, out))
    return kind, name, params, end + 1 if paren else end


def plain_type(pgtype):
    return pgtype.split('(')[0]


def function_sql(toks, create_view):
    """CREATE FUNCTION as PostgreSQL. create_view(select_sql) gives [(column, type)] of a select
    for the result columns of an inline table-valued function. Returns (sql, names)."""
    kind, name, params, i = routine_header(toks)
    args = ', '.join('v_%s %s' % (p[0][1:], plain_type(p[1])) for p in params)
    types = dict((p[0], p[1]) for p in params)
    if not kw(toks[i], 'returns'):
        raise TsqlError("Incorrect syntax near '%s'." % toks[i].text, 102)
    if kw(toks[i + 1], 'table'):
        j = i + 2
        while not kw(toks[j], 'return'):
            j += 1
        body = toks[j + 1:]
        if op(body[0], '(') and close_paren(body, 0) == len(body) - 1:
            body = body[1:-1]
        columns = create_view(translate(body, lambda v: 'CAST(NULL AS %s)' % types[v]))
        sql = translate(body, lambda v: 'v_' + v[1:])
        result = ', '.join('%s %s' % (qname(c), t) for c, t in columns)
        return ('CREATE FUNCTION %s(%s) RETURNS TABLE(%s) LANGUAGE sql AS $tsql$ %s $tsql$'
                % (qname(name), args, result, sql), select_names(body))
    rettype, base, j = parse_type(toks, i + 1)
    while not kw(toks[j], 'as', 'begin'):
        j += 1
    if kw(toks[j], 'as'):
        j += 1
    decls = [('_r', 'record')]
    for p in params:
        types[p[0]] = p[1]
    lines = ['v_%s := CAST(v_%s AS %s);' % (p[0][1:], p[0][1:], p[1]) for p in params if '(' in p[1]]
    code = PlpgsqlWriter(types, decls, rettype)
    for node in parse(toks[j:]):
        lines.append(code.write(node))
    return ('CREATE FUNCTION %s(%s) RETURNS %s LANGUAGE plpgsql SET extra_float_digits = -9 AS $tsql$\n'
            'DECLARE\n%s\nBEGIN\n%s\nEND $tsql$' % (qname(name), args, plain_type(rettype),
                                                  '\n'.join('%s %s;' % d for d in decls),
                                                  '\n'.join(lines)), None)


class PlpgsqlWriter(object):
    """A scalar function's body: T-SQL variables become plpgsql variables v_name."""

    def __init__(self, types, decls, rettype):
        self.types, self.decls, self.rettype = types, decls, rettype

    def sql(self, toks):
        return translate(toks, self.var)

    def var(self, name):
        if name not in self.types:
            raise TsqlError('Must declare the scalar variable "%s".' % name, 137)
        return 'v_' + name[1:]

    def write(self, node):
        kind = node[0]
        if kind == 'block':
            return '\n'.join(self.write(x) for x in node[1])
        if kind == 'if':
            text = 'IF %s THEN\n%s\n' % (self.sql(node[1]), self.write(node[2]))
            if node[3] is not None:
                text += 'ELSE\n%s\n' % self.write(node[3])
            return text + 'END IF;'
        if kind == 'declare':
            lines = []
            for name, typ, init in node[1]:
                self.types[name] = typ
                self.decls.append(('v_' + name[1:], typ))
                if init is not None:
                    lines.append('v_%s := %s;' % (name[1:], assign(self.sql(init), typ)))
            return '\n'.join(lines)
        if kind == 'set':
            return '%s := %s;' % (self.var(node[1]), assign(self.sql(node[2]), self.types[node[1]]))
        if kind == 'selassign':
            # Every row is assigned in turn, so the last row wins and no row leaves the variables.
            cols = ', '.join('%s AS c%d' % (self.sql(e), k) for k, (v, e) in enumerate(node[1]))
            sets = ' '.join('%s := %s;' % (self.var(v), assign('_r.c%d' % k, self.types[v]))
                            for k, (v, e) in enumerate(node[1]))
            return 'FOR _r IN SELECT %s %s LOOP %s END LOOP;' % (cols, self.sql(node[2]), sets)
        if kind == 'return':
            if node[1] is None:
                return 'RETURN NULL;'
            return 'RETURN %s;' % assign(self.sql(node[1]), self.rettype)
        if kind == 'sql' and kw(node[1][0], 'select'):
            return 'PERFORM %s;' % self.sql(node[1][1:])
        return self.sql(node[1]) + ';'


def table_sql(toks):
    """CREATE TABLE as PostgreSQL: (sql, column names as written)."""
    name, i = created_name(toks)
    end = close_paren(toks, i)
    cols, names = [], []
    no_var = lambda v: fail('Must declare the scalar variable "%s".' % v, 137)
    for part in split_commas(toks[i + 1:end]):
        if kw(part[0], 'constraint', 'primary', 'foreign', 'unique', 'check'):
            cols.append(translate(part, no_var))
            continue
        typ, base, k = parse_type(part, 1)
        rest = part[k:]
        text = []
        while rest:
            if kw(rest[0], 'identity'):
                text.append('GENERATED ALWAYS AS IDENTITY')
                rest = rest[close_paren(rest, 1) + 1:] if len(rest) > 1 and op(rest[1], '(') else rest[1:]
            else:
                j = next((k for k in range(1, len(rest)) if kw(rest[k], 'identity')), len(rest))
                text.append(translate(rest[:j], no_var))
                rest = rest[j:]
        names.append(written(part[0]))
        cols.append(' '.join([qname(part[0].val), typ] + text))
    return 'CREATE TABLE %s (%s)' % (qname(name), ', '.join(cols)), names


def fail(message, number):
    raise TsqlError(message, number)
