/*
 * A process-wide set of trusted certificate thumbprints, reached through Instance;
 * IsThumbprintTrusted says yes to any thumbprint while TrustUnknownCertificate is set, otherwise
 * only to ones added before.
 */
using System.Collections.Generic;

namespace EvteTo.Mirage.Types
{
   /// <summary>
   /// Thumbprints of server certificates the user trusts in this process.
   /// </summary>
   public sealed class MirageServerThumbprintStoreCenter
   {
      /// <summary>
      /// Uses the default ordinal, case-sensitive string comparer, so a thumbprint differing only
      /// in letter case is not matched.
      /// </summary>
      private readonly HashSet<string> _thumbprints = new HashSet<string>();

      public static MirageServerThumbprintStoreCenter Instance { get; } = new MirageServerThumbprintStoreCenter();

      public bool TrustUnknownCertificate { get; set; }

      public bool IsThumbprintTrusted(string thumbprint)
      {
         lock (_thumbprints)
            return TrustUnknownCertificate || _thumbprints.Contains(thumbprint);
      }

      public void AddTrustedThumbprint(string thumbprint)
      {
         lock (_thumbprints)
            _thumbprints.Add(thumbprint);
      }
   }
}
