using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///specifing the hosts in vSAN
   ///</summary>
   public class VsanHostResourceConfigSpec : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///target hosts in vSAN
      ///</summary>
      public Nullable<long> TargetNumberOfHosts { get; set; }
      ///<summary>
      ///disks per host in vSAN
      ///</summary>
      public Nullable<long> DisksPerHost { get; set; }
      ///<summary>
      ///capacity per disk in vSAN
      ///</summary>
      public Nullable<long> CapacityPerDisk { get; set; }
   }
}
