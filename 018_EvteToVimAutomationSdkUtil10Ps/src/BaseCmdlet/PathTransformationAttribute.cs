/*
 * Converts path arguments to full path strings during PowerShell parameter binding. Each element
 * may be a string, a number or a FileSystemInfo, possibly wrapped in a PSObject. It is resolved
 * through an IFileSystem, checked against the file, directory and existence rules set at
 * construction, and replaced by its FullPath. The first constructor uses FileSystem, which reads
 * the real disk, while the second accepts any IFileSystem.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10Ps.Resources;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class PathTransformationAttribute : ArgumentTransformationAttribute
   {
      private readonly IFileSystem _fileSystem;

      public PathTransformationAttribute(bool filesSupported, bool directoriesSupported, bool mustExist)
            : this(filesSupported, directoriesSupported, mustExist, new FileSystem())
      {
      }

      private readonly bool _areFilesSupported = true;
      private readonly bool _areDirectoriesSupported = true;
      private readonly bool _mustExist = true;

      public PathTransformationAttribute(bool filesSupported, bool directoriesSupported, bool mustExist, IFileSystem fileSystem)
      {
         _areFilesSupported = filesSupported;
         _areDirectoriesSupported = directoriesSupported;
         _mustExist = mustExist;
         _fileSystem = fileSystem ?? throw new ArgumentNullException(nameof(fileSystem));
      }

      public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
      {
         IEnumerable pathsData = null;
         // Strings are handled before IEnumerable so that a path is not split into characters.
         if (inputData is string)
         {
            pathsData = new[]{ inputData };
         }
         else if (inputData is IEnumerable)
         {
            pathsData = inputData as IEnumerable;
         }
         else
         {
            pathsData = new[] { inputData };
         }

         var results = new List<object>();
         foreach (var pathData in pathsData)
         {
            var rawData = pathData is PSObject
                             ? ((PSObject)pathData).BaseObject
                             : pathData;
            // Numbers and other primitives except bool are turned into text, so 5 becomes the path
            // "5". A bool, or any other type that is neither a string nor a FileSystemInfo, leaves
            // path null, and ValidateResult reports it as untransformable.
            if (rawData.GetType().IsPrimitive && rawData.GetType() != typeof(bool))
            {
               rawData = rawData.ToString();
            }
            PathInfo path = null;
            var fileSystemInfo = rawData as FileSystemInfo;
            if (fileSystemInfo != null)
            {
               path = _fileSystem.GetPathInfo(fileSystemInfo);
            }
            else
            {
               var rawString = rawData as string;
               if (rawString != null)
               {
                  // Files are tried first. Because FileInfo accepts any well-formed path, even a
                  // missing or directory path resolves as a file, so the directory branch runs
                  // when that construction throws ArgumentException or the file does not exist.
                  if (_areFilesSupported)
                  {
                     _fileSystem.TryGetFilePathInfo(rawString, out path);
                  }
                  if ((path == null || !path.Exists) && _areDirectoriesSupported)
                  {
                     PathInfo directoryPath;
                     // The directory result replaces the file result when there is no file result
                     // or when the directory exists. For a path that is neither a file nor a
                     // directory, the non-existing file result is kept. With files unsupported,
                     // the directory result is used whether or not it exists.
                     if (_fileSystem.TryGetDirectoryPathInfo(rawString, out directoryPath) && (path == null || directoryPath.Exists))
                     {
                        path = directoryPath;
                     }
                  }
               }
            }
            
            ValidateResult(pathData, path);
            results.Add(path.FullPath);
         }
         // An empty input sequence gives null, one element gives a single string, and several give
         // an object[] of strings.
         return results.Count > 1 ? (object)results.ToArray() : results.FirstOrDefault();
      }

      /// <summary>
      /// Checks run in this order: unresolved, file not allowed, directory not allowed, missing;
      /// the first one that fails throws ArgumentTransformationMetadataException. IsFile and
      /// IsDirectory reflect which FileSystemInfo type was built, not what is on disk.
      /// </summary>
      private void ValidateResult(object rawValue, PathInfo path)
      {
         if (path == null)
         {
            throw new ArgumentTransformationMetadataException(string.Format(Strings.Core_PathTransformationAttribute_UnableToTransform, rawValue));
         }
         if (!_areFilesSupported && path.IsFile)
         {
            throw new ArgumentTransformationMetadataException(string.Format(Strings.Core_PathTransformationAttribute_FilesNotSupported, path.FullPath));
         }
         if (!_areDirectoriesSupported && path.IsDirectory)
         {
            throw new ArgumentTransformationMetadataException(string.Format(Strings.Core_PathTransformationAttribute_DirectoriesNotSupported, path.FullPath));
         }
         if (_mustExist && !path.Exists)
         {
            throw new ArgumentTransformationMetadataException(string.Format(Strings.Core_PathTransformationAttribute_PathNotFound, path.FullPath));
         }
      }
   }

   /// <summary>
   /// Disk-backed IFileSystem. Its Try methods return false only when the FileInfo or DirectoryInfo
   /// constructor throws ArgumentException; other exceptions reach the caller.
   /// </summary>
   class FileSystem : IFileSystem
   {
      public bool TryGetFilePathInfo(string path, out PathInfo pathInfo)
      {
         var res = false;
         try
         {
            var fileInfo = new FileInfo(path);
            pathInfo = GetPathInfo(fileInfo);
            res = true;
         }
         catch (ArgumentException)
         {
            pathInfo = null;
            res = false;
         }
         return res;
      }

      public bool TryGetDirectoryPathInfo(string path, out PathInfo pathInfo)
      {
         var res = false;
         try
         {
            var directoryInfo = new DirectoryInfo(path);
            pathInfo = GetPathInfo(directoryInfo);
            res = true;
         }
         catch (ArgumentException)
         {
            pathInfo = null;
            res = false;
         }
         return res;
      }

      public PathInfo GetPathInfo(FileSystemInfo fileSystemInfo)
      {
         return new PathInfo(fileSystemInfo.FullName, fileSystemInfo is DirectoryInfo, fileSystemInfo is FileInfo, fileSystemInfo.Exists);
      }
   }


}
