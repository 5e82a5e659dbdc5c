using System;
#pragma warning disable 1591

namespace EvteTo.Vsan.Views
{
    /// <summary>
    /// Container for the source of the container volume to be created.
    /// </summary>
    public class CnsCloneVolumeSource : EvteTo.Vsan.Views.CnsVolumeSource
    {
        /// <summary>
        /// Clones from an existing volume id; KeepAfterDeleteVm is optional.
        /// </summary>
        public EvteTo.Vsan.Views.CnsVolumeId VolumeId { get; set; }
        public Nullable<bool> KeepAfterDeleteVm { get; set; }
    }
}
