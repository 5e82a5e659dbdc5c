/*
 * Represents the traffic shaping settings of one distributed port for a single TrafficDirection as
 * a read-only object. Enabled, average bandwidth, peak bandwidth and burst size each carry a
 * separate inherited flag. The constructor passes the identity strings to VDObjectCoreImpl and
 * then copies all ten remaining arguments into private-set auto-properties.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   internal class VDPortTrafficShapingPolicyImpl : VDObjectCoreImpl,
                                                   VDPortTrafficShapingPolicy
   {
      /// <summary>
      /// Arguments run enabled, average, peak, burst. VDPortgroupTrafficShapingPolicyImpl takes
      /// burst before average, so callers building both kinds must not reuse one positional
      /// argument list.
      /// </summary>
      protected internal VDPortTrafficShapingPolicyImpl(string id,
                                                        string distinguishedNameKey,
                                                        string connectionId,
                                                        VDPort vdPort,
                                                        TrafficDirection direction,
                                                        bool enabled,
                                                        bool enabledInherited,
                                                        long averageBandwidth,
                                                        bool averageBandwidthInherited,
                                                        long peakBandwidth,
                                                        bool peakBandwidthInherited,
                                                        long burstSize,
                                                        bool burstSizeInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         // Assignments run in the reverse of the parameter list, which is harmless because no
         // setter has side effects. The long values are stored as given: averageBandwidth 100000
         // reads back as 100000, and negative values are not rejected.
         BurstSizeInherited = burstSizeInherited;
         BurstSize = burstSize;
         PeakBandwidthInherited = peakBandwidthInherited;
         PeakBandwidth = peakBandwidth;
         AverageBandwidthInherited = averageBandwidthInherited;
         AverageBandwidth = averageBandwidth;
         EnabledInherited = enabledInherited;
         Enabled = enabled;
         Direction = direction;
         VDPort = vdPort;
      }

      public VDPort VDPort { get; private set; }

      public TrafficDirection Direction { get; private set; }

      public bool Enabled { get; private set; }
      public bool EnabledInherited { get; private set; }

      public long AverageBandwidth { get; private set; }
      public bool AverageBandwidthInherited { get; private set; }

      public long PeakBandwidth { get; private set; }
      public bool PeakBandwidthInherited { get; private set; }

      public long BurstSize { get; private set; }
      public bool BurstSizeInherited { get; private set; }
   }
}
