/*
 * Config holding nullable Enabled and HclDiskClaimEnabled flags and an array of storage pool add
 * specs.
 */
using System;
using EvteTo.Vim;

namespace EvteTo.Vsan.Views
{
    public class VsanMaxConfig : DynamicData
    {
        public System.Nullable<bool> Enabled { get; set; }
        public VimVsanHostAddStoragePoolDiskSpec[] StoragePoolSpecs { get; set; }
        public System.Nullable<bool> HclDiskClaimEnabled { get; set; }
    }

}
