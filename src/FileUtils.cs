using System.IO;
using UnityEngine;

namespace Game
{
    /// <summary>
    /// Text files under the app's writable folder.
    /// </summary>
    public class FileUtils
    {
        private static FileUtils m_instance;

        public static FileUtils getInstance()
        {
            if (m_instance == null)
            {
                m_instance = new FileUtils();
            }

            return m_instance;
        }

        public string getWritablePath()
        {
            return Application.persistentDataPath;
        }

        /// <summary>
        /// The file's text; empty when there is no file.
        /// </summary>
        public static string getString(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        /// <summary>
        /// Writes the whole file, making its folder when it is missing.
        /// </summary>
        public static void writeString(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }
    }
}
