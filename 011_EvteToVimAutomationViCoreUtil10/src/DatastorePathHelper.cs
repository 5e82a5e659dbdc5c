/*
 * Parses, validates, splits and builds datastore paths of the form [name] relative/path. Exactly
 * one space separates the bracketed datastore name from the relative part, and the relative part
 * may be absent.
 */
using System;
using System.Text.RegularExpressions;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   public class DatastorePathHelper
   {
      public static string GetParentDirectoryName(string datastorePath)
      {
         ValidateDatastorePath(datastorePath);

         // The match keeps the bracket prefix plus every segment that ends in a slash. [ds1]
         // a/b/c.vmx gives [ds1] a/b/, and [ds1] c.vmx gives just [ds1].
         var pathRgx = new Regex(@"^\[[^\]]+\]( (.+/)+)?");

         return pathRgx.Match(datastorePath).Value;
      }

      public static string GetFilename(string datastorePath)
      {
         string datastore;
         string path;
         ParseDatastorePath(datastorePath, out datastore, out path);

         // A root path has an empty relative part, so [ds1] yields an empty string. A path with no
         // slash returns its whole relative part.
         int lastDelim = path.LastIndexOf('/');
         if (lastDelim > -1)
         {
            return path.Substring(lastDelim+1);
         }

         return path;
      }

      public static void ParseDatastorePath(string path, out string datastore, out string relativePath)
      {
         // Exactly one space must follow the closing bracket, so [ds1]vm does not match and
         // throws.
         var fullRgx = new Regex(@"^\[(?<datastore>[^\]]+)\]( (?<path>.+))?$");
         var match = fullRgx.Match(path);
         if (!match.Success)
         {
            throw ExceptionHelper.NewInvalidArgument(
               "Common_DatastorePathHelper_ValidateDatastorePath_InvalidPath",
               "path",
               ResourceHelper.ResourceService,
               path);
         }

         datastore = match.Groups["datastore"].Value;
         relativePath = match.Groups["path"].Value;
      }

      public static bool IsDatastorePathValid(string path)
      {
         var pathRegex = new Regex(@"^\[[^\]]+\]( .+)?$");

         return pathRegex.IsMatch(path);
      }

      public static void ValidateDatastorePath(string path)
      {
         if (!IsDatastorePathValid(path))
         {
            throw ExceptionHelper.NewInvalidArgument(
               "Common_DatastorePathHelper_ValidateDatastorePath_InvalidPath",
               "path",
               ResourceHelper.ResourceService,
               path);
         }
      }

      public static bool IsDatastoreRootPath(string path)
      {
         // This is true whenever the string starts with [ and ends with ], whatever lies between.
         return path.StartsWith("[") && path.LastIndexOf(']') == path.Length - 1;
      }

      public static string MakeDatastorePath(string datastoreName, string relativePath)
      {
         var path = String.Format("[{0}]", datastoreName);

         // The relative path piece of the datastore path doesn't understand
         // the OS path separator, change alternates to the correct character and
         // quietly strip any leading path character(s).
         relativePath = relativePath.Replace('\\', VimProviderPath.DatastorePathDelimiter);
         // Because leading delimiters are trimmed, an empty or separator-only relative path yields
         // the root form [ds1], and \vm becomes [ds1] vm.
         relativePath = relativePath.TrimStart(VimProviderPath.DatastorePathDelimiter);

         if (!String.IsNullOrEmpty(relativePath))
         {
            path = path + " " + relativePath;
         }

         return path;
      }
   }
}
