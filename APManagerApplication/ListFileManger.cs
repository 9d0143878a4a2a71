/*
 * Base for settings files that hold one entry per line; a subclass sets path in its constructor.
 * listLock serializes reads and writes within one instance only.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace APManagerApplication
{
    public abstract class ListFileManger
    {
        protected string path;

        private object listLock = new object();

        public ListFileManger()
        {

        }

        public string[] GetList()
        {
            List<string> ret = new List<string>();

            // A missing file gives an empty array, not an error.
            if (File.Exists(path))
            {
                lock (this.listLock)
                {
                    StreamReader sr = new StreamReader(path);

                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        ret.Add(line);
                        line = sr.ReadLine();
                    }

                    sr.Close();
                }
            }

            return ret.ToArray() ;
        }

        
        public string[] GetList(string[] initList)
        {
            List<string> ret = new List<string>();

            if (File.Exists(path))
            {
                lock (this.listLock)
                {
                    StreamReader sr = new StreamReader(path);

                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        ret.Add(line);
                        line = sr.ReadLine();
                    }

                    sr.Close();
                }
            }
            else
            {
                // The default list is returned when no file exists but is not written, so the file
                // appears only after SetList.
                foreach (string line in initList)
                {
                    ret.Add(line);
                }
            }

            return ret.ToArray();
        }
        
        
        public void SetList(string[] list)
        {
            // An empty array returns without touching the file, so an existing file keeps all its
            // entries.
            if (list.Length == 0)
            {
                return;
            }

            lock (this.listLock)
            {
                // Opening with false overwrites the whole file with the new list.
                using (StreamWriter sw = new StreamWriter(path, false))
                {
                    for (int i = 0; i < list.Length; i++)
                    {
                        // Empty entries are dropped, so reading the file back may give fewer items
                        // than were passed.
                        if (list[i].Length > 0)
                        {
                            sw.WriteLine(list[i]);
                        }
                    }
                }
            }
        }
        
    }
}
