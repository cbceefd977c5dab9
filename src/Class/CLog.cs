/*
 * Writes error and debug messages through one shared routine. The routine tags each line with its
 * kind and the clock time to the millisecond, and it opens, appends to and closes the file on
 * every call.
 */
using System;
using System.IO;

namespace Class
{
    /// <summary>
    /// Error and debug log. Each call appends one time-stamped line to Log\yyyyMMdd.log beside the
    /// program.
    /// </summary>
    class CLog
    {
        public enum OUTFLAG
        {
            LogOnly = 0,
        }

        public static OUTFLAG OutFlag = OUTFLAG.LogOnly;

        public static void ERROUT(string msg)
        {
            _write("ERR", msg);
        }

        public static void DBGOUT(string msg)
        {
            _write("DBG", msg);
        }

        private static void _write(string kind, string msg)
        {
            string sDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            Directory.CreateDirectory(sDir);

            // One timestamp both names the file and stamps the line, so the two always agree, even
            // at midnight.
            DateTime now = DateTime.Now;
            File.AppendAllText(Path.Combine(sDir, now.ToString("yyyyMMdd") + ".log"),
                               string.Format("[{0:HH:mm:ss.fff}][{1}]{2}\r\n", now, kind, msg));
        }
    }
}
