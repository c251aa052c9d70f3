// SQL Server stand-in: the part of the TDS protocol that the SQL client uses here. It answers
// PRELOGIN without encryption or MARS, checks LOGIN7 against the catalog's logins, and answers each
// SQL batch with one result set of NVARCHAR columns, or with an error.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// (stub) None of the shown members differ from the parts of SQL Server noted below.
    /// </summary>
    public class TdsServer
    {
        private const byte SqlBatch = 0x01, TabularResult = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        private const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        private readonly Catalog catalog;
        private readonly TcpListener listener;

        public TdsServer(Catalog catalog, int port)
        {
            this.catalog = catalog;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        /// <summary>
        /// The port it listens on, once started; a free one when it was given 0.
        /// </summary>
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var session = new Session(catalog);
                int packetSize = 4096;
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        var reply = new Tokens();
                        // Only PRELOGIN, LOGIN7, SQL batch and attention messages are handled; any
                        // other type, such as an RPC request, which SQL Server executes, ends the
                        // connection with no reply.
                        if (type == PreLogin)
                            reply.PreLoginResponse(catalog.ProductVersion);
                        else if (type == Login7)
                        {
                            // The packet size the client asks for is taken as it is, with no range
                            // check, and sent back in the change notice; SQL Server keeps it
                            // within 512 to 32767 bytes.
                            packetSize = BitConverter.ToInt32(message, 8);
                            string user = LoginString(message, 40, false), password = LoginString(message, 44, true);
                            if (!catalog.Logins.Any(l => l.Name == user && l.Password == password))
                            {
                                reply.Error(new ServerError(18456, 14, string.Format("Login failed for user '{0}'.", user)));
                                reply.Done(DoneError, 0);
                                WriteMessage(stream, reply.ToArray(), packetSize);
                                return;
                            }
                            reply.LoginAck(catalog.ProductVersion);
                            reply.PacketSizeChange(packetSize);
                            reply.Done(0, 0);
                        }
                        else if (type == SqlBatch)
                        {
                            // The SQL text follows the ALL_HEADERS block, whose first 4 bytes give its length.
                            int headers = BitConverter.ToInt32(message, 0);
                            // The ALL_HEADERS block is skipped unread, where SQL Server checks its
                            // headers, such as the transaction descriptor.
                            Answer(reply, session, Encoding.Unicode.GetString(message, headers, message.Length - headers));
                        }
                        else if (type == Attention)
                            reply.Done(DoneAttention, 0);
                        else
                            return;
                        WriteMessage(stream, reply.ToArray(), packetSize);
                    }
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        private static void Answer(Tokens reply, Session session, string sql)
        {
            try
            {
                var result = session.Execute(sql);
                if (result == null)
                {
                    reply.Done(0, 0);
                    return;
                }
                reply.ColumnMetadata(result.Columns);
                foreach (var row in result.Rows)
                    reply.Row(row);
                reply.Done(DoneCount, result.Rows.Count);
            }
            catch (ServerError e)
            {
                reply.Error(e);
                reply.Done(DoneError, 0);
            }
        }

        /// <summary>
        /// The text at the offset and length (in characters) that LOGIN7 gives at position at.
        /// </summary>
        private static string LoginString(byte[] login, int at, bool password)
        {
            int offset = BitConverter.ToUInt16(login, at), length = BitConverter.ToUInt16(login, at + 2) * 2;
            var bytes = new byte[length];
            Array.Copy(login, offset, bytes, 0, length);
            if (password)
            {
                // The client swaps the two halves of each byte and XORs it with 0xA5.
                for (int i = 0; i < length; i++)
                {
                    int b = bytes[i] ^ 0xA5;
                    bytes[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
                }
            }
            return Encoding.Unicode.GetString(bytes);
        }

        /// <summary>
        /// Reads the packets of one message; null when the client has closed the connection.
        /// </summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            type = 0;
            var message = new MemoryStream();
            var header = new byte[8];
            do
            {
                if (!ReadFully(stream, header, 8))
                    return null;
                type = header[0];
                var body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(stream, body, body.Length))
                    return null;
                message.Write(body, 0, body.Length);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            for (int read = 0, n; read < count; read += n)
            {
                if ((n = stream.Read(buffer, read, count - read)) == 0)
                    return false;
            }
            return true;
        }

        private static void WriteMessage(Stream stream, byte[] message, int packetSize)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(packetSize - 8, message.Length - offset);
                bool last = offset + length == message.Length;
                var packet = new byte[length + 8];
                packet[0] = TabularResult;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(packet.Length >> 8);
                packet[3] = (byte)packet.Length;
                packet[6] = packetId++;
                Array.Copy(message, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            }
            while (offset < message.Length);
        }
    }
}
