// Stand-in for the BBS.TracerX logging library, which no package registry serves. It holds only
// what this program calls: named loggers, InfoCall scopes, Error, a level read from TracerX.xml
// and a log file in a folder of the caller's choosing.
using System;
using System.IO;
using System.Threading;
using System.Xml;

namespace BBS.TracerX
{
    internal enum TraceLevel { Off, Error, Info }

    public class Logger
    {
        private static readonly object sync = new object();
        private static TraceLevel level = TraceLevel.Info;
        private static StreamWriter writer;
        private readonly string name;

        private Logger(string name)
        {
            this.name = name;
        }

        public static Logger GetLogger(string name)
        {
            return new Logger(name);
        }

        /// <summary>
        /// Logs the entry into a call now and the exit when the result is disposed.
        /// </summary>
        public IDisposable InfoCall(string text)
        {
            Write(TraceLevel.Info, "Entering " + text);
            return new CallScope(this, text);
        }

        public void Error(object message)
        {
            Write(TraceLevel.Error, message);
        }

        private void Write(TraceLevel messageLevel, object message)
        {
            if (messageLevel > level)
                return;
            lock (sync)
            {
                if (writer == null)
                    return;
                writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1} [{2}] {3}: {4}", DateTime.Now, messageLevel,
                    Thread.CurrentThread.Name, name, message);
                writer.Flush();
            }
        }

        private class CallScope : IDisposable
        {
            private readonly Logger logger;
            private readonly string text;

            public CallScope(Logger logger, string text)
            {
                this.logger = logger;
                this.text = text;
            }

            public void Dispose()
            {
                logger.Write(TraceLevel.Info, "Leaving " + text);
            }
        }

        public static class Xml
        {
            /// <summary>
            /// Reads the level attribute of the TracerX element. Returns false when the file is
            /// missing or unreadable, and the level stays as it was.
            /// </summary>
            public static bool Configure(FileInfo file)
            {
                try
                {
                    var doc = new XmlDocument();
                    doc.Load(file.FullName);
                    level = (TraceLevel)Enum.Parse(typeof(TraceLevel), doc.DocumentElement.GetAttribute("level"), true);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static class FileLogging
        {
            /// <summary>
            /// The folder of the log file; %LOCALAPPDATA% in it stands for the local application
            /// data folder.
            /// </summary>
            public static string Directory { get; set; }

            /// <summary>
            /// Opens (appending) the log file, named after the program, in Directory.
            /// </summary>
            public static bool Open()
            {
                try
                {
                    var folder = Directory.Replace("%LOCALAPPDATA%",
                        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
                    System.IO.Directory.CreateDirectory(folder);
                    var file = Path.Combine(folder, Path.GetFileNameWithoutExtension(AppDomain.CurrentDomain.FriendlyName) + ".log");
                    lock (sync)
                    {
                        if (writer != null)
                            writer.Dispose();
                        writer = new StreamWriter(file, true);
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
