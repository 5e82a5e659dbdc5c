/*
 * Holds one file server's network settings as a fixed value: the constructor sets the gateway,
 * primary flag, address, mask and name once, and the getters only read them back. Equality
 * compares all five values, so two configs built separately with the same settings count as equal.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.FileService;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.FileService;
using View = EvteTo.Vsan.Views;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Vsan.FileService
{
   internal class VsanFileServerIPConfigImpl : VsanFileServerIPConfigInterop
   {
      /// <summary>
      /// Stores each argument as given, with no checks; any of them may be null, and a null
      /// IsPrimary stays distinct from false.
      /// </summary>
      public VsanFileServerIPConfigImpl(string gateway, bool? isPrimary, string ipAddress, string subnetMask, string fqdn)
      {
         this.Gateway = gateway;
         this.IsPrimary = isPrimary;
         this.IpAddress = ipAddress;
         this.SubnetMask = subnetMask;
         this.Fqdn = fqdn;
      }

      #region IVsanFileServerIPConfig Members

      public string Gateway { get; private set; }

      public bool? IsPrimary { get; private set; }

      public string IpAddress { get; private set; }

      public string SubnetMask { get; private set; }

      public string Fqdn { get; private set; }

      #endregion

      /// <summary>
      /// Every instance returns 0, so instances that Equals treats as equal always share a hash
      /// code; hash-based collections then tell entries apart by Equals alone.
      /// </summary>
      public override int GetHashCode()
      {
         return 0;
      }

      public override bool Equals(object obj)
      {
         VsanFileServerIPConfigImpl fileServerIPConfigImpl = obj as VsanFileServerIPConfigImpl;

         // Rejects null and any other type, so the cast above is only used once it is known to
         // have succeeded.
         if (obj == null || !(obj is VsanFileServerIPConfigImpl))
            return false;

         // String == compares ordinally and case-sensitively, and null matches null; the lifted
         // bool? == makes null match only null, so IsPrimary null against false gives false even
         // when the four strings agree.
         return this.Gateway == fileServerIPConfigImpl.Gateway
            && this.IsPrimary == fileServerIPConfigImpl.IsPrimary
            && this.IpAddress == fileServerIPConfigImpl.IpAddress
            && this.SubnetMask == fileServerIPConfigImpl.SubnetMask
            && this.Fqdn == fileServerIPConfigImpl.Fqdn;
      }
   }
}
