/*
 * Error type whose constructor fixes the category to InvalidArgument and the severity to Error,
 * and passes null for the target object, the inner exception and the recommended action.
 */
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public class AlienDiskInSdrsRuleException : ViError
    {
        public AlienDiskInSdrsRuleException(string errorId, string message, string connectionId)
            : base(errorId, ErrorCategory.InvalidArgument, message, VimExceptionSeverity.Error, null, null, null, connectionId)
        {
        }
    }
}
