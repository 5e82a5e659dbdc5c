/*
 * Holds one placement-compatibility outcome: a storage resource together with the error and
 * warning faults reported for it. Here VimTypeWrapper aliases the ViCore StorageResource type, not
 * VIObject as in the other Spbm classes. The internal constructor stores the values once, and both
 * the interop and public interfaces expose them read-only.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using VimTypeWrapper = EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement.StorageResource;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
   internal class PlacementCompatibilityResultImpl :
      PlacementCompatibilityResultInterop, PlacementCompatibilityResult
   {
      private VimTypeWrapper _storageHub;
      private global::EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.MethodFault[] _error;
      private global::EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.MethodFault[] _warning;

      /// <summary>
      /// The arrays are kept by reference, not copied, so later changes to the caller's arrays show
      /// through Error and Warning; either may be null.
      /// </summary>
      internal PlacementCompatibilityResultImpl(VimTypeWrapper storageHub, global::EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.MethodFault[] error, global::EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.MethodFault[] warning)
      {
         _storageHub = storageHub;
         _error = error;
         _warning = warning;
      }

      public VimTypeWrapper StorageHub
      {
         get
         {
            return _storageHub;
         }
      }

      public global::EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.MethodFault[] Error
      {
         get
         {
            return _error;
         }
      }

      public global::EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.MethodFault[] Warning
      {
         get
         {
            return _warning;
         }
      }
   }
}
