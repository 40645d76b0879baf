using System;
using System.IO;

namespace RENTELIO.CI110.App
{
    /// <summary>
    /// Appends timestamped records to log.txt in the program's folder under the user's local
    /// application data.
    /// </summary>
    public static class LogUtil
    {
        public enum RecordType
        {
            Info,
            Error
        }

        private static readonly object mLock = new object();

        /// <summary>
        /// Writes one line: time, type, source and message. A log that cannot be written is
        /// skipped, so logging never stops the caller.
        /// </summary>
        public static void Write(RecordType aType, string aSource, string aMessage)
        {
            string lLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "\t" + aType + "\t" + aSource + "\t" + aMessage;
            lock (mLock)
            {
                try
                {
                    string lFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CI-110");
                    Directory.CreateDirectory(lFolder);
                    File.AppendAllText(Path.Combine(lFolder, "log.txt"), lLine + Environment.NewLine);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
