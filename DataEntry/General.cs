using System.IO;

namespace Fudelo
{
    public static class General
    {
        /// <summary>
        /// True when the file exists and cannot be opened for exclusive read and write, as when
        /// another program holds it open. A missing file is free, and nothing is created.
        /// </summary>
        public static bool FileInUse(string path)
        {
            if (!File.Exists(path))
                return false;

            try
            {
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
