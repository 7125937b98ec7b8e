// Stand-in for SharpMap (not served), a plain renderer: features read from an ESRI shapefile (.shp geometries,
// attributes from the .dbf beside it, text read as Latin-1). Polygon records become one Polygon holding all
// their rings, point records a Point; other shape types are kept as features without geometry.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using SharpMap.Geometries;

namespace SharpMap.Data.Providers
{
    public class ShapeFile : GeometryFeatureProvider
    {
        public ShapeFile(string filename)
            : this(filename, false)
        {
        }

        public ShapeFile(string filename, bool fileBasedIndex)
            : base(Load(filename))
        {
        }

        private static FeatureDataTable Load(string filename)
        {
            FeatureDataTable table = new FeatureDataTable();
            List<Geometry> geometries = ReadGeometries(filename);
            string dbf = Path.ChangeExtension(filename, ".dbf");
            if (File.Exists(dbf))
            {
                ReadAttributes(dbf, table);
            }
            for (int i = 0; i < geometries.Count; i++)
            {
                if (i >= table.Rows.Count)
                {
                    table.Rows.Add(table.NewRow());
                }
                ((FeatureDataRow)table.Rows[i]).Geometry = geometries[i];
            }
            return table;
        }

        private static List<Geometry> ReadGeometries(string filename)
        {
            List<Geometry> geometries = new List<Geometry>();
            using (BinaryReader reader = new BinaryReader(File.OpenRead(filename)))
            {
                long length = reader.BaseStream.Length;
                reader.BaseStream.Seek(100, SeekOrigin.Begin);
                while (reader.BaseStream.Position + 8 <= length)
                {
                    reader.ReadInt32();
                    long contentLength = 2L * BigEndian(reader.ReadInt32());
                    long next = reader.BaseStream.Position + contentLength;
                    geometries.Add(ReadShape(reader));
                    reader.BaseStream.Seek(next, SeekOrigin.Begin);
                }
            }
            return geometries;
        }

        private static Geometry ReadShape(BinaryReader reader)
        {
            int type = reader.ReadInt32();
            switch (type)
            {
                case 1:
                case 11:
                case 21:
                    return ReadPoint(reader);
                case 5:
                case 15:
                case 25:
                    reader.BaseStream.Seek(32, SeekOrigin.Current);
                    int partCount = reader.ReadInt32();
                    int pointCount = reader.ReadInt32();
                    int[] starts = new int[partCount + 1];
                    for (int i = 0; i < partCount; i++)
                    {
                        starts[i] = reader.ReadInt32();
                    }
                    starts[partCount] = pointCount;
                    List<IList<Point>> rings = new List<IList<Point>>();
                    for (int part = 0; part < partCount; part++)
                    {
                        List<Point> ring = new List<Point>();
                        for (int i = starts[part]; i < starts[part + 1]; i++)
                        {
                            ring.Add(ReadPoint(reader));
                        }
                        rings.Add(ring);
                    }
                    return rings.Count == 0 ? null : new Polygon(rings[0], rings.GetRange(1, rings.Count - 1));
                default:
                    return null;
            }
        }

        private static Point ReadPoint(BinaryReader reader)
        {
            double x = reader.ReadDouble();
            return new Point(x, reader.ReadDouble());
        }

        private static void ReadAttributes(string dbf, FeatureDataTable table)
        {
            Encoding latin1 = Encoding.GetEncoding(28591);
            using (BinaryReader reader = new BinaryReader(File.OpenRead(dbf)))
            {
                reader.ReadBytes(4);
                int recordCount = reader.ReadInt32();
                short headerLength = reader.ReadInt16();
                short recordLength = reader.ReadInt16();
                reader.BaseStream.Seek(32, SeekOrigin.Begin);
                List<int> widths = new List<int>();
                List<char> types = new List<char>();
                while (reader.BaseStream.Position + 32 <= headerLength && reader.PeekChar() != 0x0D)
                {
                    byte[] field = reader.ReadBytes(32);
                    string name = latin1.GetString(field, 0, 11).TrimEnd('\0', ' ');
                    types.Add((char)field[11]);
                    widths.Add(field[16]);
                    table.Columns.Add(name, types[types.Count - 1] == 'N' || types[types.Count - 1] == 'F' ? typeof(double) : typeof(string));
                }
                reader.BaseStream.Seek(headerLength, SeekOrigin.Begin);
                for (int record = 0; record < recordCount; record++)
                {
                    byte[] bytes = reader.ReadBytes(recordLength);
                    if (bytes.Length < recordLength)
                    {
                        break;
                    }
                    FeatureDataRow row = table.NewRow();
                    int offset = 1;
                    for (int i = 0; i < widths.Count; i++)
                    {
                        string text = latin1.GetString(bytes, offset, widths[i]).Trim();
                        offset += widths[i];
                        double number;
                        if (table.Columns[i].DataType == typeof(string))
                        {
                            row[i] = text;
                        }
                        else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                        {
                            row[i] = number;
                        }
                    }
                    table.Rows.Add(row);
                }
            }
        }

        private static int BigEndian(int value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            Array.Reverse(bytes);
            return BitConverter.ToInt32(bytes, 0);
        }
    }
}
