// Stand-in for the SINTIA database, a SQL Server that can't be had here. It speaks just enough of
// the TDS protocol for System.Data.SqlClient to log in and run the two stored procedures that
// FrmInterno calls; their counters and records are kept in PostgreSQL (tables sintia_*), so no
// number is handed out twice, across restarts too. Any other request gets an error answer.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Npgsql;

namespace Sintia
{
    static class Program
    {
        static readonly Encoding Latin = Encoding.GetEncoding(1252);

        static void Main()
        {
            execute("CREATE TABLE IF NOT EXISTS sintia_contador (tiponro int PRIMARY KEY, ultimonumero int NOT NULL);"
                + "CREATE TABLE IF NOT EXISTS sintia_caratula (interno varchar(20) PRIMARY KEY, cuitdespaduana varchar(13), "
                + "cuitcliente varchar(13), identificador_externo varchar(50), creado timestamp NOT NULL DEFAULT now())");
            TcpListener listener = new TcpListener(IPAddress.Parse(ConfigurationManager.AppSettings["Address"]),
                int.Parse(ConfigurationManager.AppSettings["Port"]));
            listener.Start();
            Console.WriteLine("SINTIA stand-in listening on " + listener.LocalEndpoint);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => serve(client)) { IsBackground = true }.Start();
            }
        }

        static object execute(string sql, params object[] values)
        {
            using (NpgsqlConnection cnn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["SINTIA"].ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, cnn))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                cnn.Open();
                return cmd.ExecuteScalar();
            }
        }

        static void serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = readMessage(stream, out type)) != null)
                    {
                        // The pre-login answer is the same fixed bytes for every client, and a
                        // login message is acknowledged without being read, so any user name and
                        // password get in, where SQL Server checks the login and builds its
                        // pre-login answer from the request; any other message type, an SQL batch
                        // included, gets an error here, where SQL Server would run it.
                        if (type == 0x12) send(stream, new byte[] { 0x01, 0x00, 0x06, 0x00, 0x01, 0xFF, 0x02 });
                        else if (type == 0x10) send(stream, loginAck());
                        else if (type == 0x03) send(stream, rpc(message));
                        else send(stream, error("Pedido no soportado por el stand-in de SINTIA."));
                    }
                }
                catch (IOException) { }
            }
        }

        /// <summary>Reads packets up to the one that ends the message (status bit 0x01).</summary>
        static byte[] readMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!readFully(stream, header)) return null;
                type = header[0];
                byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!readFully(stream, body)) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return message.ToArray();
            }
        }

        static bool readFully(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
            }
            return true;
        }

        /// <summary>Sends a reply message, in packets of at most 4096 bytes.</summary>
        static void send(Stream stream, byte[] data)
        {
            byte id = 1;
            for (int offset = 0; offset < data.Length || offset == 0; offset += 4088)
            {
                int size = Math.Min(4088, data.Length - offset);
                bool last = offset + size >= data.Length;
                byte[] packet = new byte[size + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((size + 8) >> 8);
                packet[3] = (byte)(size + 8);
                packet[6] = id++;
                Buffer.BlockCopy(data, offset, packet, 8, size);
                stream.Write(packet, 0, packet.Length);
                if (last) break;
            }
        }

        static byte[] loginAck()
        {
            BinaryWriter w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            w.Write(new byte[] { 0xE3, 0x08, 0x00, 0x07, 0x05, 0x09, 0x04, 0xD0, 0x00, 0x34, 0x00 });
            byte[] name = Encoding.Unicode.GetBytes("SINTIA");
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + name.Length + 4));
            w.Write(new byte[] { 0x01, 0x74, 0x00, 0x00, 0x04, (byte)(name.Length / 2) });
            w.Write(name);
            w.Write(new byte[] { 0x0F, 0x00, 0x00, 0x00 });
            done(w, 0xFD, 0x0000);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        static void done(BinaryWriter w, byte token, ushort status)
        {
            w.Write(token);
            w.Write(status);
            w.Write((ushort)0);
            w.Write(0L);
        }

        static byte[] error(string text)
        {
            BinaryWriter w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            byte[] message = Encoding.Unicode.GetBytes(text);
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length + 1 + 1 + 4));
            w.Write(50000);
            w.Write((byte)1);
            w.Write((byte)16);
            w.Write((ushort)(message.Length / 2));
            w.Write(message);
            w.Write((byte)0);
            w.Write((byte)0);
            w.Write(0);
            done(w, 0xFE, 0x0002);
            return ((MemoryStream)w.BaseStream).ToArray();
        }

        class Parameter
        {
            public string Name;
            public bool Output;
            public object Value;
        }

        /// <summary>Runs one stored procedure call and answers its output parameters.</summary>
        static byte[] rpc(byte[] message)
        {
            BinaryReader r = new BinaryReader(new MemoryStream(message));
            r.BaseStream.Position = r.ReadInt32();
            string procedure = Encoding.Unicode.GetString(r.ReadBytes(r.ReadUInt16() * 2));
            r.ReadUInt16();
            List<Parameter> parameters = new List<Parameter>();
            Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            while (r.BaseStream.Position < r.BaseStream.Length)
            {
                Parameter p = new Parameter { Name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2)) };
                p.Output = (r.ReadByte() & 0x01) != 0;
                byte type = r.ReadByte();
                if (type == 0x26)
                {
                    r.ReadByte();
                    int length = r.ReadByte();
                    p.Value = length == 0 ? null : (object)r.ReadInt32();
                }
                else if (type == 0xA7)
                {
                    r.ReadBytes(2 + 5);
                    ushort length = r.ReadUInt16();
                    p.Value = length == 0xFFFF ? null : Latin.GetString(r.ReadBytes(length));
                }
                else
                {
                    // A parameter of any type other than the two codes read above ends the call
                    // with an error, where SQL Server accepts every parameter type.
                    return error("Tipo de parametro no soportado: 0x" + type.ToString("X2"));
                }
                parameters.Add(p);
                values[p.Name] = p.Value;
            }

            Dictionary<string, int> outputs = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            try
            {
                if (procedure.Equals("generarContadorInterno", StringComparison.OrdinalIgnoreCase))
                {
                    outputs["@ultimonumero"] = Convert.ToInt32(execute("INSERT INTO sintia_contador (tiponro, ultimonumero) VALUES (@p0, 1) "
                        + "ON CONFLICT (tiponro) DO UPDATE SET ultimonumero = sintia_contador.ultimonumero + 1 RETURNING ultimonumero",
                        values["@tiponro"]));
                }
                else if (procedure.Equals("sp_caratulaInsert", StringComparison.OrdinalIgnoreCase))
                {
                    object inserted = execute("INSERT INTO sintia_caratula (interno, cuitdespaduana, cuitcliente, identificador_externo) "
                        + "VALUES (@p0, @p1, @p2, @p3) ON CONFLICT DO NOTHING RETURNING 1",
                        values["@Interno"], values["@cuitdespaduana"], values["@CuitCliente"], values["@identificador_externo"]);
                    outputs["@salida"] = inserted == null ? 0 : 1;
                }
                else
                {
                    // Only the two procedure names above are known to this stub; SQL Server would
                    // look the name up among the database's own procedures.
                    return error("No existe el procedimiento " + procedure + ".");
                }
            }
            catch (Exception ex)
            {
                return error(ex.Message);
            }

            BinaryWriter w = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
            for (int i = 0; i < parameters.Count; i++)
            {
                Parameter p = parameters[i];
                if (!p.Output || !outputs.ContainsKey(p.Name)) continue;
                // Output parameters are answered only when the procedure set them and always as
                // int, whatever type the client declared, where SQL Server returns every output
                // parameter in its declared type.
                w.Write((byte)0xAC);
                w.Write((ushort)i);
                w.Write((byte)p.Name.Length);
                w.Write(Encoding.Unicode.GetBytes(p.Name));
                w.Write((byte)0x01);
                w.Write(0);
                w.Write((ushort)0);
                w.Write(new byte[] { 0x26, 0x04, 0x04 });
                w.Write(outputs[p.Name]);
            }
            done(w, 0xFE, 0x0000);
            return ((MemoryStream)w.BaseStream).ToArray();
        }
    }
}
