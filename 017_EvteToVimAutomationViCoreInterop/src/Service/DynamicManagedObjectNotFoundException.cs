/*
 * Not-found error that also carries an identifier string, which is set once in the constructor and
 * read back through Identifier.
 */
using System;

using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.ViCore.Interop.V1.Service
{
    public class DynamicManagedObjectNotFoundException : ViError
    {
        private readonly string _identifier;

        /// <summary>
        /// Only identifier, errorId and message are required; by default the category is
        /// ObjectNotFound, the severity is Error, and the remaining base arguments are null.
        /// </summary>
        public DynamicManagedObjectNotFoundException(string identifier, string errorId, string message, 
            ErrorCategory errorCategory = ErrorCategory.ObjectNotFound, VimExceptionSeverity severity = VimExceptionSeverity.Error, 
            object targetObject = null, Exception innerException = null, string recommendedAction = null, string connectionId = null)
            : base(errorId, errorCategory, message, severity, targetObject, innerException, recommendedAction, connectionId)
        {
            _identifier = identifier;
        }

        public string Identifier
        {
            get { return _identifier; }
        }
    }
}
