// Stand-in for SQL Server (which can't be had here): a TDS server on loopback that answers
// System.Data.SqlClient and runs the code's T-SQL on SQLite, after rewriting what SQLite lacks
// (TSql.cs). Usage: SqlServer PORT SCRIPT.sql... — the scripts are loaded at start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

static class Program
{
    /// <summary>
    /// Every connection shares this one in-memory SQLite database, so the data lasts only while the
    /// process runs and is gone at exit, unlike a SQL Server database.
    /// </summary>
    static readonly SqliteConnection Db = new SqliteConnection("Data Source=:memory:");

    static void Main(string[] args)
    {
        Db.Open();
        TSql.Register(Db);
        for (int i = 1; i < args.Length; i++)
            foreach (string statement in TSql.Split(File.ReadAllText(args[i])))
                using (SqliteCommand command = new SqliteCommand(TSql.Rewrite(statement), Db))
                    command.ExecuteNonQuery();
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
        try
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                while (true)
                {
                    int type;
                    byte[] message = ReadMessage(stream, out type);
                    if (message == null)
                        return;
                    Tds reply = new Tds();
                    // A login packet gets a success answer without its user name or password being
                    // read, whereas SQL Server checks them and refuses a bad login.
                    if (type == 0x12)
                        reply.PreLogin();
                    else if (type == 0x10)
                        reply.LoginAck();
                    else if (type == 0x01)
                        Run(reply, Encoding.Unicode.GetString(message, HeadersLength(message), message.Length - HeadersLength(message)), null, false);
                    else if (type == 0x03)
                        RunRpc(reply, message);
                    else if (type == 0x06)
                        reply.Done(0xFD, 0x20, 0);
                    else
                        return;
                    reply.Send(stream);
                }
            }
        }
        catch (IOException)
        {
        }
    }

    static byte[] ReadMessage(Stream stream, out int type)
    {
        MemoryStream message = new MemoryStream();
        byte[] header = new byte[8];
        type = 0;
        while (true)
        {
            if (!ReadFully(stream, header, 8))
                return null;
            type = header[0];
            byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadFully(stream, body, body.Length))
                return null;
            message.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0)
                return message.ToArray();
        }
    }

    static bool ReadFully(Stream stream, byte[] buffer, int count)
    {
        int read = 0;
        while (read < count)
        {
            int n = stream.Read(buffer, read, count - read);
            if (n == 0)
                return false;
            read += n;
        }
        return true;
    }

    static int HeadersLength(byte[] message)
    {
        return message.Length >= 4 ? BitConverter.ToInt32(message, 0) : 0;
    }

    // sp_executesql: the statement, the declarations, then the named values.
    static void RunRpc(Tds reply, byte[] message)
    {
        BinaryReader reader = new BinaryReader(new MemoryStream(message));
        reader.ReadBytes(HeadersLength(message));
        // Only a call given by procedure number is run, and whatever the number, it is treated as
        // sp_executesql. A procedure called by name gets error 2812, where SQL Server would run
        // it.
        if (reader.ReadUInt16() != 0xFFFF)
        {
            reply.Error("Only sp_executesql is supported.", 2812);
            reply.Done(0xFE, 0x02, 0);
            return;
        }
        reader.ReadUInt16();
        reader.ReadUInt16();
        List<KeyValuePair<string, object>> values = new List<KeyValuePair<string, object>>();
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
            string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
            reader.ReadByte();
            values.Add(new KeyValuePair<string, object>(name, ReadValue(reader)));
        }
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        for (int i = 2; i < values.Count; i++)
            parameters[values[i].Key] = values[i].Value;
        Run(reply, (string)values[0].Value, parameters, true);
    }

    static object ReadValue(BinaryReader reader)
    {
        byte type = reader.ReadByte();
        switch (type)
        {
            case 0x26:
            case 0x6D:
                reader.ReadByte();
                int length = reader.ReadByte();
                if (length == 0)
                    return DBNull.Value;
                byte[] bytes = reader.ReadBytes(length);
                if (type == 0x6D)
                    return length == 4 ? BitConverter.ToSingle(bytes, 0) : BitConverter.ToDouble(bytes, 0);
                return length == 1 ? bytes[0] : length == 2 ? BitConverter.ToInt16(bytes, 0) : length == 4 ? BitConverter.ToInt32(bytes, 0) : BitConverter.ToInt64(bytes, 0);
            case 0xE7:
            case 0xA7:
                ushort max = reader.ReadUInt16();
                reader.ReadBytes(5);
                Encoding encoding = type == 0xE7 ? Encoding.Unicode : Encoding.Latin1;
                if (max != 0xFFFF)
                {
                    ushort size = reader.ReadUInt16();
                    return size == 0xFFFF ? DBNull.Value : encoding.GetString(reader.ReadBytes(size));
                }
                if (reader.ReadUInt64() == ulong.MaxValue)
                    return DBNull.Value;
                MemoryStream text = new MemoryStream();
                for (uint chunk = reader.ReadUInt32(); chunk != 0; chunk = reader.ReadUInt32())
                    text.Write(reader.ReadBytes((int)chunk));
                return encoding.GetString(text.ToArray());
            default:
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }

    // Runs each statement of a batch. Like SQL Server, a statement that fails on a constraint
    // sends its error and the batch goes on; any other failure ends it with an error, the
    // statements before it stay applied.
    static void Run(Tds reply, string sql, Dictionary<string, object> parameters, bool rpc)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        List<string> statements = TSql.Split(sql);
        lock (Db)
        {
            for (int i = 0; i < statements.Count; i++)
            {
                byte status = (byte)(rpc || i < statements.Count - 1 ? 0x11 : 0x10);
                try
                {
                    using (SqliteCommand command = new SqliteCommand(TSql.Rewrite(statements[i]), Db))
                    {
                        if (parameters != null)
                            foreach (KeyValuePair<string, object> p in parameters)
                                if (statements[i].Contains(p.Key, StringComparison.OrdinalIgnoreCase))
                                    command.Parameters.AddWithValue(p.Key, p.Value);
                        using (SqliteDataReader reader = command.ExecuteReader())
                        {
                            if (reader.FieldCount > 0)
                                reply.Done(done, status, reply.Rows(reader), true);
                            else
                                reply.Done(done, status, Math.Max(reader.RecordsAffected, 0));
                        }
                    }
                }
                catch (SqliteException e) when (e.SqliteErrorCode == 19)
                {
                    // Every error goes out as number 50000, so code that tests SqlException.Number
                    // for SQL Server's own codes, such as those for a duplicate key, sees a
                    // different value.
                    reply.Error(e.Message, 50000);
                    reply.Done(done, (byte)((status & 0x01) | 0x02), 0);
                }
                catch (Exception e)
                {
                    reply.Error(e.Message, 50000);
                    reply.Done(rpc ? (byte)0xFE : (byte)0xFD, 0x02, 0);
                    return;
                }
            }
        }
        if (rpc)
        {
            reply.ReturnStatus();
            reply.Done(0xFE, 0x00, 0);
        }
        else if (statements.Count == 0)
            reply.Done(0xFD, 0x00, 0);
    }
}
