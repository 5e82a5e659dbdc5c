namespace EvteTo.VimAutomation.Sdk.Util10.FileSystem
{
   /// <summary>
   /// Represents file information as a subset 
   /// of the file information API, to allow greater testability.
   /// </summary>
   public interface IFileInfo
   {
      /// <summary>
      /// Gets absolute path of the file.
      /// </summary>
      string FullName { get; }

      /// <summary>
      /// Name of the file.
      /// </summary>
      string Name { get; }

      /// <summary>
      /// Determines if there is a file under the specified path.
      /// </summary>
      bool Exists { get; }

      /// <summary>
      /// Content length of the file.
      /// </summary>
      long Length { get; }
   }
}
