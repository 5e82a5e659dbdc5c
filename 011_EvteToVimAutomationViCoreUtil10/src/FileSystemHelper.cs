using System.Collections.Generic;
using System.IO;
using System.Management.Automation;

namespace EvteTo.VimAutomation.ViCore.Util10
{
    /// <summary>
    /// Helper class for working with the filesystem.
    /// </summary>
    public class FileSystemHelper
    {
        /// <summary>
        /// Deletes all contents and the directory itself recursively.
        /// </summary>
        /// <param name="directoryPath">The path to be deleted.</param>
        public static void DeleteDirectoryAndItsContents(string directoryPath)
        {
            var rootDirectoryInfo = new DirectoryInfo(directoryPath);
            // Attributes are cleared first because a recursive Delete fails on read-only entries.
            RemoveSystemAttributesRecursive(rootDirectoryInfo);
            rootDirectoryInfo.Delete(true);
        }

        /// <summary>
        /// Returns a list of file paths.
        /// </summary>
        /// <param name="directoryPath">The directory which files are returned.</param>
        /// <returns>list of file paths contained in directory and all its subdirectories.</returns>
        public static List<string> GetDirectoryFilePathList(string directoryPath)
        {
            var path = new DirectoryInfo(directoryPath);
            return GetDirectoryFilePathList(path);
        }

        #region private methods

        private static void RemoveSystemAttributesRecursive(FileSystemInfo fileSystemInfo)
        {
            // Assigning Normal replaces every attribute, including ReadOnly, Hidden and System, on
            // each file and directory.
            fileSystemInfo.Attributes = FileAttributes.Normal;
            var directoryInfo = fileSystemInfo as DirectoryInfo;
            if (directoryInfo != null)
            {
                var fileSystemEntries = directoryInfo.GetFileSystemInfos();
                foreach (var fsInfo in fileSystemEntries)
                {
                    RemoveSystemAttributesRecursive(fsInfo);
                }
            }
        }

        private static List<string> GetDirectoryFilePathList(DirectoryInfo directoryInfo)
        {
            var fileList = new List<string>();
            // Depth-first walk: the files of all subdirectories come before this directory's own
            // files in the list.
            var subDirectories = directoryInfo.GetDirectories();
            foreach (var subDirectory in subDirectories)
            {
                fileList.AddRange(GetDirectoryFilePathList(subDirectory));
            }
            var files = directoryInfo.GetFiles();
            foreach (var file in files)
            {
                fileList.Add(file.FullName);
            }

            return fileList;
        }

        #endregion
        
        public static bool IsPathExisting(string path)
        {
            bool isExisting = false;
            // Null or empty input counts as not existing rather than being passed to File.Exists.
            if (!string.IsNullOrEmpty(path))
            {
                // True for either an existing file or an existing directory.
                isExisting = File.Exists(path) || Directory.Exists(path);
            }

            return isExisting;
        }

        public static bool IsPathRelative(string path)
        {
            // Path.IsPathRooted returns false for null, so a null path counts as relative.
            bool isRooted = Path.IsPathRooted(path);
            return !isRooted;
        }

        /// <summary>
        /// If the specified path is relative, combines it with the current working path.
        /// </summary>
        /// <param name="path">The path to be expanded.</param>
        /// <param name="sessionPath">The snapped-in-commands session state</param>
        /// <returns>The expanded path.</returns>
        public static string GetExpandedPath(string path, PathIntrinsics sessionPath)
        {
            string expandedPath = path;
            bool isPathRelative = IsPathRelative(path);
            // Only the FileSystem provider has a file-system location to combine with. Under any
            // other provider, the path is returned unchanged.
            if (isPathRelative && sessionPath.CurrentLocation.Provider.Name == "FileSystem")
            {
                // A leading current-directory reference is removed first, then leading backslashes,
                // then forward slashes.
                // For example, ".\a.txt" becomes "a.txt" under the current location, because
                // Path.Combine would ignore the location if the second part stayed rooted.
                string relativePart = path;
                if (relativePart == "." ||
                    relativePart.StartsWith("." + Path.DirectorySeparatorChar) ||
                    relativePart.StartsWith("." + Path.AltDirectorySeparatorChar))
                {
                    relativePart = relativePart.Substring(1);
                }
                expandedPath = Path.Combine(
                    sessionPath.CurrentFileSystemLocation.Path,
                    relativePart.TrimStart(Path.DirectorySeparatorChar).TrimStart(Path.AltDirectorySeparatorChar));
            }

            return expandedPath;
        }

        /// <summary>
        /// Replaces characters that are invalid in file names with underscores.
        /// </summary>
        public static string GetSafeFileName(string name)
        {
            // Each invalid character is replaced in turn. For example, "a:b?c" becomes "a_b_c".
            var invalidChars = Path.GetInvalidFileNameChars();
            var outputFilePath = name;
            foreach (var invalidChar in invalidChars)
            {
                outputFilePath = outputFilePath.Replace(invalidChar, '_');
            }

            return outputFilePath;
        }
    }
}
