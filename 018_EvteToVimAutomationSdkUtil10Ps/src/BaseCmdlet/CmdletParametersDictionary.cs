using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   /// <summary>
   /// A cmdlet's parameter values by parameter name, kept with an error for its report.
   /// </summary>
   public class CmdletParametersDictionary : Dictionary<string, object>
   {
   }

   /// <summary>
   /// Raised when an object named on the pipeline cannot be resolved; ends that record only.
   /// </summary>
   public class ObnRecordProcessingFailedException : VimException
   {
      public ObnRecordProcessingFailedException(string errorId, ErrorCategory errorCategory, string message,
         object targetObject, Exception innerException = null, string recommendedAction = null, string connectionId = null)
         : base(errorId, errorCategory, message, targetObject, innerException, recommendedAction, connectionId)
      {
      }
   }

   /// <summary>
   /// Raised when the server fails while objects are looked up by name; ends the whole command.
   /// </summary>
   public class ServerObnFailureException : VimException
   {
      public ServerObnFailureException(string errorId, ErrorCategory errorCategory, string message,
         object targetObject, Exception innerException, string recommendedAction, string connectionId)
         : base(errorId, errorCategory, message, targetObject, innerException, recommendedAction, connectionId)
      {
      }
   }
}
