/*
 * Writes timestamped lines to the console. At log level 4 or higher, console output and error
 * output are redirected to a new file under ServiceLogs\ManagerService on the system drive root.
 * Level 0 silences Write. Stop writes a last line and, when a file was in use, sends later output
 * nowhere.
 */
using System;
using System.IO;

namespace svcManagerService
{
    public static class Log
    {
        private static readonly string WinRootPath;
        private static string LogPath;

        static Log()
        {
            // Takes the root of the system directory, for example C:\ for C:\Windows\System32, or
            // the root of "/" when that directory string is empty.
            WinRootPath = Path.GetPathRoot(Environment.SystemDirectory.Length > 0 ? Environment.SystemDirectory : "/");
            LogPath = Path.Combine(WinRootPath, "ServiceLogs\\ManagerService");
            if (SvcSettings.logLvl < 4) return;

            try
            {
                if (!Directory.Exists(LogPath))
                {
                    Directory.CreateDirectory(LogPath);
                }

                // One file per process start, named by the start time in yyyyMMdd_HHmmss form.
                string fileName = string.Format("{0:yyyyMMdd_HHmmss}.txt", DateTime.Now);
                string filePath = Path.Combine(LogPath, fileName);
                var fs = new FileStream(filePath, FileMode.OpenOrCreate);
                var consoleWriter = new StreamWriter(fs) { AutoFlush = true };
                Console.SetOut(consoleWriter);
                Console.SetError(consoleWriter);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public static void Write(string msg)
        {
            if (SvcSettings.logLvl == 0) return;
            Console.WriteLine($"{DateTime.Now:dd.MM.yyyy HH:mm:ss.ff} {msg}");
        }

        public static void Stop()
        {
            Write("Service stopped");
            if (SvcSettings.logLvl < 4) return;
            Console.SetOut(TextWriter.Null);
        }
    }
}
