/*
 * Cluster Hcl result: database age health, a nullable last update time and one VsanHostHclResult
 * per host.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Storage.Types.V1.Vsan.Health
{
   public interface VsanHclResult
   {
      string DatabaseAgeHealth { get; }
      DateTime? LastUpdated { get; }
      VsanHostHclResult[] HostResult { get; }
   }
}
