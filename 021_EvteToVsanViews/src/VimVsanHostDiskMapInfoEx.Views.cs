/*
 * Wraps a host disk mapping with its mount, flash, encryption and data efficiency state; IsMounted
 * and IsAllFlash always hold a value, false by default, while UnlockedEncrypted and
 * IsDataEfficiency may be null.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views 
{
   public class VimVsanHostDiskMapInfoEx : DynamicData
   {
      public VsanHostDiskMapping Mapping { get; set; }
      public bool IsMounted { get; set; }
      public bool? UnlockedEncrypted { get; set; }
      public bool IsAllFlash { get; set; }
      public bool? IsDataEfficiency { get; set; }
      public VsanDataEncryptionConfig EncryptionInfo { get; set; }
      public VsanDataEfficiencyConfig DataEfficiencyConfig { get; set; }
      public string[] DiskgroupCapability { get; set; }
   }
}
