// SQL Server stand-in: builds the TDS tokens of one reply.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    public class Tokens
    {
        private readonly MemoryStream buffer = new MemoryStream();
        private readonly BinaryWriter w;

        public Tokens()
        {
            w = new BinaryWriter(buffer, Encoding.Unicode);
        }

        public byte[] ToArray()
        {
            w.Flush();
            return buffer.ToArray();
        }

        /// <summary>
        /// PRELOGIN reply: the server's version, encryption not supported, no instance, no MARS.
        /// </summary>
        public void PreLoginResponse(string productVersion)
        {
            var options = new byte[] { 0, 1, 2, 4 };
            var values = new[] { Version(productVersion, true), new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Write(options[i]);
                w.Write(new[] { (byte)(offset >> 8), (byte)offset, (byte)0, (byte)values[i].Length });
                offset += values[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (var v in values)
                w.Write(v);
        }

        /// <summary>
        /// LOGINACK for TDS 7.4.
        /// </summary>
        public void LoginAck(string productVersion)
        {
            const string program = "SQL Server stand-in";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
            w.Write((byte)1);
            // The TDS version is always 7.4, whatever the client's LOGIN7 asked for; SQL Server
            // answers with the version it agrees to use.
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(program);
            w.Write(Version(productVersion, false));
        }

        public void PacketSizeChange(int packetSize)
        {
            string size = packetSize.ToString(CultureInfo.InvariantCulture);
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + 2 * (1 + size.Length * 2)));
            w.Write((byte)4);
            BVarChar(size);
            BVarChar(size);
        }

        public void Error(ServerError e)
        {
            // The server name is fixed and the line number is always 1, where SQL Server gives its
            // own name and the line of the failing statement.
            const string server = "localhost";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + e.Message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.Write(e.Number);
            w.Write((byte)1);
            w.Write(e.Severity);
            w.Write((ushort)e.Message.Length);
            w.Write(Encoding.Unicode.GetBytes(e.Message));
            BVarChar(server);
            BVarChar("");
            w.Write(1);
        }

        /// <summary>
        /// COLMETADATA: every column is a nullable NVARCHAR(4000).
        /// </summary>
        public void ColumnMetadata(string[] columns)
        {
            w.Write((byte)0x81);
            w.Write((ushort)columns.Length);
            foreach (var name in columns)
            {
                w.Write(0);
                w.Write((ushort)0x0001);
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                BVarChar(name);
            }
        }

        public void Row(string[] values)
        {
            w.Write((byte)0xD1);
            foreach (var v in values)
            {
                if (v == null)
                {
                    w.Write((ushort)0xFFFF);
                    continue;
                }
                w.Write((ushort)(v.Length * 2));
                w.Write(Encoding.Unicode.GetBytes(v));
            }
        }

        public void Done(ushort status, long rowCount)
        {
            w.Write((byte)0xFD);
            w.Write(status);
            w.Write((ushort)0xC1);
            w.Write(rowCount);
        }

        private void BVarChar(string value)
        {
            w.Write((byte)value.Length);
            w.Write(Encoding.Unicode.GetBytes(value));
        }

        /// <summary>
        /// "10.50.1600.1" as major, minor and build: the build big-endian for PRELOGIN, little-endian
        /// for LOGINACK.
        /// </summary>
        private static byte[] Version(string productVersion, bool preLogin)
        {
            var parts = (productVersion ?? "0").Split('.');
            Func<int, int> part = i => i < parts.Length ? int.Parse(parts[i], CultureInfo.InvariantCulture) : 0;
            int build = part(2);
            return preLogin
                ? new[] { (byte)part(0), (byte)part(1), (byte)(build >> 8), (byte)build, (byte)0, (byte)0 }
                : new[] { (byte)part(0), (byte)part(1), (byte)(build >> 8), (byte)build };
        }
    }
}
