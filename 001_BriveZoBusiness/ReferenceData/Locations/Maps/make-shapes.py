#!/usr/bin/env python3
# Writes world.shp/.shx/.dbf: each country of ../countries.txt as the rectangle of its bounding box
# (fields CODE and NAME). Run here when countries.txt changes; the outputs are committed.
import struct

rows = [l.rstrip('\n').split(';') for l in open('../countries.txt', encoding='latin-1')][1:]
shapes = []
for r in rows:
    top, left, bottom, right = float(r[7]), float(r[8]), float(r[9]), float(r[10])
    ring = [(left, top), (right, top), (right, bottom), (left, bottom), (left, top)]
    shapes.append((r[0], r[4], ring))

def box(points):
    xs = [p[0] for p in points]; ys = [p[1] for p in points]
    return min(xs), min(ys), max(xs), max(ys)

records, offsets = [], []
offset = 50  # in 16-bit words, after the 100-byte header
for number, (code, name, ring) in enumerate(shapes, 1):
    content = struct.pack('<i4d2ii', 5, *box(ring), 1, len(ring), 0) + b''.join(struct.pack('<2d', *p) for p in ring)
    records.append(struct.pack('>2i', number, len(content) // 2) + content)
    offsets.append((offset, len(content) // 2))
    offset += 4 + len(content) // 2

extent = box([p for s in shapes for p in s[2]])
def header(length_words):
    return struct.pack('>7i', 9994, 0, 0, 0, 0, 0, length_words) + struct.pack('<2i4d4d', 1000, 5, *extent, 0, 0, 0, 0)

with open('world.shp', 'wb') as f:
    f.write(header(offset)); f.write(b''.join(records))
with open('world.shx', 'wb') as f:
    f.write(header(50 + 4 * len(shapes))); f.write(b''.join(struct.pack('>2i', o, l) for o, l in offsets))

fields = [(b'CODE', 2), (b'NAME', 40)]
record_length = 1 + sum(w for _, w in fields)
with open('world.dbf', 'wb') as f:
    f.write(struct.pack('<4BIHH20x', 3, 111, 7, 25, len(shapes), 32 + 32 * len(fields) + 1, record_length))
    for name, width in fields:
        f.write(struct.pack('<11sc4xB15x', name, b'C', width))
    f.write(b'\r')
    for code, name, _ in shapes:
        f.write(b' ' + code.encode('latin-1').ljust(2) + name.encode('latin-1').ljust(40))
    f.write(b'\x1a')
