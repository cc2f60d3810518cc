#!/usr/bin/env python3
"""Stand-in for SQL Server, for the tests and tries of this project. On 127.0.0.1 it answers SQL
Server Browser requests on UDP 1434 for its one instance, and speaks enough TDS on that instance's
TCP port to log in and run SQL batches. Its state is one SQLite database made from sqlserver.sql;
each batch runs on it as it is, with SERVERPROPERTY and IS_SRVROLEMEMBER added."""
import os, socket, socketserver, sqlite3, struct, threading

HOST, PORT = '127.0.0.1', 14330
db = sqlite3.connect(':memory:', check_same_thread=False, isolation_level=None)
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'sqlserver.sql')) as f:
    db.executescript(f.read())
lock = threading.Lock()
session = threading.local()


def server_property(name):
    row = db.execute('SELECT value FROM serverproperties WHERE name = ?', (name,)).fetchone()
    return row and row[0]


def is_srvrolemember(role):
    row = db.execute('SELECT sysadmin FROM logins WHERE name = ?', (session.login,)).fetchone()
    return row[0] if role.lower() == 'sysadmin' else None


db.create_function('SERVERPROPERTY', 1, server_property)
db.create_function('IS_SRVROLEMEMBER', 1, is_srvrolemember)


def b_varchar(text):
    return bytes([len(text)]) + text.encode('utf-16-le')


def token(kind, body):
    return struct.pack('<BH', kind, len(body)) + body


def done(status=0, count=0, command=0):
    return struct.pack('<BHHQ', 0xFD, status, command, count)


def error(number, severity, message):
    return token(0xAA, struct.pack('<IBBH', number, 1, severity, len(message)) + message.encode('utf-16-le')
                 + b_varchar(socket.gethostname()) + b_varchar('') + struct.pack('<I', 1)) + done(2)


# VERSION 15.0.2000.0, ENCRYPTION not supported.
PRELOGIN = bytes([0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2])
LOGGED_IN = (token(0xE3, b'\x04' + b_varchar('4096') + b_varchar('4096'))
             + token(0xAD, b'\x01\x74\x00\x00\x04' + b_varchar('SQL Server stand-in') + bytes([15, 0, 7, 208]))
             + done())
COLLATION = b'\x09\x04\xD0\x00\x34'


def login(data):
    def field(at):
        offset, length = struct.unpack('<HH', data[at:at + 4])
        return data[offset:offset + 2 * length]
    user = field(40).decode('utf-16-le')
    password = bytes(((b ^ 0xA5) >> 4 | (b ^ 0xA5) << 4) & 0xFF for b in field(44)).decode('utf-16-le')
    if not db.execute('SELECT 1 FROM logins WHERE name = ? AND password = ?', (user, password)).fetchone():
        return error(18456, 14, "Login failed for user '%s'." % user)
    session.login = user
    return LOGGED_IN


def batch(data):
    try:
        cursor = db.execute(data[struct.unpack('<I', data[:4])[0]:].decode('utf-16-le'))
        rows = cursor.fetchall()
    except sqlite3.Error as e:
        return error(50000, 16, str(e))
    if not cursor.description:
        return done(0x10, max(cursor.rowcount, 0))
    ints = [all(value is None or isinstance(value, int) for value in column) for column in zip(*rows)] \
        or [False] * len(cursor.description)
    result = struct.pack('<BH', 0x81, len(ints))
    for column, is_int in zip(cursor.description, ints):
        result += struct.pack('<IH', 0, 1) + (b'\x26\x04' if is_int else b'\xE7\x40\x1F' + COLLATION) + b_varchar(column[0])
    for row in rows:
        result += b'\xD1'
        for value, is_int in zip(row, ints):
            if value is None:
                result += b'\x00' if is_int else b'\xFF\xFF'
            elif is_int:
                result += struct.pack('<Bi', 4, value)
            else:
                text = str(value).encode('utf-16-le')
                result += struct.pack('<H', len(text)) + text
    return result + done(0x10, len(rows), 0xC1)


class Tds(socketserver.BaseRequestHandler):
    def receive(self, count):
        data = b''
        while len(data) < count:
            part = self.request.recv(count - len(data))
            if not part:
                raise EOFError
            data += part
        return data

    def handle(self):
        try:
            while True:
                kind, data, status = None, b'', 0
                while not status & 1:
                    kind, status, length = struct.unpack('>BBH', self.receive(8)[:4])
                    data += self.receive(length - 8)
                with lock:
                    reply = {0x12: lambda: PRELOGIN, 0x10: lambda: login(data), 0x01: lambda: batch(data),
                             0x06: lambda: done(0x20)}[kind]()
                for at in range(0, len(reply), 4088):
                    part = reply[at:at + 4088]
                    last = at + 4088 >= len(reply)
                    self.request.sendall(struct.pack('>BBHHBB', 4, last, len(part) + 8, 0, 1, 0) + part)
        except (EOFError, ConnectionError):
            pass


class Browser(socketserver.BaseRequestHandler):
    def handle(self):
        data, sock = self.request
        with lock:
            name = server_property('InstanceName')
            answer = 'ServerName;%s;InstanceName;%s;IsClustered;No;Version;%s;tcp;%d;;' % (
                socket.gethostname(), name, server_property('ProductVersion'), PORT)
        if data[:1] == b'\x03' or data[:1] == b'\x04' and data[1:].rstrip(b'\0').decode().upper() == name.upper():
            sock.sendto(b'\x05' + struct.pack('<H', len(answer)) + answer.encode(), self.client_address)


socketserver.ThreadingTCPServer.allow_reuse_address = socketserver.ThreadingTCPServer.daemon_threads = True
threading.Thread(target=socketserver.ThreadingUDPServer((HOST, 1434), Browser).serve_forever, daemon=True).start()
socketserver.ThreadingTCPServer((HOST, PORT), Tds).serve_forever()
