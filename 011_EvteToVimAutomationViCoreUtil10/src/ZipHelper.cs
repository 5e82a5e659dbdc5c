using System.IO;
using System.IO.Compression;

namespace EvteTo.VimAutomation.ViCore.Util10
{
    public class ZipHelper
    {
        /// <summary>
        /// Extracts a file from a zip archive to memory stream.
        /// </summary>
        /// <param name="zipFileFullName">Zip archive location.</param>
        /// <param name="fileToUnzip">The name of the file to extract from the archive.</param>
        /// <returns>Memory stream that holds information about the file to extract from the archive.</returns>
        public static MemoryStream UnzipFileToMemoryStream(string zipFileFullName, string fileToUnzip)
        {
            // Extracting 'folder' will return an entry and not stream inside the archive.
            if (fileToUnzip.Contains("/"))
            {
                // Zip entry names separate levels with '/', so an entry inside a subfolder also
                // returns null here, not only a folder.
                return null;
            }

            using (var zipArchive = ZipFile.OpenRead(zipFileFullName))
            {
                var entry = zipArchive.GetEntry(fileToUnzip);

                if (entry == null)
                {
                    // A name with no matching entry gives null rather than an exception.
                    return null;
                }

                var entryStream = new MemoryStream();
                // Sizes the buffer to the uncompressed length, and CopyTo then writes from
                // position 0.
                entryStream.SetLength(entry.Length);

                using (var zipFileStream = entry.Open())
                {
                    zipFileStream.CopyTo(entryStream);
                }

                entryStream.Flush();
                // Rewinds so the caller reads from the start. The caller owns the returned stream
                // and must dispose it.
                entryStream.Seek(0, SeekOrigin.Begin);

                return entryStream;
            }
        }
    }
}
