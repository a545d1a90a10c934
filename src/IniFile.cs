using System.Collections.Generic;
using System.IO;

namespace YoutubeUploader
{
    /// <summary>
    /// Reads and writes the key=value lines of an INI file; a null section means [YoutubeUploader].
    /// </summary>
    public class IniFile
    {
        private const string DefaultSection = "YoutubeUploader";
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// A missing file, section or key gives "".
        /// </summary>
        public string Read(string key, string section)
        {
            List<string> lines = Load();
            int index = Find(lines, section ?? DefaultSection, key, out _);
            return index < 0 ? "" : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Sets the key in the default section and saves the file at once, keeping its other lines.
        /// </summary>
        public void Write(string key, string value)
        {
            List<string> lines = Load();
            int end;
            int index = Find(lines, DefaultSection, key, out end);
            if (index >= 0)
            {
                lines[index] = key + "=" + value;
            }
            else
            {
                if (end < 0)
                {
                    lines.Add("[" + DefaultSection + "]");
                    end = lines.Count;
                }
                lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(path, lines);
        }

        public bool read_bool(string key)
        {
            bool value;
            bool.TryParse(Read(key, null), out value);
            return value;
        }

        public void write(string key, bool value)
        {
            Write(key, value.ToString());
        }

        private List<string> Load()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
        }

        /// <summary>
        /// The index of the key's line in the section, or -1; end is the index after the section's
        /// last non-empty line, or -1 where the section is missing.
        /// </summary>
        private static int Find(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("["))
                {
                    if (end >= 0)
                    {
                        break;
                    }
                    if (line == "[" + section + "]")
                    {
                        end = i + 1;
                    }
                }
                else if (end >= 0 && line != "")
                {
                    end = i + 1;
                    int equals = line.IndexOf('=');
                    if (equals > 0 && line.Substring(0, equals).Trim() == key)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
