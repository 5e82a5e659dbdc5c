/*
 * Fixed separators and drive names for provider paths. The separators follow the host OS, except
 * DatastorePathDelimiter, which is '/' on every platform.
 */
using System.IO;

namespace EvteTo.VimAutomation.ViCore.Util10
{
   public class VimProviderPath
   {
      public static readonly char PathDelimiter = Path.DirectorySeparatorChar;
      public static readonly char AlternatePathDelimiter = Path.AltDirectorySeparatorChar;
      public static readonly char DatastorePathDelimiter = '/';
      public static readonly string Root = Path.DirectorySeparatorChar.ToString();

      public const string RootDatastoreDriveName = "vmstores";
      public const string LastConnectedVIServerDatastoreDriveName = "vmstore";

      public const string RootInventoryDriveName = "vis";
      public const string LastConnectedVIServerInventoryDriveName = "vi";
      public const string LastConnectedVIServer = "LastConnectedVCenterServer";

      /// <summary>
      /// Separator plus name: '\LastConnectedVCenterServer' on Windows and
      /// '/LastConnectedVCenterServer' elsewhere.
      /// </summary>
      public static readonly string LastConnectedVIServerRoot = PathDelimiter + LastConnectedVIServer;
   }
}
