/*
 * Immutable description of a resolved path: the full path, whether it was read as a file or as a
 * directory, and whether it exists.
 */
namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class PathInfo
   {
      public string FullPath { get; }

      public bool IsDirectory { get; }

      public bool IsFile { get; }

      public bool Exists { get; }

      public PathInfo(string fullPath, bool isDirectory, bool isFile, bool exists)
      {
         FullPath = fullPath;
         IsDirectory = isDirectory;
         IsFile = isFile;
         Exists = exists;
      }
   }
}
