/*
 * Reads and writes key=value entries under [section] headers in one Config.ini through a single
 * shared instance. Every call rereads the whole file and every write rewrites it, all under the
 * lock that Instance also uses, so calls from different threads run one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Common
{
    /// <summary>
    /// 配置文件 Config.ini（程序目录下）的读写：[节] 下的 键=值
    /// </summary>
    public class IniHelper
    {
        private static IniHelper instance;
        private static readonly object locker = new object();
        /// <summary>
        /// The path comes from the application's base directory, not the current working directory.
        /// </summary>
        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini");

        public static IniHelper Instance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new IniHelper();
                }
                return instance;
            }
        }

        /// <summary>
        /// 读取值，没有时返回空字符串
        /// </summary>
        public string ReadString(string section, string key)
        {
            lock (locker)
            {
                List<string> lines = ReadLines();
                int index = Find(lines, section, key);
                // Only the first '=' splits the line, so "a=b=c" under key a reads "b=c"; the
                // value is trimmed.
                return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// 写入值，没有该节或键时添加
        /// </summary>
        public void WriteString(string section, string key, string value)
        {
            lock (locker)
            {
                List<string> lines = ReadLines();
                int index = Find(lines, section, key);
                if (index >= 0)
                {
                    // The line is rebuilt without its original spacing, so "key = old" becomes
                    // "key=new".
                    lines[index] = key + "=" + value;
                }
                else
                {
                    int sectionIndex = lines.FindIndex(l => l.Trim() == "[" + section + "]");
                    if (sectionIndex < 0)
                    {
                        lines.Add("[" + section + "]");
                        sectionIndex = lines.Count - 1;
                    }
                    // A new key goes directly under its header, first in the section; a missing
                    // section is appended at the end of the file.
                    lines.Insert(sectionIndex + 1, key + "=" + value);
                }
                File.WriteAllLines(path, lines);
            }
        }

        private List<string> ReadLines()
        {
            // A missing file reads as empty, so reads return "" and the first write creates the
            // file.
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        private static int Find(List<string> lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Header matching is exact and case-sensitive, and any other header ends the
                    // section.
                    inSection = line == "[" + section + "]";
                }
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim() == key)
                {
                    // The first match wins, so a duplicate key later in the same section is never
                    // read or updated.
                    return i;
                }
            }
            return -1;
        }
    }
}
