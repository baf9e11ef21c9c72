// STAND-IN for SQL Server, which cannot be had on these machines. It is not SQL Server: it listens
// on 127.0.0.1 and speaks only the part of TDS 7.4 (MS-TDS) that System.Data.SqlClient uses for the
// program's calls: PRELOGIN (no encryption), LOGIN7, SQL batches and RPC sp_executesql with
// NVARCHAR (also PLP), INT and BIT parameters. Each statement, its parameters bound by name, runs in
// SQLite; results go back as COLMETADATA, ROW and DONE.
// Usage: SqlServer PORT DATABASE-FILE SCHEMA-FILE (the schema is run into a new database file).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

/// <summary>
/// Creates the SQLite database from the schema file only when the database file does not exist yet,
/// then gives each accepted client its own background thread and its own SQLite connection. Each
/// client message is rebuilt from its packets and answered according to its type. The whole reply
/// is then sent back split into packets of at most 4096 bytes.
/// </summary>
static class Program
{
    const byte Tabular = 0x04, SqlBatch = 0x01, Rpc = 0x03, Login7 = 0x10, PreLogin = 0x12;
    const byte IntN = 0x26, BitN = 0x68, NVarChar = 0xE7;
    const ushort DoneError = 0x02, DoneCount = 0x10;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static string connectionString;

    static void Main(string[] args)
    {
        connectionString = new SqliteConnectionStringBuilder { DataSource = args[1] }.ToString();
        if (!File.Exists(args[1]))
        {
            using (SqliteConnection db = new SqliteConnection(connectionString))
            {
                db.Open();
                SqliteCommand schema = db.CreateCommand();
                schema.CommandText = File.ReadAllText(args[2]);
                schema.ExecuteNonQuery();
            }
        }
        TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    static void Serve(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        using (SqliteConnection db = new SqliteConnection(connectionString))
        {
            db.Open();
            try
            {
                byte type;
                byte[] message;
                while (ReadMessage(stream, out type, out message))
                {
                    MemoryStream reply = new MemoryStream();
                    if (type == PreLogin)
                    {
                        WritePreLogin(reply);
                    }
                    else if (type == Login7)
                    {
                        // Any LOGIN7 gets a login acknowledgement without its login name, password
                        // or database being read, whereas SQL Server checks them and can refuse
                        // the login.
                        WriteLoginAck(reply);
                    }
                    else if (type == SqlBatch)
                    {
                        string sql = Encoding.Unicode.GetString(message, AllHeadersLength(message), message.Length - AllHeadersLength(message));
                        // Batch text is run by SQLite, so only statements that SQLite's dialect
                        // accepts succeed, not T-SQL in general.
                        Execute(db, sql, new Dictionary<string, object>(), reply, false);
                    }
                    else if (type == Rpc)
                    {
                        ExecuteRpc(db, message, reply);
                    }
                    // A message of any other type, such as an attention, gets an empty reply
                    // packet here, not the DONE with the attention bit that SQL Server sends.
                    SendMessage(stream, reply.ToArray());
                }
            }
            catch (IOException)
            {
                // the client went away
            }
        }
    }

    static bool ReadMessage(Stream stream, out byte type, out byte[] message)
    {
        MemoryStream body = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        while (true)
        {
            if (!ReadExactly(stream, header))
            {
                message = null;
                return false;
            }
            type = header[0];
            byte[] payload = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadExactly(stream, payload))
            {
                message = null;
                return false;
            }
            body.Write(payload, 0, payload.Length);
            if ((header[1] & 0x01) != 0)
            {
                message = body.ToArray();
                return true;
            }
        }
    }

    static bool ReadExactly(Stream stream, byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
        {
            n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0)
            {
                return false;
            }
        }
        return true;
    }

    static void SendMessage(Stream stream, byte[] message)
    {
        const int payloadSize = 4096 - 8;
        byte packet = 1;
        int offset = 0;
        do
        {
            int length = Math.Min(payloadSize, message.Length - offset);
            bool last = offset + length == message.Length;
            byte[] header = { Tabular, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packet++, 0 };
            stream.Write(header, 0, 8);
            stream.Write(message, offset, length);
            offset += length;
        } while (offset < message.Length);
    }

    static void WritePreLogin(MemoryStream reply)
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, then the terminator.
        byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            reply.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length }, 0, 5);
            offset += options[i].Length;
        }
        reply.WriteByte(0xFF);
        foreach (byte[] option in options)
        {
            reply.Write(option, 0, option.Length);
        }
    }

    static void WriteLoginAck(MemoryStream reply)
    {
        MemoryStream change = new MemoryStream();
        change.WriteByte(7); // SQL collation
        change.WriteByte((byte)Collation.Length);
        change.Write(Collation, 0, Collation.Length);
        change.WriteByte(0);
        Token(reply, 0xE3, change.ToArray());

        MemoryStream ack = new MemoryStream();
        ack.WriteByte(1); // SQL_TSQL
        ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }, 0, 4);
        BVarChar(ack, "SQL Server stand-in");
        ack.Write(new byte[] { 15, 0, 0x07, 0xD0 }, 0, 4);
        Token(reply, 0xAD, ack.ToArray());
        Done(reply, 0xFD, 0, 0);
    }

    static void ExecuteRpc(SqliteConnection db, byte[] message, MemoryStream reply)
    {
        int at = AllHeadersLength(message);
        int nameLength = BitConverter.ToUInt16(message, at);
        at += 2;
        if (nameLength == 0xFFFF)
        {
            at += 2; // the procedure's id: sp_executesql (10) is the one SqlClient sends here
        }
        else
        {
            at += nameLength * 2;
        }
        at += 2; // option flags
        List<object> values = new List<object>();
        List<string> names = new List<string>();
        while (at < message.Length)
        {
            int length = message[at++];
            names.Add(Encoding.Unicode.GetString(message, at, length * 2));
            at += length * 2 + 1; // name, status flags
            values.Add(ReadValue(message, ref at));
        }
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        // No procedure is looked up: whatever id or name is sent, the first parameter is run as
        // the statement and the second, the declaration list, is skipped. Parameter types
        // therefore come from the values, not from those declarations as in SQL Server.
        for (int i = 2; i < values.Count; i++)
        {
            parameters[names[i]] = values[i];
        }
        Execute(db, (string)values[0], parameters, reply, true);
    }

    static object ReadValue(byte[] message, ref int at)
    {
        byte type = message[at++];
        if (type == IntN || type == BitN)
        {
            at++; // the type's length
            int length = message[at++];
            long value = 0;
            for (int i = length - 1; i >= 0; i--)
            {
                value = value << 8 | message[at + i];
            }
            at += length;
            if (length == 0)
            {
                return DBNull.Value;
            }
            return type == BitN ? (object)(value != 0) : length == 8 ? value : (object)(int)value;
        }
        if (type != NVarChar)
        {
            throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
        bool plp = BitConverter.ToUInt16(message, at) == 0xFFFF;
        at += 2 + Collation.Length;
        if (!plp)
        {
            int length = BitConverter.ToUInt16(message, at);
            at += 2;
            if (length == 0xFFFF)
            {
                return DBNull.Value;
            }
            at += length;
            return Encoding.Unicode.GetString(message, at - length, length);
        }
        bool isNull = BitConverter.ToUInt64(message, at) == ulong.MaxValue;
        at += 8;
        if (isNull)
        {
            return DBNull.Value;
        }
        MemoryStream text = new MemoryStream();
        for (int chunk; (chunk = BitConverter.ToInt32(message, at)) != 0; at += chunk)
        {
            at += 4;
            text.Write(message, at, chunk);
        }
        at += 4;
        return Encoding.Unicode.GetString(text.ToArray());
    }

    static void Execute(SqliteConnection db, string sql, Dictionary<string, object> parameters, MemoryStream reply, bool inProc)
    {
        try
        {
            SqliteCommand command = db.CreateCommand();
            command.CommandText = sql;
            foreach (KeyValuePair<string, object> parameter in parameters)
            {
                command.Parameters.AddWithValue(parameter.Key, parameter.Value);
            }
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                if (reader.FieldCount > 0)
                {
                    WriteRows(reader, rows, reply);
                    Done(reply, (byte)(inProc ? 0xFF : 0xFD), DoneCount, rows.Count);
                }
                else
                {
                    Done(reply, (byte)(inProc ? 0xFF : 0xFD), DoneCount, reader.RecordsAffected);
                }
            }
            if (inProc)
            {
                Done(reply, 0xFE, 0, 0);
            }
        }
        catch (SqliteException error)
        {
            MemoryStream info = new MemoryStream();
            // Errors carry the number 50000 plus the SQLite error code, always with class 16, not
            // the number and severity SQL Server would report for the same fault.
            info.Write(BitConverter.GetBytes(50000 + error.SqliteErrorCode), 0, 4);
            info.WriteByte(1); // state
            info.WriteByte(16); // class: an error the user can correct
            info.Write(BitConverter.GetBytes((ushort)error.Message.Length), 0, 2);
            info.Write(Encoding.Unicode.GetBytes(error.Message), 0, error.Message.Length * 2);
            BVarChar(info, "stand-in");
            BVarChar(info, "");
            info.Write(BitConverter.GetBytes(1), 0, 4);
            Token(reply, 0xAA, info.ToArray());
            Done(reply, (byte)(inProc ? 0xFE : 0xFD), DoneError, 0);
        }
    }

    // Integer columns go back as INTN (4 bytes, or 8 if a value needs it), all others as NVARCHAR.
    static void WriteRows(SqliteDataReader reader, List<object[]> rows, MemoryStream reply)
    {
        int columns = reader.FieldCount;
        int[] intLength = new int[columns];
        for (int i = 0; i < columns; i++)
        {
            intLength[i] = 4;
            foreach (object[] row in rows)
            {
                if (row[i] is long number && (number < int.MinValue || number > int.MaxValue))
                {
                    intLength[i] = 8;
                }
                else if (!(row[i] is long) && row[i] != DBNull.Value)
                {
                    intLength[i] = 0;
                }
            }
        }
        reply.WriteByte(0x81);
        reply.Write(BitConverter.GetBytes((ushort)columns), 0, 2);
        for (int i = 0; i < columns; i++)
        {
            reply.Write(new byte[] { 0, 0, 0, 0, 0x01, 0 }, 0, 6); // user type, flags: nullable
            if (intLength[i] > 0)
            {
                reply.Write(new byte[] { IntN, (byte)intLength[i] }, 0, 2);
            }
            else
            {
                reply.Write(new byte[] { NVarChar, 0x40, 0x1F }, 0, 3); // 8000 bytes
                reply.Write(Collation, 0, Collation.Length);
            }
            BVarChar(reply, reader.GetName(i));
        }
        foreach (object[] row in rows)
        {
            reply.WriteByte(0xD1);
            for (int i = 0; i < columns; i++)
            {
                if (intLength[i] > 0)
                {
                    reply.WriteByte((byte)(row[i] == DBNull.Value ? 0 : intLength[i]));
                    if (row[i] != DBNull.Value)
                    {
                        reply.Write(BitConverter.GetBytes((long)row[i]), 0, intLength[i]);
                    }
                }
                else if (row[i] == DBNull.Value)
                {
                    reply.Write(new byte[] { 0xFF, 0xFF }, 0, 2);
                }
                else
                {
                    byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(row[i]));
                    reply.Write(BitConverter.GetBytes((ushort)text.Length), 0, 2);
                    reply.Write(text, 0, text.Length);
                }
            }
        }
    }

    static int AllHeadersLength(byte[] message)
    {
        return BitConverter.ToInt32(message, 0);
    }

    static void Token(MemoryStream reply, byte token, byte[] data)
    {
        reply.WriteByte(token);
        reply.Write(BitConverter.GetBytes((ushort)data.Length), 0, 2);
        reply.Write(data, 0, data.Length);
    }

    static void BVarChar(MemoryStream stream, string text)
    {
        stream.WriteByte((byte)text.Length);
        stream.Write(Encoding.Unicode.GetBytes(text), 0, text.Length * 2);
    }

    static void Done(MemoryStream reply, byte token, ushort status, long rowCount)
    {
        reply.WriteByte(token);
        reply.Write(BitConverter.GetBytes(status), 0, 2);
        reply.Write(new byte[2], 0, 2); // current command
        reply.Write(BitConverter.GetBytes(rowCount), 0, 8);
    }
}
