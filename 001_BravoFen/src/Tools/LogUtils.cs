using System;
using System.IO;

namespace BravoFen.Tools
{
    public class LogUtils
    {
        /// <summary>
        /// Appends one dated line (title and message) to app.log beside the program; a failed
        /// write is ignored.
        /// </summary>
        public static void WriteException(string message, string title, string app)
        {
            try
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, app + ".log"),
                    CyviTec.Tools.DateUtils.GetShamsiDateTime(DateTime.Now) + " " + title + ": " + message + Environment.NewLine);
            }
            catch
            {
            }
        }
    }
}
