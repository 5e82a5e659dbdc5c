using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Subset of settings to perform ESAconversion.
   ///</summary>
   public class VsanESAConversionSpec : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///ESA Conversion mode.
      ///</summary>
      ///<remarks>
      ///If true, the prechecks results in conversion with lower redundancy. Better to have cluster in desired state to be converted to ESA
      ///</remarks>
      public Nullable<bool> AllowReducedRedundency { get; set; }
      ///<summary>
      ///Witness host used for the conversion.
      ///</summary>
      public EvteTo.Vim.ManagedObjectReference WitnessHost { get; set; }
      ///<summary>
      ///Standard(remove host given in spec are target hosts) or ESA conversion (remove all hosts except ones given in the spec)
      ///</summary>
      public EvteTo.Vim.ManagedObjectReference[] HostToRemove { get; set; }
      ///<summary>
      ///Percentage of usable capacity that can be used in an aggregated disk group.
      ///</summary>
      ///<remarks>
      ///Used in standard(hybrid) to ESA enclusive conversion.
      ///</remarks>
      public Nullable<long> CapacityUsageThreshold { get; set; }
      ///<summary>
      ///Indicates if cache disks should be claimed.
      ///</summary>
      public Nullable<bool> UseCacheDisk { get; set; }
      ///<summary>
      ///Default storage policy.
      ///</summary>
      public string DefaultPolicy { get; set; }
      ///<summary>
      ///Mapping of non default policies to the policies to use after conversion.
      ///</summary>
      public EvteTo.Vsan.Views.VsanESAConversionPolicyMapping[] PolicyMapping { get; set; }
   }
}
