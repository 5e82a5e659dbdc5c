using IO = System.IO;

namespace EvteTo.VimAutomation.Sdk.Util10.FileSystem
{    
   /// <summary>
   /// Implementation of the <see cref="IFileInfo"/>
   /// interface, based on the .NET <see cref="System.IO.FileInfo"/> class.
   /// </summary>
   internal class FileInfo : IFileInfo
   {
      /// <summary>
      /// Creates a new instance of type <see cref="FileInfo"/> with the specified <paramref name="path"/>.
      /// </summary>
      /// <param name="path">Path to the file.</param>
      public FileInfo(string path)
      {
         var info = new IO.FileInfo(path);
         this.FullName = info.FullName;
         this.Name = info.Name;
         this.Exists = info.Exists;
         // Length is 0 for a missing file instead of throwing, so check Exists to tell a missing
         // file from an empty one.
         this.Length = info.Exists ? info.Length : 0;
      }

      /// <inheritdoc />
      public string FullName { get; }

      /// <inheritdoc />
      public string Name { get; }

      /// <inheritdoc />
      public bool Exists { get; }

      /// <inheritdoc />
      public long Length { get; }
   }
}
