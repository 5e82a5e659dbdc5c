/*
 * Represents the traffic shaping settings of a portgroup for one TrafficDirection as a read-only
 * object. Enabled, average bandwidth, peak bandwidth and burst size each have a separate inherited
 * flag. The constructor passes the identity strings to VDObjectCoreImpl and copies everything else
 * into private-set auto-properties.
 */
using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
using EvteTo.VimAutomation.Vds.Types.V1;
using EvteTo.VimAutomation.Vds.Types.V1.Policy;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Policy
{
   public class VDPortgroupTrafficShapingPolicyImpl : VDObjectCoreImpl,
                                                      VDPortgroupTrafficShapingPolicy
   {
      /// <summary>
      /// Burst size and its flag come before peak and average here, the reverse of the port and
      /// switch variants. A call passing 1000, false, 2000, false, 3000, false after
      /// enabledInherited sets BurstSize to 1000 and AverageBandwidth to 3000. The parameter named
      /// vdPort supplies the VDPortgroup.
      /// </summary>
      protected internal VDPortgroupTrafficShapingPolicyImpl(string id,
                                                             string distinguishedNameKey,
                                                             string connectionId,
                                                             VDPortgroup vdPort,
                                                             TrafficDirection direction,
                                                             bool enabled,
                                                             bool enabledInherited,
                                                             long burstSize,
                                                             bool burstSizeInherited,
                                                             long peakBandwidth,
                                                             bool peakBandwidthInherited,
                                                             long averageBandwidth,
                                                             bool averageBandwidthInherited)
         : base(id, distinguishedNameKey, connectionId)
      {
         // Each value is copied unchanged, with no range check and no check tying peak, average
         // and burst together.
         VDPortgroup = vdPort;
         Direction = direction;
         Enabled = enabled;
         EnabledInherited = enabledInherited;
         AverageBandwidth = averageBandwidth;
         AverageBandwidthInherited = averageBandwidthInherited;
         PeakBandwidth = peakBandwidth;
         PeakBandwidthInherited = peakBandwidthInherited;
         BurstSize = burstSize;
         BurstSizeInherited = burstSizeInherited;
      }

      public VDPortgroup VDPortgroup { get; private set; }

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
