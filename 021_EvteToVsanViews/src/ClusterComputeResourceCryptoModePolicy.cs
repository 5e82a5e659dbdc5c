using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///Encryption configuration used by a cluster device.
   ///</summary>
   public class ClusterComputeResourceCryptoModePolicy : EvteTo.Vim.DynamicData
   {
      ///<summary>
      ///Identifies the key that is used to decrypt VM at encryption operation, invalid if not set.
      ///</summary>
      public EvteTo.Vim.CryptoKeyId KeyId { get; set; }
      ///<summary>
      ///Identifies the crypto provider that has the key and provides encryption capability, invalid if not set.
      ///</summary>
      public EvteTo.Vim.KeyProviderId ProviderId { get; set; }
   }
}
