// Stand-in for SQL Server Express: a small TDS server on 127.0.0.1 that accepts any SQL login and
// executes each SQL batch and each sp_executesql call on a SQLite database file. No encryption, no
// Windows login, no transactions. Usage: mono SqlServer.exe <database file> [port, 1433 by default]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

class SqlServer
{
    static string database;

    static void Main(string[] args)
    {
        database = args[0];
        var listener = new TcpListener(IPAddress.Loopback, args.Length > 1 ? int.Parse(args[1]) : 1433);
        listener.Start();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (var db = new SqliteConnection("Data Source=" + database + ";FailIfMissing=True"))
        {
            db.Open();
            var stream = client.GetStream();
            byte[] message;
            int type;
            try
            {
                while ((message = Read(stream, out type)) != null)
                {
                    var reply = new MemoryStream();
                    var w = new BinaryWriter(reply);
                    try
                    {
                        Answer(db, type, message, w);
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        // The error alone goes back, with DONE's error bit.
                        reply.SetLength(0);
                        Token(w, 0xAA, b =>
                        {
                            b.Write(50000);
                            b.Write(new byte[] { 1, 16 });
                            b.Write((ushort)e.Message.Length);
                            b.Write(Encoding.Unicode.GetBytes(e.Message));
                            BVarChar(b, "SqlServer");
                            BVarChar(b, "");
                            b.Write(1);
                        });
                        Done(w, 2, 0);
                    }
                    Send(stream, reply.ToArray());
                }
            }
            catch (IOException)
            {
                // The client went away.
            }
        }
    }

    static void Answer(SqliteConnection db, int type, byte[] message, BinaryWriter w)
    {
        // Other message types, such as an attention or a transaction request, get an empty DONE
        // and nothing else, whereas SQL Server acts on them.
        if (type == 0x12)
            // PRELOGIN: VERSION 10.0 and ENCRYPTION 2, not supported.
            w.Write(new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 10, 0, 0, 0, 0, 0, 2 });
        else if (type == 0x10)
        {
            // LOGIN7: the collation, then LOGINACK for TDS 7.4 from a version 10.0 server.
            Token(w, 0xE3, b => b.Write(new byte[] { 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 }));
            Token(w, 0xAD, b =>
            {
                b.Write(new byte[] { 1, 0x74, 0, 0, 4 });
                BVarChar(b, "SqlServer");
                b.Write(new byte[] { 10, 0, 0, 0 });
            });
            Done(w, 0, 0);
        }
        else if (type == 0x01)
        {
            int start = BitConverter.ToInt32(message, 0);
            Execute(db, Encoding.Unicode.GetString(message, start, message.Length - start), new List<SqliteParameter>(), w);
        }
        else if (type == 0x03)
            Rpc(db, message, w);
        else
            Done(w, 0, 0);
    }

    /// <summary>sp_executesql: the statement, its parameters' declarations, then the parameters.</summary>
    static void Rpc(SqliteConnection db, byte[] message, BinaryWriter w)
    {
        var r = new BinaryReader(new MemoryStream(message));
        r.BaseStream.Position = r.ReadInt32();
        // The procedure's name or id is read and skipped, so any RPC runs as sp_executesql, unlike
        // SQL Server, which runs the named procedure.
        int nameLength = r.ReadUInt16();
        r.ReadBytes(nameLength == 0xFFFF ? 2 : 2 * nameLength);
        r.ReadUInt16();
        var values = new List<SqliteParameter>();
        while (r.BaseStream.Position < message.Length)
        {
            string name = Encoding.Unicode.GetString(r.ReadBytes(2 * r.ReadByte()));
            r.ReadByte();
            byte dataType = r.ReadByte();
            object value;
            // Only INTN and NVARCHAR parameters are decoded and any other type throws, whereas SQL
            // Server accepts every TDS type.
            if (dataType == 0x26)
            {
                r.ReadByte();
                int length = r.ReadByte();
                value = length == 0 ? null : length == 8 ? r.ReadInt64() : length == 4 ? r.ReadInt32() : length == 2 ? r.ReadInt16() : (object)r.ReadByte();
            }
            else if (dataType == 0xE7)
            {
                r.ReadBytes(7);
                int length = r.ReadUInt16();
                value = length == 0xFFFF ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
            }
            else
                throw new NotSupportedException("TDS type " + dataType);
            values.Add(new SqliteParameter(name, value ?? DBNull.Value));
        }
        // A statement that names no parameters still needs the declarations slot in values; with
        // exactly two entries, GetRange(2, 0) passes an empty list.
        Execute(db, (string)values[0].Value, values.GetRange(2, Math.Max(0, values.Count - 2)), w);
    }

    /// <summary>Rows as COLMETADATA and ROW tokens (integers as INTN, the rest as NVARCHAR), then DONE with their count.</summary>
    static void Execute(SqliteConnection db, string sql, List<SqliteParameter> parameters, BinaryWriter w)
    {
        using (var command = new SqliteCommand(sql, db))
        {
            parameters.ForEach(p => command.Parameters.Add(p));
            using (var reader = command.ExecuteReader())
            {
                int columns = reader.FieldCount;
                if (columns == 0)
                {
                    Done(w, 0x10, reader.RecordsAffected);
                    return;
                }
                var isInt = new bool[columns];
                w.Write((byte)0x81);
                w.Write((short)columns);
                for (int i = 0; i < columns; i++)
                {
                    var type = reader.GetFieldType(i);
                    // Unlike SQL Server, which sends each column as its own type, this sends long
                    // columns as 4-byte INTN and every other column as NVARCHAR text, including
                    // dates and decimals.
                    isInt[i] = type == typeof(int) || type == typeof(long);
                    w.Write(0);
                    w.Write((short)1);
                    w.Write(isInt[i] ? new byte[] { 0x26, 4 } : new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                    BVarChar(w, reader.GetName(i));
                }
                long rows = 0;
                // Only the first statement's result set is written; no NextResult is read, whereas
                // SQL Server answers a batch with one result per statement.
                for (; reader.Read(); rows++)
                {
                    w.Write((byte)0xD1);
                    for (int i = 0; i < columns; i++)
                    {
                        if (isInt[i])
                        {
                            w.Write((byte)(reader.IsDBNull(i) ? 0 : 4));
                            if (!reader.IsDBNull(i))
                                w.Write(Convert.ToInt32(reader.GetValue(i)));
                        }
                        else if (reader.IsDBNull(i))
                            w.Write((ushort)0xFFFF);
                        else
                        {
                            var text = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i)));
                            w.Write((ushort)text.Length);
                            w.Write(text);
                        }
                    }
                }
                Done(w, 0x10, rows);
            }
        }
    }

    static void Done(BinaryWriter w, short status, long count)
    {
        w.Write((byte)0xFD);
        w.Write(status);
        w.Write((short)0);
        w.Write(count);
    }

    static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
    {
        var data = new MemoryStream();
        body(new BinaryWriter(data));
        w.Write(token);
        w.Write((ushort)data.Length);
        data.WriteTo(w.BaseStream);
    }

    static void BVarChar(BinaryWriter w, string text)
    {
        w.Write((byte)text.Length);
        w.Write(Encoding.Unicode.GetBytes(text));
    }

    /// <summary>A whole message: its packets' data up to the one whose status marks the last; null at the end of the stream.</summary>
    static byte[] Read(Stream stream, out int type)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        do
        {
            if (!Fill(stream, header))
            {
                type = 0;
                return null;
            }
            var data = new byte[(header[2] << 8 | header[3]) - 8];
            if (!Fill(stream, data))
            {
                type = 0;
                return null;
            }
            message.Write(data, 0, data.Length);
        } while ((header[1] & 1) == 0);
        type = header[0];
        return message.ToArray();
    }

    static bool Fill(Stream stream, byte[] buffer)
    {
        for (int n = 0, k; n < buffer.Length; n += k)
            if ((k = stream.Read(buffer, n, buffer.Length - n)) <= 0)
                return false;
        return true;
    }

    /// <summary>Replies in packets of type 4 of at most 4096 bytes.</summary>
    static void Send(Stream stream, byte[] data)
    {
        int offset = 0;
        do
        {
            int n = Math.Min(data.Length - offset, 4088);
            var packet = new byte[n + 8];
            packet[0] = 4;
            packet[1] = (byte)(offset + n == data.Length ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = 1;
            Buffer.BlockCopy(data, offset, packet, 8, n);
            stream.Write(packet, 0, packet.Length);
            offset += n;
        } while (offset < data.Length);
    }
}
