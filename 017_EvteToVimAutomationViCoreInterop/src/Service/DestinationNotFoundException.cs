/*
 * Error type that adds nothing to ViError; its constructor forwards all eight arguments unchanged
 * to the base, so each caller chooses the category, severity, target and inner exception.
 */
using System;

using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public class DestinationNotFoundException : ViError
    {
        public DestinationNotFoundException(string errorId, ErrorCategory errorCategory, string message,
            VimExceptionSeverity severity, object targetObject, Exception innerException, string recommendedAction, string connectionId)
            : base(errorId, errorCategory, message, severity, targetObject, innerException, recommendedAction, connectionId)
        {
        }
    }
}
