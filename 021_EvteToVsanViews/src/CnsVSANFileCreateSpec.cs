/*
 * Extends CnsFileCreateSpec with share permissions and a nullable SoftQuotaInMb, where null means
 * no value was set, unlike 0.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsVSANFileCreateSpec : CnsFileCreateSpec {
      public System.Nullable<System.Int64> SoftQuotaInMb { get; set; }
      public VsanFileShareNetPermission[] Permission { get; set; }
   }
}
