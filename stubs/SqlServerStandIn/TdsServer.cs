// Part of the plain stand-in for SQL Server (see Program.cs): TDS 7.4 on 127.0.0.1, written from
// the MS-TDS protocol documentation. No TLS (PRELOGIN answers ENCRYPT_NOT_SUP); SQL batches and
// sp_executesql RPCs go to the Catalog, and its outcome goes back as tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        const int PacketSize = 4096;
        // SQL_Latin1_General_CP1_CI_AS
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly TcpListener listener;
        readonly Catalog catalog = new Catalog();

        public TdsServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        var reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                        // Only these message types are served; any other, such as a transaction
                        // manager request, ends the connection, while SQL Server answers them.
                        if (type == 0x12) PreLogin(reply);
                        else if (type == 0x10) Login(message, reply);
                        else if (type == 0x01) Batch(message, reply);
                        else if (type == 0x03) Rpc(message, reply);
                        else if (type == 0x06) Done(reply, 0x20, 0);
                        else return;
                        WriteMessage(stream, ((MemoryStream)reply.BaseStream).ToArray());
                    }
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        /// <summary>Reads packets up to the end-of-message status bit; null when the client has gone.</summary>
        static byte[] ReadMessage(Stream stream, out byte type)
        {
            type = 0;
            var message = new MemoryStream();
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadFully(stream, header)) return null;
                type = header[0];
                byte[] payload = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(stream, payload)) return null;
                message.Write(payload, 0, payload.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        static bool ReadFully(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
            return true;
        }

        /// <summary>Sends a tabular result, cut into packets of at most PacketSize bytes.</summary>
        static void WriteMessage(Stream stream, byte[] data)
        {
            byte id = 1;
            int offset = 0;
            do
            {
                int size = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + size == data.Length;
                byte[] packet = new byte[size + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((size + 8) >> 8);
                packet[3] = (byte)(size + 8);
                packet[6] = id++;
                Array.Copy(data, offset, packet, 8, size);
                stream.Write(packet, 0, packet.Length);
                offset += size;
            } while (offset < data.Length);
        }

        static void PreLogin(BinaryWriter reply)
        {
            // VERSION, ENCRYPTION (ENCRYPT_NOT_SUP), INSTOPT, MARS; offsets and lengths are big-endian.
            byte[][] options = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                reply.Write(tokens[i]);
                reply.Write(new[] { (byte)(offset >> 8), (byte)offset, (byte)0, (byte)options[i].Length });
                offset += options[i].Length;
            }
            reply.Write((byte)0xFF);
            foreach (byte[] option in options) reply.Write(option);
        }

        /// <summary>
        /// Any login is accepted: user name and password are not read, and an unknown database name
        /// does not fail the login as it would on SQL Server. Every connection shares the one
        /// catalog, whatever database it names.
        /// </summary>
        static void Login(byte[] login, BinaryWriter reply)
        {
            // LOGIN7 keeps the database name's offset and length at 68 and 70.
            int databaseOffset = BitConverter.ToUInt16(login, 68), databaseLength = BitConverter.ToUInt16(login, 70);
            string database = databaseLength > 0 ? Encoding.Unicode.GetString(login, databaseOffset, databaseLength * 2) : "master";

            var ack = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            ack.Write((byte)1);
            ack.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            WriteBVarChar(ack, "SqlServerStandIn");
            ack.Write(new byte[] { 11, 0, 0, 0 });
            WriteToken(reply, 0xAD, ack);

            EnvChange(reply, 1, w => { WriteBVarChar(w, database); WriteBVarChar(w, "master"); });
            EnvChange(reply, 7, w => { w.Write((byte)Collation.Length); w.Write(Collation); w.Write((byte)0); });
            EnvChange(reply, 4, w => { WriteBVarChar(w, PacketSize.ToString()); WriteBVarChar(w, PacketSize.ToString()); });
            Done(reply, 0x00, 0);
        }

        static void EnvChange(BinaryWriter reply, byte type, Action<BinaryWriter> values)
        {
            var body = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            body.Write(type);
            values(body);
            WriteToken(reply, 0xE3, body);
        }

        void Batch(byte[] message, BinaryWriter reply)
        {
            int headers = BitConverter.ToInt32(message, 0);
            string sql = Encoding.Unicode.GetString(message, headers, message.Length - headers);
            // The whole batch goes to Catalog.Execute as one statement, whereas SQL Server runs
            // each statement of a batch in turn.
            Run(sql, null, reply);
        }

        /// <summary>sp_executesql: the statement, the parameter list, then the values by name.</summary>
        void Rpc(byte[] message, BinaryWriter reply)
        {
            var reader = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
            reader.BaseStream.Position = reader.ReadInt32();
            ushort nameLength = reader.ReadUInt16();
            ushort procId = nameLength == 0xFFFF ? reader.ReadUInt16() : (ushort)0;
            if (nameLength != 0xFFFF) reader.ReadBytes(nameLength * 2);
            reader.ReadUInt16();
            var values = new List<KeyValuePair<string, string>>();
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
                reader.ReadByte();
                values.Add(new KeyValuePair<string, string>(name, ReadValue(reader)));
            }
            // Only sp_executesql called by its procedure id is run. A procedure called by name,
            // even one created in the catalog, gets error 2812, where SQL Server would run it.
            if (procId != 10 || values.Count == 0)
            {
                Error(reply, 2812, "Could not find stored procedure 'sp_executesql'.");
                return;
            }
            var parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 2; i < values.Count; i++) parameters[values[i].Key] = values[i].Value;
            Run(values[0].Value, parameters, reply);
        }

        /// <summary>Reads one NVARCHAR or NCHAR value (PLP when the maximum length is 0xFFFF).</summary>
        static string ReadValue(BinaryReader reader)
        {
            byte type = reader.ReadByte();
            // Only NVARCHAR and NCHAR parameter values are read; SQL Server accepts parameters of
            // every type.
            if (type != 0xE7 && type != 0xEF) throw new InvalidDataException("type 0x" + type.ToString("X2") + " is not read");
            ushort maxLength = reader.ReadUInt16();
            reader.ReadBytes(5);
            if (maxLength != 0xFFFF)
            {
                ushort length = reader.ReadUInt16();
                return length == 0xFFFF ? null : Encoding.Unicode.GetString(reader.ReadBytes(length));
            }
            if (reader.ReadUInt64() == ulong.MaxValue) return null;
            var text = new MemoryStream();
            for (uint chunk; (chunk = reader.ReadUInt32()) != 0; )
                text.Write(reader.ReadBytes((int)chunk), 0, (int)chunk);
            return Encoding.Unicode.GetString(text.ToArray());
        }

        void Run(string sql, IDictionary<string, string> parameters, BinaryWriter reply)
        {
            Outcome outcome = catalog.Execute(sql, parameters);
            string start = Regex.Replace(sql.Trim(), @"\s+", " ");
            Console.WriteLine((outcome.ErrorText != null ? "error " + outcome.ErrorNumber : "ok") + ": " + (start.Length > 100 ? start.Substring(0, 100) + "..." : start));
            if (outcome.ErrorText != null)
            {
                Error(reply, outcome.ErrorNumber, outcome.ErrorText);
                return;
            }
            if (outcome.Columns != null)
            {
                reply.Write((byte)0x81);
                reply.Write((ushort)outcome.Columns.Length);
                foreach (string column in outcome.Columns)
                {
                    // Every column is described as a nullable NVARCHAR(4000) with this collation,
                    // unlike SQL Server, which gives each column's own type.
                    reply.Write(0);                 // user type
                    reply.Write((ushort)0x0001);    // nullable
                    reply.Write((byte)0xE7);
                    reply.Write((ushort)8000);
                    reply.Write(Collation);
                    WriteBVarChar(reply, column);
                }
                foreach (string[] row in outcome.Rows)
                {
                    reply.Write((byte)0xD1);
                    foreach (string value in row)
                    {
                        if (value == null) { reply.Write((ushort)0xFFFF); continue; }
                        byte[] bytes = Encoding.Unicode.GetBytes(value);
                        reply.Write((ushort)bytes.Length);
                        reply.Write(bytes);
                    }
                }
            }
            Done(reply, (ushort)(outcome.RowCount.HasValue ? 0x10 : 0x00), outcome.RowCount ?? 0);
        }

        static void Error(BinaryWriter reply, int number, string text)
        {
            var body = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            body.Write(number);
            body.Write((byte)1);        // state
            body.Write((byte)16);       // class
            body.Write((ushort)text.Length);
            body.Write(Encoding.Unicode.GetBytes(text));
            WriteBVarChar(body, "SqlServerStandIn");
            WriteBVarChar(body, "");
            body.Write(1);              // line number
            WriteToken(reply, 0xAA, body);
            Done(reply, 0x02, 0);
        }

        static void Done(BinaryWriter reply, ushort status, long count)
        {
            reply.Write((byte)0xFD);
            reply.Write(status);
            reply.Write((ushort)0);
            reply.Write(count);
        }

        static void WriteToken(BinaryWriter reply, byte token, BinaryWriter body)
        {
            byte[] bytes = ((MemoryStream)body.BaseStream).ToArray();
            reply.Write(token);
            reply.Write((ushort)bytes.Length);
            reply.Write(bytes);
        }

        static void WriteBVarChar(BinaryWriter writer, string text)
        {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}
