/*
 * Pairs a storage profile id with the VimException.MethodFault reported for an operation on that
 * profile. The constructor sets both values once, and they are exposed read-only.
 */
using EvteTo.VimAutomation.Storage.Interop.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Spbm
{
   internal class SpbmProfileOperationResultImpl : SpbmProfileOperationResultInterop
    {
        private string _profileId;
        private VimException.MethodFault _fault;

        internal SpbmProfileOperationResultImpl(string profileId, VimException.MethodFault fault)
        {
            _profileId = profileId;
            _fault = fault;
        }

        public string ProfileId
        {
            get { return _profileId; }
        }

        public VimException.MethodFault Fault
        {
            get { return _fault; }
        }
    }
}
