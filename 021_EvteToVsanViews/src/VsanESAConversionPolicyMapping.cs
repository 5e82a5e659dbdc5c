using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Mapping information for storage policies.
   ///</summary>
   public class VsanESAConversionPolicyMapping : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///The type of policy.
      ///</summary>
      public string PolicyType { get; set; }
      ///<summary>
      ///If policy of type 'custom' provide its profile id.
      ///</summary>
      public string OriginalProfileId { get; set; }
   }
}
