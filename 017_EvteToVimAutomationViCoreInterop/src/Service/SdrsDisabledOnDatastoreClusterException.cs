/*
 * Error type whose constructor fixes the category to InvalidOperation and the severity to Error,
 * passes the datastore cluster as the target object, and leaves the inner exception and
 * recommended action null.
 */
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.ViCore.Interop.V1.DatastoreManagement;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public class SdrsDisabledOnDatastoreClusterException : ViError
    {
        public SdrsDisabledOnDatastoreClusterException(string errorId, string message,
            DatastoreClusterInterop datastoreCluster, string connectionId)
            : base(errorId, ErrorCategory.InvalidOperation, message, VimExceptionSeverity.Error, datastoreCluster, null,
                null, connectionId)
        {
        }
    }
}
