/*
 * Turns an EDRS policy model into an output object tied to the cluster object it is given. The
 * policy carries no id of its own, so one is formed from the policy type and the cluster id. Host
 * bounds and the scale-up increment become nullable ints, staying null where the model leaves them
 * unset.
 */
using System;
using EvteTo.VimAutomation.Vmc.Interop.V1.CmdletObject;
using EvteTo.VimAutomation.Vmc.Types.V1.CmdletObject;

namespace EvteTo.VimAutomation.Vmc.Impl.V1.CmdletOutput
{
   internal class VmcEdrsPolicyImpl : VmcObjectImpl, IVmcEdrsPolicyInterop
   {
      public VmcEdrsPolicyImpl(evteto.model.EdrsPolicy edrsPolicy, VmcSddcCluster cluster, string connectionId)
      : base(edrsPolicy.GetPolicyType() + ":" + cluster.Id, "EdrsPolicy", connectionId)
      {
         Cluster = cluster;
         EdrsType = edrsPolicy.GetPolicyType();
         IsEnabled = edrsPolicy.GetEnableEdrs();
         MaxHostCount = edrsPolicy.GetMaxHosts() == null ? (int?) null : Convert.ToInt32(edrsPolicy.GetMaxHosts());
         MinHostCount = edrsPolicy.GetMinHosts() == null ? (int?) null : Convert.ToInt32(edrsPolicy.GetMinHosts());
         // The null-conditional covers a missing overrides object as well as a missing increment;
         // either one gives null.
         ScaleUpHostIncrement = edrsPolicy.GetEdrsPolicyOptionsOverrides()?.GetScaleUpHostIncrement() == null
                                ? (int?) null
                                : Convert.ToInt32(edrsPolicy.GetEdrsPolicyOptionsOverrides()?.GetScaleUpHostIncrement());

      }

      public VmcSddcCluster Cluster { get; }

      public string EdrsType { get; }

      public int? MaxHostCount { get; }

      public int? MinHostCount { get; }

      public bool IsEnabled { get; }

      public int? ScaleUpHostIncrement { get; }

   }
}
