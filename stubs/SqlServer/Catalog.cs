// SQL Server stand-in: the data it serves, read with XmlSerializer from a catalog file that a user
// edits (see catalog.xml beside this file).
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SqlServerStandIn
{
    public class Catalog
    {
        [XmlAttribute] public string ProductVersion { get; set; }
        [XmlElement("Login")] public List<Login> Logins { get; set; } = new List<Login>();
        [XmlElement("Database")] public List<Database> Databases { get; set; } = new List<Database>();

        public static Catalog Load(string path)
        {
            using (var r = File.OpenRead(path))
                return (Catalog)new XmlSerializer(typeof(Catalog)).Deserialize(r);
        }
    }

    public class Login
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Password { get; set; }
    }

    public class Database
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public int CompatibilityLevel { get; set; }
        [XmlElement("Table")] public List<Table> Tables { get; set; } = new List<Table>();
    }

    public class Table
    {
        [XmlAttribute] public string Schema { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public int ObjectId { get; set; }
        [XmlAttribute] public long Rows { get; set; }
        [XmlElement("Index")] public List<Index> Indexes { get; set; } = new List<Index>();
    }

    /// <summary>
    /// Type: 0 heap, 1 clustered, 2 nonclustered. Pages are 8 KB leaf pages; LobPages are 8 KB
    /// pages of large-object data; Fragmentation is a percent. A heap has no name.
    /// </summary>
    public class Index
    {
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public int IndexId { get; set; }
        [XmlAttribute] public int Type { get; set; }
        [XmlAttribute] public long Pages { get; set; }
        [XmlAttribute] public long LobPages { get; set; }
        [XmlAttribute] public double Fragmentation { get; set; }
        [XmlAttribute] public int FillFactor { get; set; }
    }
}
