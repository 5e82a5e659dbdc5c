using System;
using PSObject = System.Management.Automation.PSObject;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Cis.Core.Types.V1
{
   /// <summary>
   /// An error of the CIS layer, written by the cmdlets like any other VimException.
   /// </summary>
   public class CisException : VimException
   {
      public CisException(string errorId, ErrorCategory errorCategory, string message,
         VimExceptionSeverity severity = VimExceptionSeverity.Error, object targetObject = null,
         Exception innerException = null, string recommendedAction = null, string connectionId = null)
         : base(errorId, errorCategory, message, severity, targetObject, innerException, recommendedAction, connectionId)
      {
      }
   }

   /// <summary>
   /// An error the server returned for an operation, with the error structure it sent.
   /// </summary>
   public class CisServerException : CisException
   {
      public CisServerException(string errorId, ErrorCategory errorCategory, string message, PSObject serverError)
         : base(errorId, errorCategory, message)
      {
         ServerError = serverError;
      }

      public PSObject ServerError { get; }
   }
}
