/*
 * Holds only a nullable HclDiskClaimEnabled flag, which may be null.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanMaxConfigInfo : DynamicData
    {
        public System.Nullable<bool> HclDiskClaimEnabled { get; set; }
    }

}
