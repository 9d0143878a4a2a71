/*
 * Writes timestamped debug lines for the whole process through one shared instance. Each call
 * recomputes the daily path and opens the file for appending. It first flushes any lines kept from
 * earlier failed writes, then writes the new one. A failure keeps the line in memory for the next
 * successful call instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace APManagerApplication
{
    /// <summary>
    /// Appends to one file per day under CommonApplicationData\SYTEMEX\Log, named
    /// APManagerApplication_ plus yyyy-MM-dd plus .log. The file is opened and closed for every
    /// line.
    /// </summary>
    public class FileLogger
    {
        private const string LOG_FILE_NAME = "APManagerApplication_";
        private const string LOG_FILE_EXT = ".log";
        private const string PATH_COMPANY = "SYTEMEX";
        private const string LOG_DIRECTORY = "Log";

        /// <summary>
        /// Created on first use of the class. The constructor only sets the first path and an empty
        /// buffer.
        /// </summary>
        private static FileLogger instance = new FileLogger() ;

        private StreamWriter writer;

        private String path;
        private String directory;
        

        /// <summary>
        /// Holds lines whose write failed, with their original timestamps. They are written ahead
        /// of the next line that succeeds.
        /// </summary>
        private List<string> buffer;

        private bool isStop;

        private string GetCommonAppPath()
        {
            string dir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            dir += "\\" + PATH_COMPANY + "\\" + LOG_DIRECTORY;

            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return dir;
        }

        private string GetPath()
        {
            DateTime now = DateTime.Now;
            this.directory = GetCommonAppPath();
            return this.directory + "\\" + LOG_FILE_NAME + now.ToString("yyyy-MM-dd") + LOG_FILE_EXT;
        }

        public static FileLogger GetInstance()
        {
            return instance;
        }


        public void Stop()
        {
            // One-way: nothing shown clears isStop, so every later WriteLine returns at once and
            // nothing is buffered.
            isStop = true;
        }
        public void WriteLine(string message)
        {
            if (this.isStop)
            {
                return;
            }
            
            DateTime dt = DateTime.Now;
            // Produces lines such as [14:05:09] message; the date appears only in the file name.
            string text = "[" + dt.ToString("HH:mm:ss") + "] ";
            text += message;

            // Recomputed on every call, so a line written after midnight goes to the next day's
            // file.
            string newPath = GetPath() ;
            
            if (newPath != this.path)
            {
                this.path = newPath ;
            }

            try
            {
                // Appends in Shift-JIS. A failure here, for example when another process holds the
                // file, lands in the catch below.
                writer = new StreamWriter(path, true, Encoding.GetEncoding("Shift-JIS"));

                using (TextWriter tw = TextWriter.Synchronized(writer))
                {
                    lock (buffer)
                    {
                        foreach (string old_text in buffer)
                        {
                            tw.WriteLine(old_text);
                        }
                        if (buffer.Count > 0)
                        {
                            buffer.Clear();
                        }
                    }
                    tw.WriteLine(text);
                    writer.Close();
                }
            }
            catch
            {
                // Example: a write at 10:00:01 fails and one at 10:00:05 succeeds, so both lines
                // are written in that order at 10:00:05.
                lock (buffer)
                {
                    buffer.Add(text);
                }
            }
        }

        private FileLogger()
        {
            this.path = GetPath();

            buffer = new List<string>();
            buffer.Clear();
        }
    }
}
