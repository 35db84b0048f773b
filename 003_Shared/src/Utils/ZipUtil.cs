using System.IO;
using System.IO.Compression;
using System.Text;

namespace Shared.Utils
{
    /// <summary>
    /// Zip archives of text files (call details and logs saved or mailed from the call history).
    /// </summary>
    public static class ZipUtil
    {
        /// <summary>
        /// Writes the text as the entry of that name in the zip file (created when absent; an entry of the same name is replaced).
        /// </summary>
        public static void AddTextToZip(string zipFilename, string entryName, string text)
        {
            using (FileStream stream = new FileStream(zipFilename, FileMode.OpenOrCreate, FileAccess.ReadWrite))
            using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Update))
            {
                ZipArchiveEntry entry = archive.GetEntry(entryName);
                if (entry != null)
                {
                    entry.Delete();
                }
                entry = archive.CreateEntry(entryName);
                using (StreamWriter writer = new StreamWriter(entry.Open(), Encoding.UTF8))
                {
                    writer.Write(text ?? string.Empty);
                }
            }
        }
    }
}
