using System;
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
   /// <summary>
   /// Runs server reads for the cmdlets; they already run on the caller's thread, so a read runs
   /// as it is.
   /// </summary>
   internal class CmdletHelperComponent
   {
      internal static readonly CmdletHelperComponent Context = new CmdletHelperComponent();

      internal T RetrieveWithSyncContext<T>(Func<T> retrieve)
      {
         return retrieve();
      }
   }

   internal static class Constants
   {
      /// <summary>
      /// Hosts whose product version starts with this take all-flash disk groups.
      /// </summary>
      internal const string EsxiMinAllflashVersion = "6.";

      /// <summary>
      /// The host view paired with whether the host has joined its cluster's vSAN; null when the
      /// host is no HostSystem view or fails the filter.
      /// </summary>
      internal static VsanHostDetail GetVsanHostDetail(this object extensionData, Func<HostSystem, bool> filter)
      {
         var host = extensionData as HostSystem;
         if (host == null || !filter(host))
            return null;
         return new VsanHostDetail(host, host.Config?.VsanHostConfig?.Enabled == true);
      }
   }

   internal record VsanHostDetail(HostSystem Key, bool Value);
}
