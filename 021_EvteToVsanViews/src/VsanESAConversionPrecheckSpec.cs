using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Settings to perform prechecks for ESA conversion.
   ///</summary>
   public class VsanESAConversionPrecheckSpec : EvteTo.Vsan.Views.VsanESAConversionSpec
   {
      ///<summary>
      ///The host-related information
      ///</summary>
      public EvteTo.Vsan.Views.VsanHostResourceConfigSpec HostResourceConfig { get; set; }
      ///<summary>
      ///Parent folder
      ///</summary>
      ///<remarks>
      ///Now this is used to pre-create task to track overall prechecks.
      ///</remarks>
      public EvteTo.Vim.ManagedObjectReference Parent { get; set; }
   }
}
