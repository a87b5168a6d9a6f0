/*
 * Appends timestamped lines to a single file per run, kept in a log folder under the application
 * base directory. InitLogFolder creates that folder and prunes old files.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace RenviLin.N
{
    public static class Logger
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Evaluated once, when the class is first used, so every write in a run goes to the same
        /// file named after that moment.
        /// </summary>
        private static readonly string LogFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", $"{DateTime.Now:yyyy-MM-dd_HH-mm-ss}.txt");

        public static void InitLogFolder()
        {
            var folder = Path.GetDirectoryName(LogFileName);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            var dirInfo = new DirectoryInfo(folder);
            // Sorted newest first by last write time, so the files skipped below are the oldest
            // ones.
            var fileList = dirInfo.GetFiles().OrderByDescending(f => f.LastWriteTime).ToList();
            if (fileList.Count < 10) return;

            // Keeps the nine newest files; for example, 12 files means the 3 oldest are deleted.
            // This run's own file may not exist yet, so up to ten can remain after its first
            // write.
            var targetList = fileList.Skip(9);
            foreach (var f in targetList) f.Delete();
        }

        public static void WriteLine(string msg, [CallerFilePath] string filePath = "", [CallerMemberName] string funcName = "")
        {
            // The text after this folder segment of the caller's source path becomes the file label;
            // a path without it is used whole.
            var fileName = filePath.Split(new[] { @"RenviLin.N3\RenviLin.N\" }, StringSplitOptions.None).Last();
            // The label shows the local time, the file label and the caller's member name.
            var fullMsg = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}][{fileName}][{funcName}] {msg}";
            // The lock keeps lines from concurrent callers whole and stops appends to the shared
            // file from colliding.
            lock (_lock)
            {
                Debug.WriteLine(fullMsg);
                File.AppendAllText(LogFileName, fullMsg + Environment.NewLine);
            }
        }
    }
}
