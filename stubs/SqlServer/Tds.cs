// Part of the SQL Server stand-in: the TDS tokens of one answer, sent in packets of 4096 bytes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Microsoft.Data.Sqlite;

class Tds
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly MemoryStream body = new MemoryStream();
    readonly BinaryWriter w;

    public Tds()
    {
        w = new BinaryWriter(body);
    }

    public void Send(Stream stream)
    {
        byte[] data = body.ToArray();
        int offset = 0;
        byte id = 1;
        do
        {
            int n = Math.Min(4096 - 8, data.Length - offset);
            byte[] packet = new byte[n + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(offset + n >= data.Length ? 1 : 0);
            packet[2] = (byte)((n + 8) >> 8);
            packet[3] = (byte)(n + 8);
            packet[6] = id++;
            Array.Copy(data, offset, packet, 8, n);
            stream.Write(packet, 0, packet.Length);
            offset += n;
        } while (offset < data.Length);
    }

    // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS (off).
    public void PreLogin()
    {
        // Encryption is declared unsupported, so the connection is never encrypted and a client
        // set to require encryption can't connect, where SQL Server can encrypt it.
        byte[][] options = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length });
            offset += options[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (byte[] option in options)
            w.Write(option);
    }

    public void LoginAck()
    {
        // The same database name is reported whatever database the login asks for, where SQL
        // Server reports the one it switched to.
        EnvChange(1, BVarChar("monitor"), BVarChar("master"));
        EnvChange(7, Concat(new byte[] { 5 }, Collation), new byte[] { 0 });
        byte[] name = BVarChar("SQL Server stand-in");
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + name.Length + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0, 0, 4 });
        w.Write(name);
        w.Write(new byte[] { 15, 0, 0, 0 });
        EnvChange(4, BVarChar("4096"), BVarChar("4096"));
        Done(0xFD, 0, 0);
    }

    void EnvChange(byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + newValue.Length + oldValue.Length));
        w.Write(type);
        w.Write(newValue);
        w.Write(oldValue);
    }

    // the command is SELECT (0xC1) after a result set, else UPDATE (0xC5): SqlClient counts rows
    // affected only for the latter.
    public void Done(byte token, byte status, long count, bool select = false)
    {
        w.Write(token);
        w.Write((ushort)status);
        w.Write((ushort)(select ? 0xC1 : 0xC5));
        w.Write(count);
    }

    public void ReturnStatus()
    {
        w.Write((byte)0x79);
        w.Write(0);
    }

    public void Error(string message, int number)
    {
        byte[] text = Encoding.Unicode.GetBytes(message);
        byte[] server = BVarChar("stand-in");
        byte[] procedure = BVarChar("");
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + text.Length + server.Length + procedure.Length + 4));
        w.Write(number);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)message.Length);
        w.Write(text);
        w.Write(server);
        w.Write(procedure);
        w.Write(1);
    }

    // A result set: column types from the values, or from the declared type where none has one.
    public long Rows(SqliteDataReader reader)
    {
        int n = reader.FieldCount;
        List<object[]> rows = new List<object[]>();
        while (reader.Read())
        {
            object[] row = new object[n];
            reader.GetValues(row);
            rows.Add(row);
        }
        w.Write((byte)0x81);
        w.Write((ushort)n);
        char[] kinds = new char[n];
        for (int c = 0; c < n; c++)
        {
            string declared;
            try { declared = reader.GetDataTypeName(c).ToLowerInvariant(); }
            catch (InvalidOperationException) { declared = ""; }
            // Column types come from the values returned rather than from the table definition. A
            // bigint column whose values all fit in 32 bits therefore comes back as int, and an
            // empty one falls back to the declared type, where SQL Server always keeps the
            // declared type.
            kinds[c] = Kind(declared, rows, c);
            w.Write(0);
            w.Write((ushort)1);
            if (kinds[c] == 's')
            {
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Collation);
            }
            else
                w.Write(kinds[c] == 'i' ? new byte[] { 0x26, 4 } : kinds[c] == 'l' ? new byte[] { 0x26, 8 } : kinds[c] == 'f' ? new byte[] { 0x6D, 8 } : new byte[] { 0x6F, 8 });
            w.Write(BVarChar(reader.GetName(c)));
        }
        foreach (object[] row in rows)
        {
            w.Write((byte)0xD1);
            for (int c = 0; c < n; c++)
                Value(kinds[c], row[c]);
        }
        return rows.Count;
    }

    static char Kind(string declared, List<object[]> rows, int c)
    {
        bool any = false, longs = true, ints = true, numbers = true, dates = true;
        foreach (object[] row in rows)
        {
            object v = row[c];
            if (v is DBNull)
                continue;
            any = true;
            longs &= v is long;
            ints &= v is long && (long)v >= int.MinValue && (long)v <= int.MaxValue;
            numbers &= v is long || v is double;
            dates &= v is string && ToDate((string)v) != null;
        }
        if (declared.Contains("date") && dates)
            return 'd';
        if (!any)
            return declared.Contains("int") ? 'i' : declared.Contains("float") || declared.Contains("real") ? 'f' : 's';
        return ints ? 'i' : longs ? 'l' : numbers ? 'f' : 's';
    }

    public static DateTime? ToDate(string text)
    {
        DateTime date;
        if (DateTime.TryParseExact(text, new[] { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            return date;
        return null;
    }

    void Value(char kind, object v)
    {
        if (v is DBNull)
        {
            if (kind == 's')
                w.Write((ushort)0xFFFF);
            else
                w.Write((byte)0);
            return;
        }
        switch (kind)
        {
            case 'i': w.Write((byte)4); w.Write((int)(long)v); break;
            case 'l': w.Write((byte)8); w.Write((long)v); break;
            case 'f': w.Write((byte)8); w.Write(Convert.ToDouble(v)); break;
            case 'd':
                DateTime date = ToDate((string)v).Value;
                w.Write((byte)8);
                w.Write((int)(date.Date - new DateTime(1900, 1, 1)).TotalDays);
                w.Write((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                break;
            default:
                string text = Convert.ToString(v, CultureInfo.InvariantCulture);
                // Text longer than 4000 characters is cut off, where SQL Server returns the whole
                // value.
                if (text.Length > 4000)
                    text = text.Substring(0, 4000);
                w.Write((ushort)(text.Length * 2));
                w.Write(Encoding.Unicode.GetBytes(text));
                break;
        }
    }

    static byte[] BVarChar(string text)
    {
        return Concat(new[] { (byte)text.Length }, Encoding.Unicode.GetBytes(text));
    }

    static byte[] Concat(byte[] a, byte[] b)
    {
        byte[] all = new byte[a.Length + b.Length];
        a.CopyTo(all, 0);
        b.CopyTo(all, a.Length);
        return all;
    }
}
