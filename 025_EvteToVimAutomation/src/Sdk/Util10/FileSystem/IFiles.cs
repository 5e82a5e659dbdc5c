namespace EvteTo.VimAutomation.Sdk.Util10.FileSystem
{
   using System;
   using System.IO;
   using Util10.Resources;

   /// <summary>
   /// Defines the operations available to <see cref="Files"/> - a utility
   /// class allowing the client to perform basic file system operations
   /// with local files.
   /// </summary>
   /// <remarks>
   /// This interface is intended to designate a subset of the API of this
   /// class, to allow greater testability.
   /// </remarks>
   public interface IFiles
   {
      /// <summary>
      /// Returns file information for a given path.
      /// </summary>
      /// <param name="path">
      /// Path to the file.
      /// </param>
      /// <returns>
      /// A file wrapper instance representing the file at the specified path.
      /// </returns>
      ///
      IFileInfo GetInfo(string path);

      /// <summary>
      /// Determines if the specified path corresponds to an existing file.
      /// </summary>
      /// <param name="path">
      /// Path to the file.
      /// </param>
      /// <returns>
      /// True, if existing file is detected, false otherwise.
      /// </returns>
      ///
      bool Exists(string path);

      /// <summary>
      /// Opens a file, using FileMode=Open and FileAccess=Read.
      /// </summary>
      /// <param name="path">
      /// Path to the file.
      /// </param>
      /// <returns>
      /// A stream over the file.
      /// </returns>
      /// <exception cref="FileNotFoundException">
      /// If no file exists on the specified path.
      /// </exception>
      /// <remarks>
      /// Client code is responsible to close the stream.
      /// </remarks>
      ///
      Stream OpenRead(string path);

      /// <summary>
      /// Computes specified hash based on the content of the
      /// file provided.
      /// </summary>
      /// <param name="path">
      /// Path to the file to calculate the hash on.
      /// </param>
      /// <param name="algorithm">
      /// Hash algorithm to use for the calculation.
      /// </param>
      /// <returns>
      /// A string representation of the computed hash.
      /// </returns>
      /// <exception cref="FileNotFoundException">
      /// If no file exists on the specified path.
      /// </exception>
      /// <exception cref="InvalidOperationException">
      /// If the specified hash algorithm does not exist.
      /// </exception>
      ///
      string GetHash(string path, string algorithm);
   }
}
