/*
 * Appends exception reports to error.log in the application's startup folder. Each entry holds the
 * source, a sender label, the message, the stack trace and the local time, framed by separator
 * lines.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PrineLio
{
    public class clsErrorLog
    {
        /// <summary>
        /// This instance form is used by PrineLio.Lock; logError below writes the identical entry
        /// without needing an object.
        /// </summary>
        public void ErrorLog(Exception Error, string sender)
        {

            FileInfo finfo = new FileInfo(Application.StartupPath + "\\error.log");
            // Once the log reaches 204800 bytes it is deleted before writing, so the file starts
            // over with this entry instead of growing without bound.
            if (finfo.Exists && finfo.Length >= 204800)
            {
                finfo.Delete();
            }
            // AppendAllText creates the file when it is missing, including right after the
            // deletion above.
            File.AppendAllText(Application.StartupPath + "\\error.log", "Error Source: " + Error.Source +
                "\r\nSender Name: " + sender + "\r\nError Message: " + Error.Message + "\r\n" +
                "***----------------------------------------***\r\nTRACE: \r\n" + Error.StackTrace.ToString() +
                "\r\n***----------------------------------------***\r\n" + System.DateTime.Now.ToString() +
                "\r\n========================================\r\n");
        }

        public static void logError(Exception Error, string sender)
        {

            FileInfo finfo = new FileInfo(Application.StartupPath + "\\error.log");
            if (finfo.Exists && finfo.Length >= 204800)
            {
                finfo.Delete();
            }
            File.AppendAllText(Application.StartupPath + "\\error.log", "Error Source: " + Error.Source +
                "\r\nSender Name: " + sender + "\r\nError Message: " + Error.Message + "\r\n" +
                "***----------------------------------------***\r\nTRACE: \r\n" + Error.StackTrace.ToString() +
                "\r\n***----------------------------------------***\r\n" + System.DateTime.Now.ToString() +
                "\r\n========================================\r\n");
        }
    }
}
