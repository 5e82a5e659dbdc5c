/*
 * Writes a stream to a destination file by first filling a sibling file named with a ".tmp"
 * suffix, then deleting the old destination and renaming the temporary file into place. Before
 * listing a directory, EnumerateFiles repairs leftovers of an interrupted save: it discards a
 * temporary file whose destination still exists and promotes one whose destination is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public class FileUtil
   {
      public const string TMP_FILE_EXTENSION = ".tmp";

      public static void SafeSaveToFile(string fileName, Stream inputStream)
      {
         var temporaryFilePath = string.Concat(fileName, TMP_FILE_EXTENSION);

         // Create the temporary file and copy the input stream to it
         using (var file = File.Open(temporaryFilePath, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
         {
            // Rewinds the input so the whole stream is copied whatever its current position; this
            // needs a seekable stream.
            inputStream.Seek(0, SeekOrigin.Begin);
            inputStream.CopyTo(file);
         }

         // Delete the destination file
         if (File.Exists(fileName))
         {
            // File.Move throws when the target exists, so the old file is removed first. Until the
            // move completes, only the ".tmp" file holds the data.
            File.Delete(fileName);
         }

         // Move the temporary file to the destination file
         File.Move(temporaryFilePath, fileName);
      }

      public static IEnumerable<FileInfo> EnumerateFiles(DirectoryInfo directory, string searchPattern = "*")
      {
         if (directory == null)
         {
            throw new ArgumentNullException(nameof(directory));
         }

         // Repair runs first so the listing shows restored files rather than orphaned temporaries.
         AssertFilesIntegrity(directory);

         return directory.EnumerateFiles(searchPattern);
      }

      private static void AssertFilesIntegrity(DirectoryInfo directory)
      {
         var temporaryFiles = directory.EnumerateFiles(string.Format("*{0}",TMP_FILE_EXTENSION));

         foreach (var temporaryFile in temporaryFiles)
         {
            // Strips the suffix to find the destination, e.g. "C:\d\list.xml.tmp" becomes
            // "C:\d\list.xml".
            var fileName = temporaryFile.FullName.Remove(temporaryFile.FullName.Length - TMP_FILE_EXTENSION.Length);

            // Errors are swallowed so that one unrepairable temporary file does not stop the
            // listing.
            try
            {
               if (File.Exists(fileName))
               {
                  temporaryFile.Delete();
               }
               else
               {
                  File.Move(temporaryFile.FullName, fileName);
               }
            }
            catch { }
         }
      }
   }
}
