/*
 * Wraps System.IO file access behind IFiles: existence checks, metadata through FileInfo, read
 * streams and content hashing. GetHash turns an algorithm name into a HashAlgorithm through
 * CryptoConfig, then GetFileHash streams the file through it and returns the digest as lowercase
 * hex.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using EvteToResources = EvteTo.VimAutomation.Sdk.Util10.Resources.Strings;

namespace EvteTo.VimAutomation.Sdk.Util10.FileSystem
{
   /// <summary>
   /// Implementation of the <see cref="IFiles"/> interface.
   /// </summary>
   public class Files : IFiles
   {
      /// <inheritdoc />
      public bool Exists(string path) => File.Exists(path);

      /// <inheritdoc />
      public string GetHash(string path, string algorithm)
      {
         var hasher = CryptoConfig.CreateFromName(algorithm) as HashAlgorithm;
         // CreateFromName gives null for an unknown name, and the as-cast gives null for a type
         // that is not a hash algorithm, so both cases end in this exception.
         if (hasher == null)
         {
            throw new ArgumentException(string.Format(EvteToResources.Sdk_Util10_FileSystem_File_UnknownHashingAlgorithm, algorithm), nameof(algorithm));
         }
         using (hasher)
         {
            return Files.GetFileHash(path, hasher);
         }
      }

      /// <inheritdoc />
      public IFileInfo GetInfo(string path) => new FileInfo(path);

      /// <inheritdoc />
      public Stream OpenRead(string path) => File.OpenRead(path);

      private static string GetFileHash(string filePath, HashAlgorithm hasher)
      {
         using (var stream = File.OpenRead(filePath))
         {
            // For example, digest bytes 0xAB, 0x01 become "AB-01" from BitConverter, then "ab01"
            // after the dashes are removed and the text is lowercased.
            return BitConverter.ToString(hasher.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
         }
      }
   }
}
