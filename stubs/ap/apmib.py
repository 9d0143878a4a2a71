#!/usr/bin/env python3
# Stands in for the vendor part of an access point's SNMP agent (the enterprise subtree that the
# SNMP library's Mib decoders read and its setters write). Debian's snmpd hands that subtree to
# this program with "pass_persist"; snmpd itself serves the standard MIB-II part.
#
# Usage: apmib.py FILE...   (data files, later lines replace earlier ones with the same OID)
# Data lines:  OID TYPE VALUE    TYPE as in snmpd's pass protocol: integer, string, octet (hex
#                                bytes "00 90 fe"), ipaddress, counter, gauge, timeticks, objectid
#              maclist PREFIX    a MAC list group: PREFIX.1.R lists the entries, a string set on
#                                PREFIX.2.R (a write-only column) adds one at PREFIX.1.R,
#                                integer 1 on PREFIX.3.R deletes it, integer 1 on PREFIX.4.S
#                                deletes every entry under PREFIX.1.S (S = 0: the plain list
#                                PREFIX.1.N).
#              rows PREFIX DEL ALL COL:TYPE...   a table with a row per index N: a set on
#                                PREFIX.COL.N makes the cell, integer 1 on PREFIX.DEL.N deletes
#                                row N, integer 1 on PREFIX.ALL deletes every row.
# Every object is writable with a value of its own type; values live until snmpd stops.
import sys


def key(oid):
    return tuple(int(a) for a in oid.strip().strip('.').split('.'))


def text(k):
    return '.' + '.'.join(str(a) for a in k)


values = {}
lists = []
tables = []
for path in sys.argv[1:]:
    with open(path, encoding='utf-8') as f:
        for line in f:
            line = line.strip()
            if not line or line.startswith('#'):
                continue
            parts = line.split(None, 2)
            if parts[0] == 'maclist':
                lists.append(key(parts[1]))
                continue
            if parts[0] == 'rows':
                words = line.split()
                cols = dict((int(c), t) for c, t in (w.split(':') for w in words[4:]))
                tables.append((key(words[1]), int(words[2]), key(words[3]), cols))
                continue
            value = parts[2] if len(parts) > 2 else ''
            if len(value) >= 2 and value[0] == '"' and value[-1] == '"':
                value = value[1:-1]
            values[key(parts[0])] = (parts[1], value)


def maclist(k):
    """The list group holding k and the operation arc, or (None, None)."""
    for p in lists:
        if len(k) > len(p) + 1 and k[:len(p)] == p:
            return p, k[len(p)]
    return None, None


EMPTY = {'integer': '0', 'ipaddress': '0.0.0.0'}


def table(k):
    """The table holding k, k's column (or 'del', 'all') and row index, or (None,)*3."""
    for t in tables:
        p, delete, all_, cols = t
        if k == p + all_:
            return t, 'all', None
        if len(k) == len(p) + 2 and k[:len(p)] == p:
            if k[len(p)] == delete:
                return t, 'del', k[-1]
            if k[len(p)] in cols:
                return t, k[len(p)], k[-1]
    return None, None, None


def get(k):
    if k in values:
        return values[k]
    # new rows and the delete objects of tables
    t, col, n = table(k)
    if col in ('del', 'all'):
        return ('integer', '0')
    if t:
        typ = t[3][col]
        return (typ, EMPTY.get(typ, ''))
    # add, delete and delete-all columns take sets on rows that do not exist yet
    p, op = maclist(k)
    if op == 2:
        return ('string', '')
    if op in (3, 4):
        return ('integer', '0')
    return None


def getnext(k):
    later = [o for o in values if o > k]
    return min(later) if later else None


def set_(k, typ, value):
    cur = get(k)
    if cur is None:
        return 'not-writable'
    if cur[0] != typ:
        return 'wrong-type'
    t, col, n = table(k)
    if col in ('del', 'all'):
        if value == '1':
            p = t[0]
            for o in list(values):
                if len(o) == len(p) + 2 and o[:len(p)] == p and o[len(p)] in t[3] and (col == 'all' or o[-1] == n):
                    del values[o]
        return 'DONE'
    p, op = maclist(k)
    rest = k[len(p) + 1:] if p else ()
    if op == 2:
        values[p + (1,) + rest] = (typ, value)
    elif op in (3, 4) and value != '1':
        pass
    elif op == 3:
        values.pop(p + (1,) + rest, None)
    elif op == 4:
        for o in list(values):
            if len(o) > len(p) + 1 and o[:len(p)] == p and o[len(p)] == 1:
                tail = o[len(p) + 1:]
                if tail[:len(rest)] == rest or (rest == (0,) and len(tail) == 1):
                    del values[o]
    else:
        values[k] = (typ, value)
    return 'DONE'


def reply(*lines):
    sys.stdout.write(''.join(l + '\n' for l in lines))
    sys.stdout.flush()


while True:
    cmd = sys.stdin.readline()
    if not cmd:
        break
    cmd = cmd.strip()
    if cmd == '':
        continue
    if cmd == 'PING':
        reply('PONG')
        continue
    k = key(sys.stdin.readline())
    if cmd == 'set':
        typ, _, value = sys.stdin.readline().rstrip('\n').partition(' ')
        if len(value) >= 2 and value[0] == '"' and value[-1] == '"':
            value = value[1:-1]
        reply(set_(k, typ, value))
        continue
    if cmd == 'getnext':
        k = getnext(k)
    found = get(k) if k is not None else None
    if found is None:
        reply('NONE')
    else:
        reply(text(k), found[0], found[1])
