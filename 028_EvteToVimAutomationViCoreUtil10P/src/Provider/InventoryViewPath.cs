/*
 * String helpers for inventory paths built from PathDelimiter, the platform's directory separator.
 * Normalize rewrites the alternate separator, collapses repeated delimiters and drops a trailing
 * one, and IsNormal tests for that same form. Tokenize, IsParentChild, GetRelativePath and
 * GetBasePath expect normalized paths that start with a delimiter, because they slice substrings
 * by position.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Management.Automation;
using System.Management.Automation.Provider;
using EvteTo.VimAutomation.ViCore.Util10Ps.Resources;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.Provider
{
	public class InventoryViewPath
	{
		static readonly public string PathDelimiter = Path.DirectorySeparatorChar.ToString();
		static readonly public string AlternatePathDelimiter = Path.AltDirectorySeparatorChar.ToString();
		static readonly public string Root = PathDelimiter;

		static readonly private string DriveNamePattern = @"([A-Za-z][A-Za-z0-9_]*)";
		static readonly private string PathElementPattern = @"([~\\/]+)";

		static readonly public Regex FullPathRegex = new Regex(DriveNamePattern + @":(\\" + PathElementPattern + @")*", RegexOptions.Compiled);

		
		/// <summary>
		/// Components are appended with no delimiter between them, so each must carry its own; any
		/// component equal to Root is skipped. With a backslash delimiter, Create("vi", "\", "\dc")
		/// gives "vi:\dc".
		/// </summary>
		public static string Create(string drive, params string[] pathComponentList )
		{
			StringBuilder builder = new StringBuilder();
			
			if (drive != null) 
			{
				builder.Append(drive);
				builder.Append(':');
			}
				
			if (pathComponentList == null)
			{
				pathComponentList = new string[0];
			}
			
			foreach (string pathComponent in pathComponentList) 
			{
				if (pathComponent != Root) 
				{
					builder.Append(pathComponent);
				}
			}
					
			return builder.ToString();
		}

		/// <summary>
		/// Cuts at the last delimiter, so "\dc" yields an empty string rather than Root, and a path
		/// with no delimiter comes back unchanged.
		/// </summary>
		public static string GetParentPath(string path)
		{
			int lastDelimiterInx = path.LastIndexOf(PathDelimiter);
			if (lastDelimiterInx >= 0)
			{
				return path.Substring(0, lastDelimiterInx);
			}
			return path;
		}

		/// <summary>
		/// The first PathDelimiter.Length characters are dropped unchecked, so "\dc\vm" gives
		/// ["dc","vm"]. Root gives [""], which is why IsParentChild treats Root separately.
		/// </summary>
		public static string[] Tokenize(string path)
		{
			//get rid of the initial delimiter
			path = path.Substring(PathDelimiter.Length);
			return path.Split(new string[] { PathDelimiter }, StringSplitOptions.None);
		}

		public static bool IsNormal(string path)
		{
			return !path.Contains(AlternatePathDelimiter) &&
				   !path.Contains(PathDelimiter + PathDelimiter) &&
				   path.StartsWith(PathDelimiter) &&
				   // ... and does not end with a delimiter, unless this is the root
				   (path == PathDelimiter || !path.EndsWith(PathDelimiter));
		}

		/// <summary>
		/// No leading delimiter is added, so "dc" stays "dc" and still fails IsNormal.
		/// </summary>
		public static string Normalize(string path)
		{
			if (path == "") path = PathDelimiter;

			if (!String.IsNullOrEmpty(path))
			{
				path = path.Replace(AlternatePathDelimiter, PathDelimiter);
			}

			string lastPath;
			// A single Replace pass leaves three delimiters as two, so the loop repeats until
			// nothing changes.
			do
			{
				lastPath = path;
				path = path.Replace(PathDelimiter + PathDelimiter, PathDelimiter);
			}
			while (!lastPath.Equals(path));

			if (path != Root && path.EndsWith(PathDelimiter))
			{
				path = path.Substring(0, path.Length - PathDelimiter.Length);
			}

			return path;
		}

		

		/// <summary>
		/// Whole tokens are compared with ordinal equality, and Root has none, so it is a parent of
		/// every path. "\dc" is a parent of "\dc\vm" but not of "\dc2". selfIsParent decides the
		/// result for equal paths.
		/// </summary>
		static public Boolean IsParentChild(String parentPath, String childPath, Boolean selfIsParent)
		{			
			var parentPathTokenList = parentPath == Root ? new string[0] : Tokenize(parentPath);
			var childPathTokenList = childPath == Root ? new string[0] : Tokenize(childPath);

			if (childPathTokenList.Length >= parentPathTokenList.Length)
			{
				int index;
				for (index = 0; index < parentPathTokenList.Length; index++)
				{
					if (parentPathTokenList[index] != childPathTokenList[index])
					{
						break;
					}
				}

				return index == parentPathTokenList.Length && (parentPathTokenList.Length != childPathTokenList.Length || selfIsParent);
			}
			return false;
		}


		/// <summary>
		/// Assumes path starts with basePath and strips basePath's length, so "\dc\vm" against
		/// "\dc" gives "\vm". A Root base returns path as is, and equal paths give Root.
		/// </summary>
		static public String GetRelativePath(String path, String basePath)
		{
			String result;
			if (basePath == Root && path != Root)
			{
				result = path;
			}
			else
			if (path == basePath)
			{
				result = PathDelimiter;
			}
			else
			{
				result = path.Substring(basePath.Length);
			}

			return result;
		}

		static public String GetBasePath(String path, String relativePath)
		{
			// Wrapping both values in delimiters makes a match end on a segment boundary. "\dc\vm"
			// with "vm" gives "\dc", but "\dcvm" with "vm" does not match and is returned
			// unchanged.
			relativePath = PathDelimiter + relativePath.Trim(PathDelimiter.ToCharArray()) + PathDelimiter;

			var result = path;

			path = path.TrimEnd(PathDelimiter.ToCharArray()) + PathDelimiter;

			if (path.EndsWith(relativePath))
			{
				result = path.Substring(0, path.Length - relativePath.Length);
			}
			return result;
		}
	}
}
