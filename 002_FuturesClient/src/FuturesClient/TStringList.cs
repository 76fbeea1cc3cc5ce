/*
 * Holds the lines in a List that LoadFromFile replaces wholesale. SaveToFile writes them back with
 * UTF-8 and no byte order mark (UTF8Encoding(false)).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FuturesClient
{
    /// <summary>A list of lines read from and written to a text file (UTF-8).</summary>
    public class TStringList : IDisposable
    {
        private List<string> lines = new List<string>();

        public int Count { get { return lines.Count; } }

        public string this[int index] { get { return lines[index]; } set { lines[index] = value; } }

        public void LoadFromFile(string path)
        {
            lines = new List<string>(File.ReadAllLines(path, Encoding.UTF8));
        }

        public void SaveToFile(string path)
        {
            File.WriteAllLines(path, lines.ToArray(), new UTF8Encoding(false));
        }

        public void Add(string s) { lines.Add(s); }

        public int IndexOf(string s) { return lines.IndexOf(s); }

        public void RemoveAt(int index) { lines.RemoveAt(index); }

        /// <summary>
        /// Only empties the list. No file stays open between calls, because ReadAllLines and
        /// WriteAllLines open and close the file themselves.
        /// </summary>
        public void Dispose() { lines.Clear(); }
    }
}
