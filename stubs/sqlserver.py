# Stand-in for SQL Server: on localhost:1433 it answers the TDS pre-login and login so that
# SqlConnection.Open succeeds. It runs no queries.
import socket, struct

def read(conn):
    header = conn.recv(8, socket.MSG_WAITALL)
    if len(header) == 8:
        conn.recv(struct.unpack('>H', header[2:4])[0] - 8, socket.MSG_WAITALL)
        return header[0]

def send(conn, body):
    conn.sendall(struct.pack('>BBHHBB', 4, 1, len(body) + 8, 0, 1, 0) + body)

server = socket.create_server(('localhost', 1433))
while True:
    conn, _ = server.accept()
    with conn:
        while (kind := read(conn)) is not None:
            if kind == 0x12:
                send(conn, bytes([1, 0, 6, 0, 1, 0xFF, 2]))
            elif kind == 0x10:
                send(conn, bytes([0xAD, 10, 0, 1, 0x74, 0, 0, 4, 0, 0, 0, 0, 0, 0xFD]) + bytes(12))
