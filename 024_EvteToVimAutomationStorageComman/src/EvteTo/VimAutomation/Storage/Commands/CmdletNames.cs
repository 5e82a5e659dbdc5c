/*
 * Holds string constants for cmdlet nouns, parameter set names and the Get verb, grouped into
 * static classes across two namespaces. Nothing here runs. Each value is a compile-time constant,
 * so it can be used inside attribute arguments. The using directive brings in VerbsCommon, which
 * lets the verb constant reuse PowerShell's standard verb instead of a literal.
 */
using System.Management.Automation;

namespace EvteTo.VimAutomation.Storage.Commands
{
   /// <summary>
   /// Nouns and parameter set names that the cmdlet attributes name.
   /// </summary>
   internal static class Metadata
   {
      public const string VsanCluster = "VsanCluster";
      public const string VsanClusterRebalance = "VsanClusterRebalance";
      public const string VsanRelayoutObjects = "VsanRelayoutObjects";
      public const string VsanWipeDisk = "VsanWipeDisk";
   }

   internal static class StorageNouns
   {
      public const string VsanResyncingComponent = "VsanResyncingComponent";
      public const string VsanResyncingOverview = "VsanResyncingOverview";
      public const string VsanRuntimeInfo = "VsanRuntimeInfo";
      public const string VsanSpaceUsage = "VsanSpaceUsage";
   }

   internal static class ParameterSet
   {
      public const string Default = "Default";
   }

   internal static class CmdletParameterSet
   {
      public const string Default = "Default";
   }

   internal static class Constants
   {
      /// <summary>
      /// The nested classes group nouns by area, so callers reach them as
      /// Constants.Spbm.SpbmReplicationGroup or Constants.Sms.VasaStorageArray.
      /// </summary>
      public static class Spbm
      {
         public const string SpbmReplicationGroup = "SpbmReplicationGroup";
         public const string SpbmReplicationTestFailover = "SpbmReplicationTestFailover";
      }

      public static class Sms
      {
         public const string VasaStorageArray = "VasaStorageArray";
      }
   }
}

namespace EvteTo.VimAutomation.Storage.Commands.Utils
{
   internal static class VerbsInfo
   {
      /// <summary>
      /// Aliasing VerbsCommon.Get keeps this constant equal to PowerShell's own verb string while
      /// staying usable in attributes.
      /// </summary>
      public const string Get = VerbsCommon.Get;
   }

   internal static class NounsInfo
   {
      public const string VsanIscsiLun = "VsanIscsiLun";
      public const string VsanIscsiInitiatorGroup = "VsanIscsiInitiatorGroup";
      public const string VsanIscsiInitiatorGroupTargetAssociation = "VsanIscsiInitiatorGroupTargetAssociation";
   }
}
