/*
 * Appends timestamped exceptions to a log file when its level is 2 or higher.
 */
using System;
using System.IO;

namespace Node.Core.Logging
{
    public class Logger
    {
        string path;
        int level;

        public Logger(string path, int level)
        {
            // Relative paths resolve against the base folder, not the working directory.
            this.path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            this.level = level;
        }

        public void Log(Exception e)
        {
            // Levels: 1 fatal to 5 debug; an exception is an error (2).
            if (level >= 2)
            {
                File.AppendAllText(path, DateTime.Now + " " + e + Environment.NewLine);
            }
        }
    }
}
