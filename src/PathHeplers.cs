using System;
using System.IO;

namespace YoutubeUploader
{
    public static class PathHeplers
    {
        /// <summary>
        /// The folder of the running .exe, without a separator at its end; the base folder stays
        /// the output folder when the assembly is shadow-copied.
        /// </summary>
        public static string FolderExe()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
        }
    }
}
